using System.ComponentModel;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Represents the class holds the properties of sftab items on sftabview.
    /// </summary>
    public class SfTabItem : INotifyPropertyChanged
    {
        string title = string.Empty;
        string fontIconText = string.Empty;
        /// <summary>
        /// Title and icon both default to a 14-point system font in black.
        /// </summary>
        UIFont textStyle = UIFont.SystemFontOfSize(14);
        UIColor textColor = UIColor.Black;
        UIColor fontIconColor = UIColor.Black;
        UIColor backgroundColor = UIColor.White;
        UIFont fontIconStyle = UIFont.SystemFontOfSize(14);
        UIColor selectionColor = UIColor.Blue;
        /// <summary>
        /// HeaderContent and Content start null, so the item holds no view until one is assigned.
        /// </summary>
        UIView headerContent;
        UIView content;
        /// <summary>
        /// No initializer, so ImageSource is null until assigned, unlike Title and IconFont, which
        /// start as empty strings.
        /// </summary>
        string imageText;
        /// <summary>
        /// Override the raise on property changed event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Represents the class holds the title of the SfTabItem.
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                // Setters store the value and notify on every assignment, including repeats and
                // null. No equality or null check is made anywhere in this class.
                title = value;
                this.RaiseOnPropertyChanged("Title");
            }
        }
        /// <summary>
        /// Represents the class holds the Image source of the SfTabItem.
        /// </summary>
        public string ImageSource
        {
            get
            {
                return imageText;
            }
            set
            {
                imageText = value;
                this.RaiseOnPropertyChanged("ImageSource");
            }
        }
        /// <summary>
        /// Represents the class holds the content of the SfTabItem.
        /// </summary>
        public UIView Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
                this.RaiseOnPropertyChanged("Content");
            }
        }
        /// <summary>
        /// Represents the class holds the header content of the SfTabItem.
        /// </summary>
        public UIView HeaderContent
        {
            get
            {
                return headerContent;
            }
            set
            {
                headerContent = value;
                this.RaiseOnPropertyChanged("HeaderContent");
            }
        }        
        /// <summary>
        /// Represents the class holds the icon font of the SfTabItem.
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
        /// Represents the class holds the title font of the SfTabItem.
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
        /// Represents the class holds the title font color of the SfTabItem.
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
        /// Represents the class holds the icon font color of the SfTabItem.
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
        /// Represents the class holds the background color of the SfTabItem.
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
        /// Represents the class holds the icon font of the SfTabItem.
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
        /// Represents the class holds the selection color of the SfTabItem.
        /// </summary>
        public UIColor SelectionColor
        {
            get
            {
                return selectionColor;
            }
            set
            {
                selectionColor = value;
                this.RaiseOnPropertyChanged("SelectionColor");
            }
        }
        /// <summary>
        /// Triggers on property changed event.
        /// </summary>
        /// <param name="propertyName">specifies the propery name.</param>
        protected virtual void RaiseOnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // With no handler attached, the new value is stored without any notice. Every setter
            // passes its property name as a string, so the CallerMemberName default is not relied
            // on. A renamed property needs its string renamed too, or listeners matching on the
            // name will miss it.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
