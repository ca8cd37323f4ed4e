// Used in belowe classes
using System.ComponentModel;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.ComponentBannerTextProviders
{
	/// <summary>
	/// Provides banner text for TextBoxBarItem
	/// </summary>
    internal class TextBoxBarItemBannerTextProvider : Syncfusion.Windows.Forms.ComponentBannerTextProviderBase
	{
		public TextBoxBarItemBannerTextProvider() : base()
		{
			// Stores TextBoxBarItem in the base class's m_type as the component type this provider
			// serves.
			m_type = typeof( Syncfusion.Windows.Forms.Tools.XPMenus.TextBoxBarItem );
		}

		/// <summary>
		/// Returns null for a null extendee or any type other than TextBoxBarItem. Otherwise it
		/// returns a new wrapper, which subscribes to the item's events as it is built.
		/// </summary>
		public override Syncfusion.Windows.Forms.IExtendableTexBox GetExtendableTexBox(System.ComponentModel.Component extendee, BannerTextProvider provider)
		{
            Syncfusion.Windows.Forms.IExtendableTexBox extendableTextBox = null;
		
            // The as cast gives null for other types instead of throwing, and the check below
            // turns that null into the method's null result.
            Syncfusion.Windows.Forms.Tools.XPMenus.TextBoxBarItem comboBox = extendee as Syncfusion.Windows.Forms.Tools.XPMenus.TextBoxBarItem;
			if ( comboBox != null  )
			{
				extendableTextBox = new ExtendableTextBoxBarItemTextBox( comboBox, provider );
			}
			return extendableTextBox;		
		}
	}
}
