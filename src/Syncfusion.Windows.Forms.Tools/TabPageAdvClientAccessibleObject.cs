using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// TabPage Accessibility Object Class.
	/// </summary>
	internal class TabPageAdvClientAccessibleObject : Control.ControlAccessibleObject
	{
		#region Privates
		/// <summary>
		/// TabPage Object.
		/// </summary>
		TabPageAdv tabpage;
		#endregion
		#region Constructor
		/// <summary>
		/// Intializes a new instance of TabPageAdvClientAccessibleObject.
		/// </summary>
		/// <param name="tabpage">TabPageAdv.</param>
		public TabPageAdvClientAccessibleObject(TabPageAdv tabpage)
			: base(tabpage)
		{
			// Kept so the overrides below can read the page's text, bounds and focus state
			// directly.
			this.tabpage = tabpage;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets the role of TabPage in client.
		/// </summary>
		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.Client;
			}
		}
		/// <summary>
		/// Gets the parent of the TabPage.
		/// </summary>
		public override AccessibleObject Parent
		{
			get
			{
				// Reports the page's own accessible object as parent, placing this client object
				// beneath it in the tree.
				return tabpage.AccesibleObject;
			}
		}
		/// <summary>
		/// Gets the name of the TabPage.
		/// </summary>
		public override string Name
		{
			get
			{
				return tabpage.Text;
			}
		}
		/// <summary>
		/// Gets the bounds of the TabPage.
		/// </summary>
		public override Rectangle Bounds
		{
			get
			{
				// ClientRectangle is in page coordinates; assistive tools expect screen
				// coordinates, so it is converted here.
				return tabpage.RectangleToScreen(tabpage.ClientRectangle);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Gets the accessible object tab page.
		/// </summary>
		/// <returns>Returns accessibility object.</returns>
		public override AccessibleObject GetFocused()
		{
			// Only reports the page itself when it holds focus; a focused child control is not
			// returned, and null means no focus here.
			if (tabpage.Focused)
			{
				return tabpage.AccessibilityObject;
			}
			return null;
		}
		#endregion
		#region Override Properties
		/// <summary>
		/// Gets the description about this object.
		/// </summary>
		public override string Description
		{
			get
			{
				// Fixed text, the same for every page, unlike Name, which follows the page's Text.
				return "TabPageAdv";
			}
		}
		#endregion
	}
}
