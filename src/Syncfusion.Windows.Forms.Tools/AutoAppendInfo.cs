using System.Collections;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Holds the settings for appending entered values to a stored list of items.
	/// </summary>
	public struct AutoAppendInfo
	{
		/// <summary>
		/// A default instance has AutoAppend false, null CategoryName and Items, and MaxItems 0.
		/// Copies of the struct share the same Items list.
		/// </summary>
		private bool autoAppend;
		private string categoryName;
		private IList items;
		private int maxItems;

		/// <summary>
		/// Gets or sets whether values are appended automatically.
		/// </summary>
		public bool AutoAppend
		{
			get{return autoAppend;}
			set{autoAppend = value;}
		}

		/// <summary>
		/// Gets or sets the category name of the stored items.
		/// </summary>
		public string CategoryName
		{
			get{return categoryName;}
			set{categoryName = value;}
		}

		/// <summary>
		/// Gets or sets the list of stored items.
		/// </summary>
		public IList Items
		{
			get{return items;}
			set{items = value;}
		}

		/// <summary>
		/// Gets or sets the maximum number of stored items.
		/// </summary>
		public int MaxItems
		{
			get{return maxItems;}
			// No range check is made, so zero or negative values are stored as given.
			set{maxItems = value;}
		}

		/// <summary>
		/// Constructor for AutoAppendInfo
		/// </summary>
		/// <param name="autoAppend">Whether values are appended automatically.</param>
		/// <param name="categoryName">The category name of the stored items.</param>
		/// <param name="items">The list of stored items.</param>
		/// <param name="maxItems">The maximum number of stored items.</param>
		public AutoAppendInfo(bool autoAppend, string categoryName, IList items, int maxItems)
		{
			this.autoAppend = autoAppend;
			this.categoryName = categoryName;
			// The reference is stored, not a copy, so later changes to the caller's list are
			// visible here.
			this.items = items;
			this.maxItems = maxItems;
		}
	}
}
