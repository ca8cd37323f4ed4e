using CoreGraphics;
using Foundation;
using System.ComponentModel;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Represents the class holds the settings of the center button
    /// </summary>
    public class CenterButtonSettings : INotifyPropertyChanged
    {
        string headerText = string.Empty;
        /// <summary>
        /// The button defaults to a 60 by 60 square with a 1-point border.
        /// </summary>
        double width=60;
        double height=60;
        /// <summary>
        /// Zero by default, so the corners stay square until set. A radius of half the side gives a
        /// circle, for example 30 for the default 60 by 60 size.
        /// </summary>
        double cornerRadius;
        double borderThickness=1;

        string fontIconText = string.Empty;
        UIFont textStyle = UIFont.SystemFontOfSize(14);
        UIColor textColor = UIColor.Black;
        UIColor fontIconColor = UIColor.Black;
        /// <summary>
        /// Background and border are both white by default, so the 1-point border does not show
        /// against the fill until one of them changes.
        /// </summary>
        UIColor backgroundColor = UIColor.White;
        UIColor borderColor = UIColor.White;
        UIFont fontIconStyle = UIFont.SystemFontOfSize(14);
        UIColor selectionColor = UIColor.Blue;
        /// <summary>
        /// Unset, this is Text, the first member of CenterButtonDisplayMode.
        /// </summary>
        CenterButtonDisplayMode centerButtonType;

        /// <summary>
        /// Override the Property Changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Represents the class holds the title for center button
        /// </summary>
        public string Title
        {
            get
            {
                return headerText;
            }
            set
            {
                // As in SfTabItem, setters notify on every assignment, including repeats and null.
                headerText = value;
                this.RaiseOnPropertyChanged("Title");
            }
        }      
        /// <summary>
        /// Represents the class holds the title font for center button
        /// </summary>
        public string IconFont
        {
            get
            {
                return fontIconText;
            }
            set
            {
                fontIconText = value;
                this.RaiseOnPropertyChanged("IconFont");
            }
        }
        /// <summary>
        /// Gets or sets height of the Center button.
        /// </summary>
        public double Height
        {
            get
            {
                return height;
            }
            set
            {
                // No range check is made: zero or negative sizes are stored and reported as given.
                height = value;
                this.RaiseOnPropertyChanged("Height");
            }
        }
        /// <summary>
        /// Gets or sets width of the Center button.
        /// </summary>
        public double Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
                this.RaiseOnPropertyChanged("Width");
            }
        }
        /// <summary>
        /// Represents the class holds the DisplatMode for center button
        /// </summary>
        public CenterButtonDisplayMode DisplayMode
        {
            get
            {
                return centerButtonType;
            }
            set
            {
                centerButtonType = value;
                this.RaiseOnPropertyChanged("DisplayMode");
            }
        }
        /// <summary>
        /// Gets or sets CornerRadius of the Center Button.
        /// </summary>
        public double CornerRadius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                cornerRadius = value;
                this.RaiseOnPropertyChanged("CornerRadius");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating border thickness of the Center Button.
        /// </summary>
        public double BorderThickness
        {
            get
            {
                return borderThickness;
            }
            set
            {
                borderThickness = value;
                this.RaiseOnPropertyChanged("BorderThickness");
            }
        }
        
        /// <summary>
        /// Represents the class holds the Title Font for center button
        /// </summary>
        public UIFont TitleFont
        {
            get
            {
                return textStyle;
            }
            set
            {
                textStyle = value;
                this.RaiseOnPropertyChanged("TitleFont");
            }
        }
        /// <summary>
        /// Represents the class holds the title font color for center button
        /// </summary>
        public UIColor TitleFontColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
                this.RaiseOnPropertyChanged("TitleFontColor");
            }
        }
        /// <summary>
        /// Represents the class holds the icon font color for center button
        /// </summary>
        public UIColor FontIconFontColor
        {
            get
            {
                return fontIconColor;
            }
            set
            {
                fontIconColor = value;
                this.RaiseOnPropertyChanged("FontIconFontColor");
            }
        }
        /// <summary>
        /// Represents the class holds the background color for center button
        /// </summary>
        public UIColor BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                backgroundColor = value;
                this.RaiseOnPropertyChanged("BackgroundColor");
            }
        }
        /// <summary>
        /// Represents the class holds the border color for center button
        /// </summary>
        public UIColor BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                this.RaiseOnPropertyChanged("BorderColor");
            }
        }
        /// <summary>
        /// Represents the class holds the icon font for center button
        /// </summary>
        public UIFont FontIconFont
        {
            get
            {
                return fontIconStyle;
            }
            set
            {
                fontIconStyle = value;
                this.RaiseOnPropertyChanged("FontIconFont");
            }
        }
        /// <summary>
        /// Represents the class holds the pressed color for center button
        /// </summary>
        UIColor PressedColor
        {
            // Declared without an access modifier, so it is private to this class. Its field
            // defaults to blue.
            get
            {
                return selectionColor;
            }
            set
            {
                selectionColor = value;
                this.RaiseOnPropertyChanged("PressedColor");
            }
        }
        /// <summary>
        /// Triggers on property changed event.
        /// </summary>
        /// <param name="propertyName">specifies the propery name.</param>
        protected virtual void RaiseOnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Listeners match on these names, so each string passed by a setter must equal its
            // property name.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
