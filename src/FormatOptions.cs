using System.Drawing;

/// <summary>
/// Export settings: title, author, description, comment, four image sizes and output path.
/// </summary>
public sealed class FormatOptions
{
	public string Title=string.Empty;
	public string Creator=string.Empty;
	public string Description=string.Empty;
    public string Comment = string.Empty;
	public Size CanvasSize = new System.Drawing.Size(0,0);
    public Size ThumbnailSize = new System.Drawing.Size(0,0);
    public Size PreviewSize = new System.Drawing.Size(0,0);
    public Size IconSize = new System.Drawing.Size(0,0);
	public string OutputPath = string.Empty;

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
		Title=string.Empty;
		Creator=string.Empty;
		Description=string.Empty;
        Comment = string.Empty;
		CanvasSize = new System.Drawing.Size(0,0);
        ThumbnailSize = new System.Drawing.Size(0, 0);
        PreviewSize = new System.Drawing.Size(0, 0);
        IconSize = new System.Drawing.Size(0, 0);
		OutputPath = string.Empty;
	}
}
