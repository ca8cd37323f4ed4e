using Syncfusion.Windows.Forms.Events;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Core
{
    /// <summary>
    ///  Base class for all Syncfusion components.
    /// 
    /// </summary>
    [ToolboxItem(false)]
    public class BaseComponent : Component, IThemeProvider, IVisualStyle, IDisposable
    {
        /// <summary>
        /// This field is never reassigned, so ControlName always starts from this text and only an
        /// override of GetControlName can change the result.
        /// </summary>
        private string controlName = "BaseComponent";
        private bool canApplytheme = true;
        private string themeName;
        private string baseThemeName;
        private string visualTheme;
        private bool canOverrideStyle;
        private bool isVisualStyleEnabled;

        /// <summary>
        /// Theme name to be applied to the component.Setting the Theme Name to chameleon controls as beforeV5.2.
        /// 
        /// </summary>
        [Description("The ThemeName of the control.")]
        [Category("Theme")]
        [DefaultValue(null)]
        public string ThemeName
        {
            get
            {
                return this.themeName;
            }
            set
            {
                // The equality check runs before the null check, so assigning null while the name
                // is still null returns quietly and only a non-null current name makes null throw.
                if (!(this.themeName != value))
                    return;
                if (value == null)
                  throw new ArgumentNullException("ThemeName", "value cannot be null");
                // Any base theme name assigned through IThemeProvider is cleared on every real
                // change of ThemeName.
                this.baseThemeName = string.Empty;
                this.themeName = value;
                // This runs after the new name and the cleared base name are stored, so the helper
                // is given the component in its new state.
                this.isVisualStyleEnabled = Syncfusion.WinForms.Theme.ThemeHelper.IsVisualStyleBasedTheme(this);
                // The virtual hook runs before the event, so derived controls react before outside
                // subscribers are notified.
                this.OnThemeNameChanged(value);
                this.RaiseThemeChanged(this, new Syncfusion.Windows.Forms.Events.ThemeChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Specifies whether the control elements styles can be overridden by theme style settings.
        /// 
        /// </summary>
        [DefaultValue(false)]
        [Category("Theme")]
        [Description("Specifies whether the control elements styles can be overridden by theme style settings.")]
        public bool CanOverrideStyle
        {
            get
            {
                return this.canOverrideStyle;
            }
            set
            {
                if (this.canOverrideStyle == value)
                    return;
                this.canOverrideStyle = value;
                this.OnCanOverrideStyleChanged(value);
            }
        }

        /// <summary>
        /// Base Theme name to be applied to the component.
        /// </summary>
        string IThemeProvider.BaseThemeName
        {
            get
            {
                return this.baseThemeName;
            }
            set
            {
                // Changing the base theme name raises no event and calls no hook.
                if (!(this.baseThemeName != value))
                    return;
                this.baseThemeName = value;
            }
        }

        /// <summary>
        /// Specifies whether the SkinManager theme style can be applied to the control.
        /// </summary>
        [DefaultValue(true)]
        [Category("Theme")]
        [Description("Specifies whether the SkinManager theme style can be applied to the control.")]
        public bool CanApplyTheme
        {
            get
            {
                return this.canApplytheme;
            }
            set
            {
                if (this.canApplytheme == value)
                    return;
                this.canApplytheme = value;
                this.OnCanApplyThemeChanged(value);
            }
        }

        /// <summary>
        /// ControlName is used to load embedded theme assembly resources. It returns the original control name irrespective of the control name passedas parameter when we use different type of embedded 
        /// resources for control like "Ribbon" , "StatusBarAdv" , "PropGrid" 
        /// </summary>
        public string ControlName
        {
            get
            {
                return this.GetControlName(this.controlName);
            }
        }

        string IVisualStyle.VisualTheme
        {
            get
            {
                return this.visualTheme;
            }
            set
            {
                // The visual theme is stored before ThemeName is set, so if ThemeName throws on
                // null, the visual theme stays null anyway.
                if (!(this.visualTheme != value))
                    return;
                this.visualTheme = value;
                // Setting ThemeName directly does not update the visual theme, so the two can
                // differ.
                this.ThemeName = value;
            }
        }

        /// <summary>
        /// Indicates whether the visual style based theme is applied to the control
        /// </summary>
        [Browsable(false)]
        [Description("Indicates whether the visual style based theme is applied to the control")]
        [Category("Theme")]
        [DefaultValue(false)]
        public bool IsVisualStyleEnabled
        {
            get
            {
                return this.isVisualStyleEnabled;
            }
        }

        /// <summary>
        /// Occurs whenever the ThemeName value is changed
        /// </summary>
        public event ThemeChangedEventHandler ThemeNameChanged;

        /// <summary>
        /// Raises the ThemeName change event
        /// 
        /// </summary>
        /// 
        /// <param name="sender"/><param name="args"/>
        protected virtual void RaiseThemeChanged(object sender, Syncfusion.Windows.Forms.Events.ThemeChangedEventArgs args)
        {
            // The event is null when nothing has subscribed.
            if (this.ThemeNameChanged == null)
                return;
            this.ThemeNameChanged(sender, args);
        }

        /// <summary>
        /// Returns theme name that specified by ThemeName property.
        /// 
        /// </summary>
        public virtual string GetActiveThemeName()
        {
            // This is null until a theme name has been set.
            return this.ThemeName;
        }

        /// <summary>
        /// Invoked when the value of the ThemeName property has changed.
        /// 
        /// </summary>
        /// 
        /// <param name="themeName"/>
        public virtual void OnThemeNameChanged(string themeName)
        {
        }

        /// <summary>
        /// Returns the control name.
        /// 
        /// </summary>
        /// 
        /// <param name="controlName"/>
        public virtual string GetControlName(string controlName)
        {
            return controlName;
        }

        /// <summary>
        /// Invoked when the value of the CanApplyTheme property has changed.
        /// 
        /// </summary>
        /// 
        /// <param name="canApplyTheme"/>
        public virtual void OnCanApplyThemeChanged(bool canApplyTheme)
        {
        }

        /// <summary>
        /// Invoked when the value of the CanOverrideStyle property has changed.
        /// 
        /// </summary>
        /// 
        /// <param name="canOverriderStyle"/>
        public virtual void OnCanOverrideStyleChanged(bool canOverriderStyle)
        {
        }
    }
}
