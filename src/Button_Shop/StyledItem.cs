using System;
using System.Collections;
using static Button_Shop.Globals;

namespace Button_Shop
{
	/// <summary>
	/// Buttons in Windows contain an icon, an action (what to do when
	/// clicked), the label (just a bit of text) and the tooltip - what a
	/// Windows description is called. These can be compared to a struct.
	/// </summary>
	public sealed class StyledItem
	{
		/// <summary>
		/// Initialises a new instance of the StyledItem class with an empty
		/// image and no label, action or tooltip.
		/// </summary>
		public StyledItem()
		{
			ResetParts();
		}
		
		public StyledItem(Appearance i, Appearance l, Appearance a, Appearance t)
		{
			ResetParts();
			SetPrimary(i);
			SetSecondary(l);
			SetTertiary(a);
			SetQuaternary(t);
		}
		
		/// <summary>
		/// Ensure that all field values get reset to their defaults.
		/// </summary>
		public void ResetParts()
		{
			SetPrimary(new Appearance());
			SetSecondary(null);
			SetTertiary(null);
			SetQuaternary(null);
			SetChildren(new ArrayList());
		}
	
		public Appearance GetPart(ButtonStyle style)
		{
			switch(style)
			{
			case ButtonStyle.Image:
				return GetPrimary();
			case ButtonStyle.Label:
				return GetSecondary();
			case ButtonStyle.ImageLabel:
				return GetTertiary();
			case ButtonStyle.Tooltip:
				return GetQuaternary();
			}
			return GetPrimary();
		}
		
		public StyledItem Duplicate()
		{
			StyledItem button = (StyledItem)this.MemberwiseClone();		// Shallow copy first, dodgy
			// Now deep copy.
			if(GetPrimary() != null)
				button.SetPrimary(GetPrimary().Clone());
			if(GetSecondary() != null)
				button.SetSecondary(GetSecondary().Clone());
			if(GetTertiary() != null)
				button.SetTertiary(GetTertiary().Clone());
			if (GetQuaternary() != null)
				button.SetQuaternary(GetQuaternary().Clone());
			
			if (GetChildren() != null)
			{
				button.SetChildren(new ArrayList());
				foreach(EntryNode entry in GetChildren())
					button.GetChildren().Add(entry.Clone());
			}
			
			return button;
		}
		
		/// <summary>
		/// Returns the image.
		/// </summary>
		public Appearance GetPrimary()
		{
			return image;
		}
		
		/// <summary>
		/// Sets the image.
		/// </summary>
		public void SetPrimary(Appearance value)
		{
			image = value;
		}
		
		/// <summary>
		/// Returns the label.
		/// </summary>
		public Appearance GetSecondary()
		{
			return labelPart;
		}
		
		/// <summary>
		/// Sets the label.
		/// </summary>
		public void SetSecondary(Appearance value)
		{
			labelPart = value;
		}
		
		/// <summary>
		/// Returns the action.
		/// </summary>
		public Appearance GetTertiary()
		{
			return action;
		}
		
		/// <summary>
		/// Sets the action.
		/// </summary>
		public void SetTertiary(Appearance value)
		{
			action = value;
		}
		
		/// <summary>
		/// Returns the tooltip.
		/// </summary>
		public Appearance GetQuaternary()
		{
			return tooltip;
		}
		
		/// <summary>
		/// Sets the tooltip.
		/// </summary>
		public void SetQuaternary(Appearance value)
		{
			tooltip = value;
		}
		
		public  ArrayList GetChildren()
		{
			return children;
		}
		
		public void SetChildren(ArrayList value)
		{
			children = value;
		}
		
		// Fields
		private Appearance image;		// Image
		private Appearance labelPart;		// Label
		private Appearance action;		// Action
		private Appearance tooltip;		// Tooltip
		private ArrayList children;
		public string title = String.Empty;	// Used for sorting.
		public int priority = 0;					// Likewise.
		public int level = 0;					// Likewise
		public string label = String.Empty;
		public string code = String.Empty;
	}
}
