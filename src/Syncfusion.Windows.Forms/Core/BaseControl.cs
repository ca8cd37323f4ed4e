/*
 * Stores a Windows Forms control's theme name and theme flags, and notifies derived classes and
 * subscribers when they change. Setting ThemeName clears the base theme name, stores the new name,
 * and recomputes the visual-style flag through ThemeHelper. It then calls the virtual
 * OnThemeNameChanged hook and raises ThemeNameChanged, in that order. The IVisualStyle.VisualTheme
 * setter forwards to ThemeName, so it triggers the same sequence. CanApplyTheme and
 * CanOverrideStyle call their own virtual hooks only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Syncfusion.Windows.Forms.Events;
using System.Windows.Forms;
using Syncfusion.WinForms.Theme;
using System.Security;
using System.Security.Permissions;
namespace Syncfusion.Windows.Forms.Core
{
    /// <summary>
    /// ToolboxItem(false) keeps this class out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseControl : Control, IThemeProvider, IVisualStyle
    {
        /// <summary>
        /// Starts empty rather than null, and is reset to empty on every ThemeName change.
        /// </summary>
        private string baseTheme = string.Empty;
        /// <summary>
        /// Null until first assigned; the setter then rejects null, so it cannot be set back to
        /// null through ThemeName.
        /// </summary>
        private string themeName;
        /// <summary>
        /// Read only through GetControlName, so a derived class can report a different name without
        /// touching this field.
        /// </summary>
        private string controlName = "BaseControl";
        private bool canApplytheme = true;
        private bool canOverrideStyle;
        bool isVisualStyleEnabled = false;
        private string visualTheme;
        //Theming
        [Description("The ThemeName of the control."), Category("Theme")]
        [DefaultValue(null)]
        public string ThemeName
        {
            get
            {
                return this.themeName;
            }            
            set
            {
              // Equal values are ignored, so reassigning the same theme raises nothing; assigning
              // null while the name is still null also passes here without throwing.
              if (this.themeName != value)
                {
                    if (value == null)
                        throw new ArgumentNullException("ThemeName", "value cannot be null");
                    ((IThemeProvider)this).BaseThemeName = string.Empty;
                    this.themeName = value;
                  // This is evaluated after the new name is stored, so the helper receives the
                  // control with its updated theme.
                  this.isVisualStyleEnabled = ThemeHelper.IsVisualStyleBasedTheme(this); ;
                    OnThemeNameChanged(value);
                    // The virtual hook has already run, so derived classes react before external
                    // subscribers.
                    RaiseThemeChanged(this, new ThemeChangedEventArgs(value));
                }
            }
        }
        [DefaultValue(false)]
        [Category("Theme"), Description("Specifies whether the control elements styles can be overridden by theme style settings.")]
        public bool CanOverrideStyle
        {
            get
            {
                return this.canOverrideStyle;
            }
            set
            {
                if (this.canOverrideStyle != value)
                {
                    this.canOverrideStyle = value;
                    OnCanOverrideStyleChanged(value);
                }
            }
        }

        string IThemeProvider.BaseThemeName
        {
            get
            {
                return this.baseTheme;
            }
            set
            {
                if (this.baseTheme != value)
                    this.baseTheme = value;
            }
        }
        //Theming       
        [DefaultValue(true)]
        [Category("Theme"), Description("Specifies whether the SkinManager theme style has been applied to the control.")]
        public bool CanApplyTheme
        {
            get
            {
                return this.canApplytheme;
            }
            set
            {
                if (this.canApplytheme != value)
                {
                    this.canApplytheme = value;
                    OnCanApplyThemeChanged(value);
                }
            }
        }

        public string ControlName
        {
            get
            {
                // There is no setter; the value is whatever the virtual GetControlName returns for
                // "BaseControl".
                return GetControlName(controlName);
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
                if (this.visualTheme != value)
                {
                    this.visualTheme = value;
                    // A null value is stored here first, and ThemeName then throws
                    // ArgumentNullException unless the theme name is already null.
                    ThemeName = value;

                }
            }

        }

        [Browsable(false)]
        [Description("Indicates whether the visual style based theme is applied to the control")]
        [Category("Theme")]
        [DefaultValue(false)]
        public bool IsVisualStyleEnabled
        {
            get
            {
                // Read-only; it changes only inside the ThemeName setter.
                return this.isVisualStyleEnabled;
            }
        }

        public event ThemeChangedEventHandler ThemeNameChanged;

        protected virtual void RaiseThemeChanged(object sender, ThemeChangedEventArgs args)
        {
         // With no subscribers, the event is simply not raised.
         if (ThemeNameChanged != null)
                ThemeNameChanged(sender, args);
        }

        /// <summary>
        /// Virtual, so derived controls can report an active theme other than ThemeName.
        /// </summary>
        public virtual string GetActiveThemeName()
        {
            return this.ThemeName;
        }

        public virtual void OnThemeNameChanged(string themeName)
        {
        }

        public virtual string GetControlName(string controlName)
        {
            return controlName;
        }

        public virtual void OnCanApplyThemeChanged(bool canApplyTheme)
        {

        }

        public virtual void OnCanOverrideStyleChanged(bool canOverrideStyle)
        {
        }
    }
}
