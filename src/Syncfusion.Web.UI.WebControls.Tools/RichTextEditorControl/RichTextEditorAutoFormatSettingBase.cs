/*
 * Maps each rich text editor visual theme to the CSS class names for its parts: the editor root,
 * menu, toolbar, generic drop-down and that drop-down's popup. RichTextEditorAutoFormatSettingBase
 * supplies default names built on the prefix rteRoot, overrides ControlRootCssClass and declares
 * the four part properties virtual. Each of the thirteen theme subclasses overrides all five with
 * its own private constants. Every class only forwards an IAutoFormat host to CommonAutoFormatBase
 * and keeps no state, so results never vary between calls. Names follow a root plus _menu, _tb,
 * _gdd, _gdd_popup pattern, but letter case differs between themes, so selectors must match each
 * string exactly.
 */
using System.Web.UI;


using Syncfusion.Web.UI.WebControls.Shared.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    /// <summary>
    /// Default theme and common parent. Its properties return fixed names starting with rteRoot,
    /// and any subclass that does not override a property inherits that default. Because the four
    /// part properties are virtual, a new theme may override only some of them.
    /// </summary>
    internal class RichTextEditorAutoFormatSettingBase : CommonAutoFormatBase
	{
        /// <summary>
        /// Only forwards the host to CommonAutoFormatBase. This type adds no fields, so nothing
        /// returned below depends on the host.
        /// </summary>
        public RichTextEditorAutoFormatSettingBase(IAutoFormat iHost)
            : base(iHost)
		{

		}

        /// <summary>
        /// Overrides the base class member with the bare prefix rteRoot, which every name in this
        /// document starts with.
        /// </summary>
        public override string ControlRootCssClass
		{
			get
			{
                return "rteRoot";
			}
		}
        /// <summary>
        /// Default menu name: the root plus _menu. The toolbar, drop-down and popup defaults below
        /// use the same root-plus-suffix rule.
        /// </summary>
        public virtual string MenuRootCSSClass
        {
            get
            {
                return "rteRoot_menu";
            }
        }

        /// <summary>
        /// Default toolbar name: the root plus _tb.
        /// </summary>
        public virtual string ToolBarRootCSSClass
        {
            get
            {
                return "rteRoot_tb";
            }
        }

        /// <summary>
        /// Default drop-down name: the root plus _gdd.
        /// </summary>
        public virtual string GenericDropDownCSSClass
        {
            get
            {
                return "rteRoot_gdd";
            }
        }

        /// <summary>
        /// The popup name extends the drop-down name with _popup, so rteRoot_gdd becomes
        /// rteRoot_gdd_popup. Every theme below repeats this.
        /// </summary>
        public virtual string GenericDropDownPopupCSSClass
        {
            get
            {
                return "rteRoot_gdd_popup";
            }
        }
	}

	/// <summary>
	/// Theme whose names use the infix winxp. For example, the root is rteRoot_winxp and the
	/// toolbar is rteRoot_winxp_tb.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_WinXP : RichTextEditorAutoFormatSettingBase
	{
        /// <summary>
        /// Like every constructor in this document, it only passes the host on.
        /// </summary>
        public RichTextEditorAutoFormatSetting_WinXP(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// Each string lives in one constant, so renaming a part means editing one line here plus
		/// any stylesheet rule that targets the old name.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_winxp";

        private const string c_sMenuRootCSSClass = "rteRoot_winxp_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_winxp_tb";

        /// <summary>
        /// The constant is named GenericDropDownRoot, but the property that returns it is
        /// GenericDropDownCSSClass. The other themes use the same pairing.
        /// </summary>
        private const string c_sGenericDropDownRootCSSClass = "rteRoot_winxp_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_winxp_gdd_popup";

		/// <summary>
		/// Replaces the base default rteRoot. The next four overrides likewise replace the base
		/// part names with this theme's constants.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        /// <summary>
        /// Returns rteRoot_winxp_gdd_popup, which is the drop-down name plus _popup.
        /// </summary>
        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// The class name says OfficeXP, but every string uses the infix winxp_silver, for example
	/// rteRoot_winxp_silver_menu. Selectors must use these strings, not the class name.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_OfficeXP_Silver : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_OfficeXP_Silver(IAutoFormat iHost)
            : base(iHost)
		{

		}

        /// <summary>
        /// All five constants share the prefix rteRoot_winxp_silver, followed by nothing, _menu,
        /// _tb, _gdd or _gdd_popup.
        /// </summary>
        private const string c_sControlRootCssClass = "rteRoot_winxp_silver";

        private const string c_sMenuRootCSSClass = "rteRoot_winxp_silver_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_winxp_silver_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_winxp_silver_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_winxp_silver_gdd_popup";

		/// <summary>
		/// Returns rteRoot_winxp_silver rather than the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        /// <summary>
        /// Returns the drop-down name plus _popup, as the other themes do.
        /// </summary>
        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// The class name says OfficeXP, but the strings use the infix winxp_olive. For example, the
	/// toolbar is rteRoot_winxp_olive_tb.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_OfficeXP_Olive : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_OfficeXP_Olive(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// The root constant here; the four part names add their suffixes to this same string.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_winxp_olive";
        private const string c_sMenuRootCSSClass = "rteRoot_winxp_olive_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_winxp_olive_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_winxp_olive_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_winxp_olive_gdd_popup";

		/// <summary>
		/// Returns rteRoot_winxp_olive in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        /// <summary>
        /// rteRoot_winxp_olive_gdd plus _popup.
        /// </summary>
        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// The class name says OfficeXP, but the strings use the infix winxp_blue. For example, the
	/// drop-down is rteRoot_winxp_blue_gdd.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_OfficeXP_Blue : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_OfficeXP_Blue(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// Not to be confused with LunaBlue, SyncBlue or Office2007Blue, which use their own
		/// distinct infixes.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_winxp_blue";

        private const string c_sMenuRootCSSClass = "rteRoot_winxp_blue_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_winxp_blue_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_winxp_blue_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_winxp_blue_gdd_popup";

		/// <summary>
		/// Returns rteRoot_winxp_blue in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        /// <summary>
        /// rteRoot_winxp_blue_gdd plus _popup.
        /// </summary>
        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose names use the all-lowercase infix winclassic. For example, the menu is
	/// rteRoot_winclassic_menu.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_WinClassic : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_WinClassic(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// All five strings are lowercase after the rteRoot prefix.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_winclassic";

        private const string c_sMenuRootCSSClass = "rteRoot_winclassic_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_winclassic_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_winclassic_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_winclassic_gdd_popup";

		/// <summary>
		/// Returns rteRoot_winclassic in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        /// <summary>
        /// rteRoot_winclassic_gdd plus _popup.
        /// </summary>
        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme with mixed-case names. The infix is LunaBlue, and the menu and toolbar suffixes are
	/// capitalised as _Menu and _TB, while the drop-down suffixes stay lowercase.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_LunaBlue : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_LunaBlue(IAutoFormat iHost)
            : base(iHost)
		{

		}

		private const string c_sControlRootCssClass = "rteRoot_LunaBlue";

        /// <summary>
        /// Capital M: rteRoot_LunaBlue_Menu, unlike the base _menu. CSS class matching is
        /// case-sensitive, so a selector written for _menu would not match.
        /// </summary>
        private const string c_sMenuRootCSSClass = "rteRoot_LunaBlue_Menu";

        /// <summary>
        /// Capital TB: rteRoot_LunaBlue_TB. This is the only theme in this document with an
        /// uppercase toolbar suffix.
        /// </summary>
        private const string c_sToolBarRootCSSClass = "rteRoot_LunaBlue_TB";

        /// <summary>
        /// Lowercase _gdd, as in the other themes, even though the menu and toolbar suffixes above
        /// are capitalised.
        /// </summary>
        private const string c_sGenericDropDownRootCSSClass = "rteRoot_LunaBlue_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_LunaBlue_gdd_popup";

		/// <summary>
		/// Returns rteRoot_LunaBlue in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose infix is just black, without sync. For example, the root is rteRoot_black.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_SyncBlack : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_SyncBlack(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// All five constants share the prefix rteRoot_black, followed by nothing, _menu, _tb, _gdd
		/// or _gdd_popup.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_black";

        private const string c_sMenuRootCSSClass = "rteRoot_black_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_black_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_black_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_black_gdd_popup";

		/// <summary>
		/// Returns rteRoot_black in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose names use the lowercase infix syncblue. Its menu suffix is capitalised, but its
	/// other suffixes are not.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_SyncBlue : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_SyncBlue(IAutoFormat iHost)
            : base(iHost)
		{

		}

		private const string c_sControlRootCssClass = "rteRoot_syncblue";

        /// <summary>
        /// Capital M: rteRoot_syncblue_Menu, whereas the toolbar uses lowercase _tb.
        /// </summary>
        private const string c_sMenuRootCSSClass = "rteRoot_syncblue_Menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_syncblue_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_syncblue_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_syncblue_gdd_popup";

		/// <summary>
		/// Returns rteRoot_syncblue in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose names use the lowercase infix syncbrown. Like syncblue, its menu suffix is
	/// capitalised.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_SyncBrown : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_SyncBrown(IAutoFormat iHost)
            : base(iHost)
		{

		}

		private const string c_sControlRootCssClass = "rteRoot_syncbrown";

        /// <summary>
        /// Capital M: rteRoot_syncbrown_Menu. The other suffixes stay lowercase.
        /// </summary>
        private const string c_sMenuRootCSSClass = "rteRoot_syncbrown_Menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_syncbrown_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_syncbrown_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_syncbrown_gdd_popup";

		/// <summary>
		/// Returns rteRoot_syncbrown in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose mixed-case infix Office2007Blue matches the class name, with lowercase suffixes,
	/// for example rteRoot_Office2007Blue_menu.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_Office2007Blue : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_Office2007Blue(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// All five constants share the prefix rteRoot_Office2007Blue, with its capital O and B.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_Office2007Blue";

        private const string c_sMenuRootCSSClass = "rteRoot_Office2007Blue_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_Office2007Blue_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_Office2007Blue_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_Office2007Blue_gdd_popup";

		/// <summary>
		/// Returns rteRoot_Office2007Blue in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose mixed-case infix Office2007Black matches the class name, with lowercase
	/// suffixes, for example rteRoot_Office2007Black_tb.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_Office2007Black : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_Office2007Black(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// All five constants share the prefix rteRoot_Office2007Black.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_Office2007Black";

        private const string c_sMenuRootCSSClass = "rteRoot_Office2007Black_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_Office2007Black_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_Office2007Black_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_Office2007Black_gdd_popup";

		/// <summary>
		/// Returns rteRoot_Office2007Black in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose mixed-case infix Office2007Silver matches the class name, with lowercase
	/// suffixes, for example rteRoot_Office2007Silver_gdd.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_Office2007Silver : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_Office2007Silver(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// All five constants share the prefix rteRoot_Office2007Silver.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_Office2007Silver";

        private const string c_sMenuRootCSSClass = "rteRoot_Office2007Silver_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_Office2007Silver_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_Office2007Silver_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_Office2007Silver_gdd_popup";

		/// <summary>
		/// Returns rteRoot_Office2007Silver in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}

	/// <summary>
	/// Theme whose mixed-case infix WinVista matches the class name, with lowercase suffixes, for
	/// example rteRoot_WinVista_menu.
	/// </summary>
	internal class RichTextEditorAutoFormatSetting_WinVista : RichTextEditorAutoFormatSettingBase
	{
        public RichTextEditorAutoFormatSetting_WinVista(IAutoFormat iHost)
            : base(iHost)
		{

		}

		/// <summary>
		/// All five constants share the prefix rteRoot_WinVista.
		/// </summary>
		private const string c_sControlRootCssClass = "rteRoot_WinVista";

        private const string c_sMenuRootCSSClass = "rteRoot_WinVista_menu";

        private const string c_sToolBarRootCSSClass = "rteRoot_WinVista_tb";

        private const string c_sGenericDropDownRootCSSClass = "rteRoot_WinVista_gdd";

        private const string c_sGenericDropDownPopupRootCSSClass = "rteRoot_WinVista_gdd_popup";

		/// <summary>
		/// Returns rteRoot_WinVista in place of the base rteRoot.
		/// </summary>
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

        public override string MenuRootCSSClass
        {
            get
            {
                return c_sMenuRootCSSClass;
            }
        }

        public override string ToolBarRootCSSClass
        {
            get
            {
                return c_sToolBarRootCSSClass;
            }
        }

        public override string GenericDropDownCSSClass
        {
            get
            {
                return c_sGenericDropDownRootCSSClass;
            }
        }

        /// <summary>
        /// rteRoot_WinVista_gdd plus _popup, which completes the five names for this theme.
        /// </summary>
        public override string GenericDropDownPopupCSSClass
        {
            get
            {
                return c_sGenericDropDownPopupRootCSSClass;
            }
        }
	}
}
