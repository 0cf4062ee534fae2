using System.Drawing;

/// <summary>
/// One exported button: the image file and size of each of its four states, and its id in the page.
/// </summary>
public sealed class FormatOptions
{
	public string NormalImageFile=string.Empty;
	public string HoverImageFile=string.Empty;
	public string PressedImageFile=string.Empty;
    public string DisabledImageFile = string.Empty;
	public Size NormalSize = new System.Drawing.Size(0,0);
    public Size HoverSize = new System.Drawing.Size(0,0);
    public Size PressedSize = new System.Drawing.Size(0,0);
    public Size DisabledSize = new System.Drawing.Size(0,0);
	public string Id = string.Empty;

	/// <summary>
	/// Starts from the same empty state that Reset produces.
	/// </summary>
	public FormatOptions()
	{
		Reset();
	}

	/// <summary>
	/// Sets every text to empty and every size to 0 by 0, so a reused instance keeps nothing from
	/// an earlier export.
	/// </summary>
	public void Reset()
	{
		NormalImageFile=string.Empty;
		HoverImageFile=string.Empty;
		PressedImageFile=string.Empty;
        DisabledImageFile = string.Empty;
		NormalSize = new System.Drawing.Size(0,0);
        HoverSize = new System.Drawing.Size(0, 0);
        PressedSize = new System.Drawing.Size(0, 0);
        DisabledSize = new System.Drawing.Size(0, 0);
		Id = string.Empty;
	}
}
