using System;

namespace Syncfusion.WinForms.Theme
{
    /// <summary>
    /// Attribute used to show the themestudio property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ThemeStudioAttribute : Attribute
    {
        /// <summary>
        /// Defaults to true so that applying the attribute without arguments marks the property as
        /// shown; only an explicit false hides it.
        /// </summary>
        private bool canDisplay = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThemeStudioAttribute"/> class.
        /// </summary>
        /// <param name="canDisplay">Whether to display the property in the themestudio.</param>
        public ThemeStudioAttribute(bool canDisplay)
        {
            // Goes through the setter rather than the field, so any later logic added to
            // CanDisplay also applies to constructor input.
            this.CanDisplay = canDisplay;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThemeStudioAttribute"/> class.
        /// </summary>
        public ThemeStudioAttribute()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the property is displayed in the themestudio.
        /// </summary>
        public bool CanDisplay
        {
            get { return this.canDisplay; }
            set { this.canDisplay = value; }
        }
    }
}
