/*
 * An ArrayList whose add, insert, remove and index members are typed to DateTime.
 */
using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    public class DateCollection: ArrayList
    {
		public new int Add(DateTime value) 
		{ 
			return base.Add(value); 
		}
		public new void Insert(int index, DateTime value) 
		{ 
			base.Insert(index, value); 
		}
		public new void Remove(DateTime obj) 
		{ 
			base.Remove(obj); 
		}
		/// <summary>
		/// These members hide the ArrayList ones rather than override them, so items added through
		/// an ArrayList reference reach this getter, whose cast throws InvalidCastException on any
		/// non-DateTime.
		/// </summary>
		public new DateTime this [int index] 
		{  
			get 
			{ 
				return ((DateTime)base[index]); 
			} 
			set 
			{ 
				base[index] = value; 
			} 
		}
    }
}
