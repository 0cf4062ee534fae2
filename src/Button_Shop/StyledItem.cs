/*
 * Holds a button's four appearances, its list of child entries and public fields that ItemComparer
 * sorts on. Both constructors go through ResetParts, so every item starts with a non-null normal
 * appearance and an empty child list. GetPart picks an appearance by button style, and Duplicate
 * makes a copy with cloned parts.
 */
using System;
using System.Collections;
using static Button_Shop.Globals;

namespace Button_Shop
{
	/// <summary>
	/// A button holds its appearance in each state (normal, hover,
	/// pressed and disabled; a new button has only the normal one) and
	/// the entries of its sub-menu. These can be compared to a struct.
	/// </summary>
	public sealed class StyledItem
	{
		/// <summary>
		/// Initialises a new instance of the StyledItem class with a new
		/// normal appearance and no hover, pressed or disabled one.
		/// </summary>
		public StyledItem()
		{
			ResetParts();
		}
		
		/// <summary>
		/// Any argument may be null, including normal, which then replaces the default appearance
		/// that ResetParts created.
		/// </summary>
		public StyledItem(Appearance normal, Appearance hover, Appearance pressed, Appearance disabled)
		{
			ResetParts();
			SetNormal(normal);
			SetHover(hover);
			SetPressed(pressed);
			SetDisabled(disabled);
		}
		
		/// <summary>
		/// Ensure that all field values get reset to their defaults.
		/// </summary>
		public void ResetParts()
		{
			// ResetParts leaves the public sort fields untouched and drops any existing children
			// by assigning a new empty list.
			SetNormal(new Appearance());
			SetHover(null);
			SetPressed(null);
			SetDisabled(null);
			SetChildren(new ArrayList());
		}
	
		/// <summary>
		/// Image gives normal, Label gives hover, ImageLabel gives pressed, Tooltip gives disabled,
		/// and any other style gives normal. On a new item only normal is set, so the other styles
		/// return null.
		/// </summary>
		public Appearance GetPart(ButtonStyle style)
		{
			switch(style)
			{
			case ButtonStyle.Image:
				return GetNormal();
			case ButtonStyle.Label:
				return GetHover();
			case ButtonStyle.ImageLabel:
				return GetPressed();
			case ButtonStyle.Tooltip:
				return GetDisabled();
			}
			return GetNormal();
		}
		
		public StyledItem Duplicate()
		{
			// MemberwiseClone carries over the sort fields as they are. The appearances and child
			// list it shares are then replaced by clones below, and null ones stay null.
			StyledItem button = (StyledItem)this.MemberwiseClone();		// Shallow copy first, dodgy
			// Now deep copy.
			if(GetNormal() != null)
				button.SetNormal(GetNormal().Clone());
			if(GetHover() != null)
				button.SetHover(GetHover().Clone());
			if(GetPressed() != null)
				button.SetPressed(GetPressed().Clone());
			if (GetDisabled() != null)
				button.SetDisabled(GetDisabled().Clone());
			
			if (GetChildren() != null)
			{
				button.SetChildren(new ArrayList());
				// Each element is cast to EntryNode, so any other type in the list throws.
				foreach(EntryNode entry in GetChildren())
					button.GetChildren().Add(entry.Clone());
			}
			
			return button;
		}
		
		/// <summary>
		/// Returns the normal appearance.
		/// </summary>
		public Appearance GetNormal()
		{
			return normal;
		}
		
		/// <summary>
		/// Sets the normal appearance.
		/// </summary>
		public void SetNormal(Appearance value)
		{
			normal = value;
		}
		
		/// <summary>
		/// Returns the hover appearance.
		/// </summary>
		public Appearance GetHover()
		{
			return hover;
		}
		
		/// <summary>
		/// Sets the hover appearance.
		/// </summary>
		public void SetHover(Appearance value)
		{
			hover = value;
		}
		
		/// <summary>
		/// Returns the pressed appearance.
		/// </summary>
		public Appearance GetPressed()
		{
			return pressed;
		}
		
		/// <summary>
		/// Sets the pressed appearance.
		/// </summary>
		public void SetPressed(Appearance value)
		{
			pressed = value;
		}
		
		/// <summary>
		/// Returns the disabled appearance.
		/// </summary>
		public Appearance GetDisabled()
		{
			return disabled;
		}
		
		/// <summary>
		/// Sets the disabled appearance.
		/// </summary>
		public void SetDisabled(Appearance value)
		{
			disabled = value;
		}
		
		/// <summary>
		/// Returns the live list, so adding or removing through it changes this item.
		/// </summary>
		public  ArrayList GetChildren()
		{
			return children;
		}
		
		public void SetChildren(ArrayList value)
		{
			children = value;
		}
		
		// Fields
		private Appearance normal;
		private Appearance hover;
		private Appearance pressed;
		private Appearance disabled;
		private ArrayList children;
		public string name = String.Empty;	// Used for sorting.
		public int width = 0;					// Likewise.
		public int height = 0;					// Likewise
		public string states = String.Empty;
		public string caption = String.Empty;
	}
}
