using System.Windows.Forms;

/// <summary>
/// The list of items in ItemManagerForm: a plain list view.
/// </summary>
public sealed class ItemListView : ListView
{
}
