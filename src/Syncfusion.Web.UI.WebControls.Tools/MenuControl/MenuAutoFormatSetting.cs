/*
 * Defines one small strategy class per menu look. Each class derives from
 * MenuAutoFormatSettingBase and hands its IAutoFormat host straight to the base constructor. The
 * looks differ only in two answers: the CSS class name reported through ControlRootCssClass, and
 * the flag returned by NeedToCreateRootLook. Both answers come from private compile-time
 * constants, so an instance adds no state beyond what the base keeps, and its answers never
 * change. Only TerminalTheme and Custom return true from NeedToCreateRootLook, and Default is the
 * one class that leaves ControlRootCssClass to the base.
 */
using Syncfusion.Web.UI.WebControls.Shared.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
    /// <summary>
    /// Default look: it overrides only NeedToCreateRootLook, so callers see whatever
    /// ControlRootCssClass the base class supplies for this look.
    /// </summary>
    internal class MenuAutoFormatSetting_Default:MenuAutoFormatSettingBase
    {
        /// <summary>
        /// Being const, the flag is fixed at compile time; changing this look's behaviour means
        /// editing the literal, since nothing can set it at run time.
        /// </summary>
        private const bool c_sNeedToCreateRootLook = false;
        
        /// <summary>
        /// The host is passed through unchanged, and any checking of it is left to the base
        /// constructor; the same holds for every constructor in this file.
        /// </summary>
        public MenuAutoFormatSetting_Default(IAutoFormat iHost) : base(iHost)
        {}

        /// <summary>
        /// Returns false, the answer shared by every look here except TerminalTheme and Custom.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }

    }

    /// <summary>
    /// TerminalTheme look: one of only two classes here whose NeedToCreateRootLook answers true.
    /// </summary>
    internal class MenuAutoFormatSetting_TerminalTheme : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = true;
        /// <summary>
        /// Root class name for this look, returned verbatim by the getter below with nothing added
        /// at run time.
        /// </summary>
        private const string c_sControlRootCSSClass = "menuRoot_TerminalTheme";

        public MenuAutoFormatSetting_TerminalTheme(IAutoFormat iHost)
            : base(iHost)
        { }

        /// <summary>
        /// Overrides the base property so this look's own root class name replaces whatever the
        /// base would report.
        /// </summary>
        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        /// <summary>
        /// Answers true, so code that asks this setting whether to build a root look gets a yes for
        /// this theme.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// The type name reads MSWindowXP, but its root class string below reads MSWindowsXP, so
    /// anything matching on the class name must use the string exactly as written.
    /// </summary>
    internal class MenuAutoFormatSetting_MSWindowXP:MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        /// <summary>
        /// Follows the pattern used throughout the file: the prefix menuRoot_ followed by the
        /// look's name.
        /// </summary>
        private const string c_sControlRootCSSClass = "menuRoot_MSWindowsXP";

        public MenuAutoFormatSetting_MSWindowXP(IAutoFormat iHost) : base(iHost)
        {}

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        /// <summary>
        /// False, like most looks, so no separate root look is requested.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// BlueXP look: it reports the menuRoot_BlueXP class and answers false for the root look.
    /// </summary>
    internal class MenuAutoFormatSetting_BlueXP : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_BlueXP";

        public MenuAutoFormatSetting_BlueXP(IAutoFormat iHost): base(iHost)
        {}

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        /// <summary>
        /// Returns the private constant, so the answer is identical on every call and for every
        /// instance.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// For OliveXP, the root class string reads OliverXP rather than OliveXP, so stylesheet
    /// selectors and lookups must use that spelling.
    /// </summary>
    internal class MenuAutoFormatSetting_OliveXP : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_OliverXP";

        public MenuAutoFormatSetting_OliveXP(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// SilverXP look: only its class string differs from BlueXP and OliveXP.
    /// </summary>
    internal class MenuAutoFormatSetting_SilverXP : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_SilverXP";

        public MenuAutoFormatSetting_SilverXP(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// First of three Office2000 looks. They share one shape and differ only by the colour suffix
    /// in the class name.
    /// </summary>
    internal class MenuAutoFormatSetting_Office2000_Blue : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Office2000_Blue";

        public MenuAutoFormatSetting_Office2000_Blue(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Office2000 Olive variant: it reports menuRoot_Office2000_Olive and answers false for the
    /// root look.
    /// </summary>
    internal class MenuAutoFormatSetting_Office2000_Olive : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Office2000_Olive";

        public MenuAutoFormatSetting_Office2000_Olive(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Office2000 Silver variant, built the same way as the Blue and Olive classes above.
    /// </summary>
    internal class MenuAutoFormatSetting_Office2000_Silver : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Office2000_Silver";

        public MenuAutoFormatSetting_Office2000_Silver(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// WindowsClassic look: a fixed class name and a false root-look flag.
    /// </summary>
    internal class MenuAutoFormatSetting_WindowsClassic : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_WindowsClassic";

        public MenuAutoFormatSetting_WindowsClassic(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// LucentBlue look. Like the others, it has no state of its own, so one instance could serve
    /// repeated queries without change.
    /// </summary>
    internal class MenuAutoFormatSetting_LucentBlue : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_LucentBlue";

        public MenuAutoFormatSetting_LucentBlue(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Custom look: the second class whose NeedToCreateRootLook answers true.
    /// </summary>
    internal class MenuAutoFormatSetting_Custom : MenuAutoFormatSettingBase
    {
        /// <summary>
        /// True here, unlike most looks, so a root look is requested alongside the menuRoot_Custom
        /// class.
        /// </summary>
        private const bool c_sNeedToCreateRootLook = true;
        private const string c_sControlRootCSSClass = "menuRoot_Custom";

        public MenuAutoFormatSetting_Custom(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        /// <summary>
        /// Returns the true constant above, matching TerminalTheme's answer.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// LunaBlue look: a fixed class name and a false root-look flag.
    /// </summary>
    internal class MenuAutoFormatSetting_LunaBlue : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_LunaBlue";

        public MenuAutoFormatSetting_LunaBlue(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// WebBlue look: built to the same template as the looks above.
    /// </summary>
    internal class MenuAutoFormatSetting_WebBlue : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_WebBlue";

        public MenuAutoFormatSetting_WebBlue(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// First of three Office2007 looks. Their class names differ only in the colour suffix: Blue,
    /// Silver and Black.
    /// </summary>
    internal class MenuAutoFormatSetting_Office2007_Blue : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Office2007_Blue";

        public MenuAutoFormatSetting_Office2007_Blue(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Office2007 Silver variant, reporting menuRoot_Office2007_Silver.
    /// </summary>
    internal class MenuAutoFormatSetting_Office2007_Silver : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Office2007_Silver";

        public MenuAutoFormatSetting_Office2007_Silver(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Office2007 Black variant, which answers false for the root look like its two siblings.
    /// </summary>
    internal class MenuAutoFormatSetting_Office2007_Black : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Office2007_Black";

        public MenuAutoFormatSetting_Office2007_Black(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Mac look: a fixed class name and a false root-look flag.
    /// </summary>
    internal class MenuAutoFormatSetting_Mac : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Mac";

        public MenuAutoFormatSetting_Mac(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// Vista look. It and VistaBlue below are separate classes, each with its own class name
    /// string.
    /// </summary>
    internal class MenuAutoFormatSetting_Vista : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_Vista";

        public MenuAutoFormatSetting_Vista(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }

    /// <summary>
    /// VistaBlue look, the last class here. It reports menuRoot_VistaBlue and answers false for the
    /// root look.
    /// </summary>
    internal class MenuAutoFormatSetting_VistaBlue : MenuAutoFormatSettingBase
    {
        private const bool c_sNeedToCreateRootLook = false;
        private const string c_sControlRootCSSClass = "menuRoot_VistaBlue";

        public MenuAutoFormatSetting_VistaBlue(IAutoFormat iHost)
            : base(iHost)
        { }

        public override string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCSSClass;
            }
        }

        /// <summary>
        /// Returns false from the private constant, so this look never requests a root look.
        /// </summary>
        internal override bool NeedToCreateRootLook()
        {
            return c_sNeedToCreateRootLook;
        }
    }
}
