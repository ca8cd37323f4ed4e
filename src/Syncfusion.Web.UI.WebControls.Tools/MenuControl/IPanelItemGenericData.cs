/*
 * Splits a menu panel item into three contracts: generic data to read its text, state, navigation
 * and template settings, public rendering data for arrow and check image paths, and an internal
 * setup interface that writes those values.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	interface IPanelItemGenericData : IMenuItemGenericData {
		MenuItemClass GetItemClass();
		IPanelGenericData HostPanel { get; }

		string GetText();
		/// <summary>
		/// GetMnemonic and GetSelectable have no matching setter in IPanelItemSetup, so setup code
		/// cannot assign them.
		/// </summary>
		char GetMnemonic();
		bool GetDisabled();
		bool GetSelectable();
		bool GetChecked();
		string GetKeyboardShortcut();
		string GetToolTip();
		bool GetVisible();
		bool Selected { get; }
		/// <summary>
		/// Disabled is also writable here, alongside SetDisabled in IPanelItemSetup.
		/// </summary>
		bool Disabled { set; get ; }
		MenuItemState CombinedState { get; }
		string GetNavigateUrl();
		string GetClientOnItemSelect();
		string GetTemplateID();
		MenuItemTemplateAreaFill GetTemplateAreaFill();
	}

	public interface IPanelItemRenderingData : IMenuItemRenderingData {
		string ImageArrowPath { get; }
		string ImageCheckPath { get; }
	}

	internal interface IPanelItemSetup : IMenuItemSetup {
		//>>> Set Methods
		void SetItemClass(MenuItemClass emicValue);
		void SetText(string sValue);
		void SetDisabled(bool sValue);
		void SetChecked(bool sValue);
		void SetKeyboardShortcut(string sValue);
		void SetToolTip(string sValue);
		void SetVisible(bool bValue);
		void SetNavigateUrl(string sValue);
		void SetClientOnItemSelect(string sValue);
		void SetTemplateID(string sValue);
		void SetTemplateAreaFill(MenuItemTemplateAreaFill eValue);
	}
}
