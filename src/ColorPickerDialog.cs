using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The colour dialog of Windows Forms, keeping the result of ShowDialog in DialogResult.
/// </summary>
public sealed class ColorPickerDialog : ColorDialog
{
    public enum ColorPickerMode
    {
        SELECT_COLOR
    }

    public DialogResult DialogResult = DialogResult.None;

    public ColorPickerDialog(Color color)
    {
        Color = color;
    }

    /// <summary>
    /// SELECT_COLOR opens with the custom colour part shown.
    /// </summary>
    public void SetMode(ColorPickerMode mode)
    {
        FullOpen = mode == ColorPickerMode.SELECT_COLOR;
    }

    public new DialogResult ShowDialog()
    {
        DialogResult = base.ShowDialog();
        return DialogResult;
    }

    public Color GetSelectedColor()
    {
        return Color;
    }
}
