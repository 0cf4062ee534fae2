using System;
using static Button_Shop.Globals;

namespace Button_Shop
{	
	public sealed class ListingState
	{	
		/// <summary>
		/// Initalises a new instance of the ListingState class.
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
			SetName(String.Empty);
			SetKind(ButtonStyle.Undefined);
			SetSection(null);
			SetIndex(-1);
		}
		
		public void LoadFrom(DocumentModel e, int @as)
		{
			SetKind(e.GetSession().GetStyle());
			SetSection(e.GetSession().GetStyleSheet().Clone2());
			SetIndex(@as);
		}
		
		public void LoadItem(DocumentModel e, ref int @as)
		{
			e.GetSession().SetStyle(GetKind());
			e.GetSession().SetStyleSheet(GetSection().Clone2());
			
			if(e.GetSession().GetStyleSheet().GetItems().Count != 0)
			{
				e.GetSession().SetItem((StyledItem)e.GetSession().GetStyleSheet().GetItems()[GetIndex()]);
			}
			else
			{
				e.GetSession().SetItem(new StyledItem());
			}
			
			e.GetSession().SetSettings(e.GetSession().GetItem().GetPart(e.GetSession().GetStyle()));
			
			// Button Selection Index
			@as = GetIndex();
		}
		
		public string GetName()
		{
			return name;
		}
		
		public void SetName(string e)
		{
			name = e;
		}
		
		public ButtonStyle GetKind()
		{
			return kind;
		}
		
		public void SetKind(ButtonStyle e)
		{
			kind = e;
		}
		
		public StyleSheet GetSection()
		{
			return section;
		}
		
		public void SetSection(StyleSheet e)
		{
			section = e;
		}
		
		public int GetIndex()
		{
			return index;
		}
		
		public void SetIndex(int e)
		{
			index = e;
		}
		
		//Fields
		private ButtonStyle kind;
		private StyleSheet section;
		private string name = String.Empty;
		private int index = -1;

	}
}
