using System;

/// <summary>
/// One identifier code of the session's item (alternative code, barcode, internal number or
/// serial number), edited by ProfileEditForm. A new code is empty and not marked as changed.
/// </summary>
public sealed class Identifier
{
	private string value = String.Empty;

	private bool changed;

	public string GetValue()
	{
		return this.value;
	}

	public void SetValue(string value)
	{
		this.value = value;
	}

	public void SetChanged(bool value)
	{
		this.changed = value;
	}
}
