/*
 * Orders StyledItem objects by one field chosen at construction, for any sort that takes an
 * IComparer, and reverses the order when a descending sort is asked for.
 */
using System;
using System.Collections;
using static Button_Shop.Globals;

namespace Button_Shop
{
	/// <summary>
	/// Simple comparison that allows us to sort the buttons.
	/// </summary>
	public sealed class ItemComparer : IComparer
	{
		/// <summary>
		/// Initialises a new instance of the ItemComparer class.
		/// </summary>
		public ItemComparer(bool ascending, SortOrder field)
		{
			// direction is 1 or -1 and only multiplies the final result, so a negative comparison
			// stays negative when ascending and becomes positive when descending.
			if(ascending)
			{
				direction = 1;
			}
			else
			{
				direction = -1;
			}
			sortField = field;	// Save current field to compare.
		}
				
		private int direction = 1;
		private SortOrder sortField = SortOrder.File;
		
		public int Compare(object x, object y) 
		{ 
			int value = 0;
			
			// Index compares width, BasicType compares height, TypeDisplayName compares states,
			// and File or any other value compares caption; arguments that are not StyledItem
			// throw on the cast.
			switch(sortField)
			{
				case SortOrder.Name: value = ((StyledItem)x).name.CompareTo(((StyledItem)y).name); break;
				case SortOrder.Index: value = ((StyledItem)x).width.CompareTo(((StyledItem)y).width); break;
				case SortOrder.BasicType: value = ((StyledItem)x).height.CompareTo(((StyledItem)y).height); break;
				case SortOrder.TypeDisplayName: value = ((StyledItem)x).states.CompareTo(((StyledItem)y).states); break;
				default:
				case SortOrder.File: value = ((StyledItem)x).caption.CompareTo(((StyledItem)y).caption); break;
			}

			return value * direction;
		}
	}
}
