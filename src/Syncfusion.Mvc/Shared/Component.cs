using System;using Syncfusion.Mvc.Tools;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Represents the Syncfusion component.
    /// </summary>
    public class Component
    {
        private ComponentType component;
        private Skins theme;
        private bool _override;
        private jQuerySkins _jqueryTheme;
        private bool enablechildregister;
        private List<Component> subcomponents;

        /// <summary>
        /// Initializes a new instance of the <see cref="Component"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public Component(ComponentType component)
        {
            // Only ComponentName is set here; SubComponents stays null until assigned.
            this.ComponentName = component;

            Dictionary<string, object> appconfigs =  Common.Utils.ReadAppSettings();

            // When CustomCSS is configured, Theme keeps its default value; otherwise the Skin
            // entry must exist and hold a Skins value, or the lookup or cast throws.
            if (!appconfigs.Keys.Contains("CustomCSS"))
                this.Theme = (Skins)appconfigs["Skin"];

            Override = true;

            this.EnableChildRegister = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Component"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public Component(string component)
        {
            // Parsing ignores case, so "grid" and "Grid" name the same component; any parse
            // failure surfaces as ArgumentException carrying the requested name.
            try
            {
                this.ComponentName = (ComponentType)Enum.Parse(typeof(ComponentType), component, true);
            }
            catch (Exception)
            {
                throw new ArgumentException(String.Format("cannot create a Component named {0}", component));
            }
            // This constructor reads SyncfusionTheme instead of the Skin entry, and that parse is
            // case-sensitive, so an unknown name throws.
            string appsetting = ConfigurationManager.AppSettings.Get("SyncfusionTheme");
            // Without the setting, the Skins default value is used.
            if (appsetting != null)
                this.Theme = (Skins)Enum.Parse(typeof(Skins), appsetting);
            else
                this.Theme = default(Skins);

            Override = true;
            this.EnableChildRegister = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Component"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="theme">The theme.</param>
        public Component(ComponentType component, Skins theme)
        {
            // The given theme is used and application settings are never read.
            this.ComponentName = component;
            this.Theme = theme;
            // All constructors set Override and EnableChildRegister to true; JqueryTheme is left
            // at its default.
            Override = true;
            this.EnableChildRegister = true;
        }

        /// <summary>
        /// Gets or sets the name of the Syncfusion component.
        /// </summary>
        /// <value>The name of the component.</value>
        public ComponentType ComponentName
        {
            get { return component; }
            set { component = value; }
        }


        /// <summary>
        /// Gets or sets the theme.
        /// </summary>
        /// <value>The theme.</value>
        public Skins Theme
        {
            get { return theme; }
            set { theme = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to override.
        /// </summary>
        public bool Override
        {
            get { return _override; }
            set { _override = value; }
        }

        /// <summary>
        /// Gets or sets the jquery theme.
        /// </summary>
        /// <value>The jquery theme.</value>
        public jQuerySkins JqueryTheme
        {
            get { return _jqueryTheme; }
            set { _jqueryTheme = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable child register].
        /// </summary>
        /// <value><c>true</c> if [enable child register]; otherwise, <c>false</c>.</value>
        public bool EnableChildRegister
        {
            get { return enablechildregister; }
            set { enablechildregister = value; }
        }

        /// <summary>
        /// Gets or sets the sub components.
        /// </summary>
        /// <value>The sub components.</value>
        public List<Component> SubComponents
        {
            get { return subcomponents; }
            set { subcomponents = value; }
        }

    }


}
