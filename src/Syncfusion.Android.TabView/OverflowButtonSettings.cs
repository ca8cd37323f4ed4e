using Android.Graphics;
using Android.Runtime;
using System.ComponentModel;
using Java.Lang;
using APath = System.IO.Path;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Refers the overflow button settings in tabview
    /// </summary>
    public class OverflowButtonSettings : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Defaults: 100 wide, a "More" title, and a grey title and icon at 14 and 24 font size.
        /// The background is transparent.
        /// </summary>
        double width = 100;
        string text = "More";
        OverflowButtonDisplayMode displayMode;
        string fontText = string.Empty;
        double overflowButtonFontSize = 14;
        Typeface overflowButtonFontStyle;
        Color overflowButtonFontColor = Color.ParseColor("#757575");
        Color backgroundColor = Color.Transparent;
        double fontIconFontSize = 24;
        Typeface? fontIconStyle;
        Color fontIconFontColor = Color.ParseColor("#757575");

        #endregion

        #region Events

        /// <summary>
        /// Event will be triggered when the property has changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the overflow button title in specified string.
        /// </summary>
        /// <value>
        /// The value of the title is string type.
        /// </value>
        public string Title
        {
            // Every setter raises PropertyChanged even when the value is unchanged, so listeners
            // may refresh on a repeated value.
            get => this.text;
            set
            {
                this.text = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button width in specified double value.
        /// </summary>
        /// <value>
        /// The value of the width is double type.
        /// </value>
        public double Width
        {
            get => this.width;
            set
            {
                // No range check is made here, so zero or negative widths pass through to the
                // listeners.
                this.width = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets is used to determines what to display in the overflow button.
        /// </summary>
        /// <value>
        /// The value of the display mode is specified via DisplayMode enumeration.
        /// </value>
        public OverflowButtonDisplayMode DisplayMode
        {
            get => this.displayMode;
            set
            {
                // The display mode chooses which of the title and icon settings the button uses.
                this.displayMode = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button title font size in specified double value.
        /// </summary>
        /// <value>
        /// The value of the title font size is double type.
        /// </value>
        public double TitleFontSize
        {
            get => this.overflowButtonFontSize;
            set
            {
                this.overflowButtonFontSize = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button title font color in specified color name.
        /// </summary>
        /// <value>
        /// The value of the title font color is specified via color.
        /// </value>
        public Color TitleFontColor
        {
            get => this.overflowButtonFontColor;
            set
            {
                this.overflowButtonFontColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button icon font in specified font string.
        /// </summary>
        /// <value>
        /// The value of the icon font is string type.
        /// </value>
        public string IconFont
        {
            get => this.fontText;
            set
            {
                // An empty string is the default, meaning no icon glyph has been set.
                this.fontText = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button icon font size in specified double value.
        /// </summary>
        /// <value>
        /// The value of the icon font size is double type.
        /// </value>
        public double FontIconFontSize
        {
            get => this.fontIconFontSize;
            set
            {
                this.fontIconFontSize = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button icon font style.
        /// </summary>
        /// <value>
        /// The value of the icon font style is specified via font style.
        /// </value>
        public Typeface? FontIconStyle
        {
            get => this.fontIconStyle;
            set
            { 
                // A null value is allowed here and is passed on to listeners unchanged.
                this.fontIconStyle = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button background color in specified color name.
        /// </summary>
        /// <value>
        /// The value of the background color is specified via color.
        /// </value>
        public Color BackgroundColor
        {
            get => this.backgroundColor;
            set
            {
                this.backgroundColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button title font style.
        /// </summary>
        /// <value>
        /// The value of the title font style is specified via font style.
        /// </value>
        public Typeface? TitleFontStyle
        {
            get => this.overflowButtonFontStyle;
            set
            {
                // The backing field is not declared nullable, but null is still accepted and
                // stored.
                this.overflowButtonFontStyle = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the overflow button icon font color in specified color name.
        /// </summary>
        /// <value>
        /// The value of the icon font color is specified via color.
        /// </value>
        public Color FontIconFontColor
        {
            get => this.fontIconFontColor;
            set
            {
                this.fontIconFontColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        #endregion
        #region Event Invoke Method

        /// <summary>
        /// Invoke the property changed event.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        protected virtual void RaiseOnPropertyChanged([System.Runtime.CompilerServices.CallerMemberNameAttribute] string? propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
