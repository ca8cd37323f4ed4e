/*
 * Narrows the shared item look collection to tab strip looks. Both look properties re-read the
 * base values and cast them, and the constructor passes the factory straight to the base.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	using System;
	using System.Web.UI;
	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

	/// <summary>
	/// Collection of TabStrip item looks.
	/// </summary>
	[Serializable]
	public class TabStripItemLookCollection : CommonItemLookCollection
	{
		public TabStripItemLookBase DefaultItemLook
		{
			// The as cast returns null, not an exception, when the stored look is not a
			// TabStripItemLookBase.
			get { return base.DefaultItemLook as TabStripItemLookBase;}
		}

		public TabStripItemLookBase DefaultItemLookDisabled
		{
			get { return base.DefaultItemLookDisabled as TabStripItemLookBase; }
		}

		#region Constructor

		public TabStripItemLookCollection (IFactory iFactory) : base(iFactory)
		{}
		#endregion

	}
}
