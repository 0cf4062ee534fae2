/*
 * Keeps a snapshot of a document session's style, style sheet and selected button index so they
 * can be written back later. LoadFrom fills the snapshot; RestoreTo pushes it into the session,
 * selects the saved item and returns the index through its ref argument.
 */
using System;
using static Button_Shop.Globals;

namespace Button_Shop
{	
	public sealed class ListingState
	{	
		/// <summary>
		/// Initialises a new instance of the ListingState class.
		/// </summary>
		public ListingState()
		{			
			Reset();
		}
		
		/// <summary>
		/// Clears all field data.
		/// </summary>
		public void Reset()
		{
			// After Reset the page is null, so RestoreTo fails until LoadFrom or SetPage has run.
			SetName(String.Empty);
			SetStyle(ButtonStyle.Undefined);
			SetPage(null);
			SetIndex(-1);
		}
		
		public void LoadFrom(DocumentModel document, int selectedIndex)
		{
			SetStyle(document.GetSession().GetStyle());
			SetPage(document.GetSession().GetStyleSheet().Clone());
			SetIndex(selectedIndex);
		}
		
		public void RestoreTo(DocumentModel document, ref int selectedIndex)
		{
			document.GetSession().SetStyle(GetStyle());
			document.GetSession().SetStyleSheet(GetPage().Clone());
			
			// An empty sheet gets a new StyledItem. Otherwise the saved index must be a valid
			// position in the item list, or the lookup fails.
			if(document.GetSession().GetStyleSheet().GetItems().Count != 0)
			{
				document.GetSession().SetItem((StyledItem)document.GetSession().GetStyleSheet().GetItems()[GetIndex()]);
			}
			else
			{
				document.GetSession().SetItem(new StyledItem());
			}
			
			// This must follow SetItem because it reads the item just chosen. For example, a Label
			// style loads that item's hover appearance, which may be null.
			document.GetSession().SetSettings(document.GetSession().GetItem().GetPart(document.GetSession().GetStyle()));
			
			// Button Selection Index
			selectedIndex = GetIndex();
		}
		
		public string GetName()
		{
			return name;
		}
		
		public void SetName(string value)
		{
			name = value;
		}
		
		public ButtonStyle GetStyle()
		{
			return style;
		}
		
		public void SetStyle(ButtonStyle value)
		{
			style = value;
		}
		
		public StyleSheet GetPage()
		{
			return page;
		}
		
		public void SetPage(StyleSheet value)
		{
			page = value;
		}
		
		public int GetIndex()
		{
			return index;
		}
		
		public void SetIndex(int value)
		{
			index = value;
		}
		
		//Fields
		private ButtonStyle style;
		private StyleSheet page;
		/// <summary>
		/// Only Reset and SetName change name; LoadFrom and RestoreTo neither read nor write it.
		/// </summary>
		private string name = String.Empty;
		private int index = -1;

	}
}
