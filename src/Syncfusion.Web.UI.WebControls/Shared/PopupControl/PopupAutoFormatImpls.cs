using System;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
	/// <summary>
	/// The auto formats of the popup container: colours, border and shadow of the popup, one
	/// setting class (PopupBaseAutoFormatSetting_Name) a format.
	/// </summary>
	internal class PopupControlContainerAutoFormatImpl : PopupBaseAutoFormatImpl
	{
		private static readonly string[] c_arrAutoFormats = new string[]
		{
			"AliceBlue", "Black", "BlanchedAlmond", "Ivory", "LavenderBlush", "MintCream", "Office2007Black",
			"Office2007Blue", "Office2007Silver", "Vista", "XPBlue", "XPOlive", "XPSilver"
		};

		public PopupControlContainerAutoFormatImpl(IAutoFormat iHost) : base(iHost)
		{
		}

		public override string[] AutoFormats
		{
			get { return c_arrAutoFormats; }
		}

		internal override CommonAutoFormatBase CreateAutoFormatSetting()
		{
			return CreateSetting(AutoFormatControl, "PopupBaseAutoFormatSetting_", typeof(PopupBaseAutoFormatSettingBase));
		}

		/// <summary>
		/// The setting of the host's current format: the class named by the prefix and the format,
		/// or the base setting for "None" and names without a class.
		/// </summary>
		internal static CommonAutoFormatBase CreateSetting(IAutoFormat iHost, string sClassPrefix, Type typeBase)
		{
			Type typeSetting = typeBase.Assembly.GetType(typeBase.Namespace + "." + sClassPrefix + iHost.AutoFormat);
			if (typeSetting == null || !typeBase.IsAssignableFrom(typeSetting))
				typeSetting = typeBase;
			return (CommonAutoFormatBase)Activator.CreateInstance(typeSetting, new object[] { iHost });
		}
	}

	/// <summary>
	/// The auto formats of the waiting popup: the waiting image shown and the colour of the
	/// disabled area, one setting class (WaitPopupAutoFormatSetting_Name) a format.
	/// </summary>
	internal class WaitPopupAutoFormatImpl : PopupBaseAutoFormatImpl
	{
		private static readonly string[] c_arrAutoFormats = new string[]
		{
			"Arrow", "BlackArrows", "BlackCircles", "BlackIndicator", "BlueCircles", "BlueDots", "BlueIndicator", "Circles",
			"Clock", "Indicator", "LiteIndicator", "OrangeArrows", "OrangeCircles", "OrangeDots", "OrangeIndicator", "Rollers",
			"TriangleArrows"
		};

		public WaitPopupAutoFormatImpl(IAutoFormat iHost) : base(iHost)
		{
		}

		public override string[] AutoFormats
		{
			get { return c_arrAutoFormats; }
		}

		internal override CommonAutoFormatBase CreateAutoFormatSetting()
		{
			return PopupControlContainerAutoFormatImpl.CreateSetting(AutoFormatControl, "WaitPopupAutoFormatSetting_", typeof(WaitPopupAutoFormatSettingBase));
		}
	}
}
