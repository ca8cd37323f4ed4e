using System.ComponentModel;
using System.Runtime.CompilerServices;
using CoreGraphics;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Holds the header and content of one native tab. Every setter stores the value and raises
    /// PropertyChanged, even when the new value equals the old one.
    /// </summary>
    public class SfTabItem : INotifyPropertyChanged
    {
        private string title = string.Empty;
        private Syncfusion.XForms.TabView.SfTabItem formsTabItem;
        private UIView headerContent;
        private UIView content;
        /// <summary>
        /// imageText backs ImageSource and has no initializer, so ImageSource stays null until
        /// assigned, while Title and IconFont start as empty strings.
        /// </summary>
        private string imageText;
        private string fontIconText = string.Empty;
        /// <summary>
        /// Defaults are 14-point system fonts for title and icon, black title and icon colours, a
        /// white background and a blue selection colour.
        /// </summary>
        private UIFont textStyle = UIFont.SystemFontOfSize(14);
        private UIColor textColor = UIColor.Black;
        private UIColor fontIconColor = UIColor.Black;
        private UIColor backgroundColor = UIColor.White;
        private UIFont fontIconStyle = UIFont.SystemFontOfSize(14);
        private UIColor selectionColor = UIColor.Blue;

        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only stores the reference to the forms tab item; setting it raises no event and
        /// subscribes to nothing.
        /// </summary>
        internal Syncfusion.XForms.TabView.SfTabItem FormsTabItem
        {
            get
            {
                return this.formsTabItem;
            }

            set
            {
                this.formsTabItem = value;
            }
        }

        /// <summary>
        /// Gets or sets the text for the header text.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaiseOnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets the image source for the header image.
        /// </summary>
        public string ImageSource
        {
            get { return this.imageText; }
            set
            {
                this.imageText = value;
                RaiseOnPropertyChanged("ImageSource");
            }
        }

        /// <summary>
        /// Gets or sets the view for the content.
        /// </summary>
        public UIView Content
        {
            // Content and HeaderContent start null, and assigning null raises a change like any
            // other value.
            get { return this.content; }
            set
            {
                this.content = value;
                RaiseOnPropertyChanged("Content");
            }
        }

        /// <summary>
        /// Gets or sets the view for the header content.
        /// </summary>
        public UIView HeaderContent
        {
            get { return this.headerContent; }
            set
            {
                this.headerContent = value;
                RaiseOnPropertyChanged("HeaderContent");
            }
        }

        /// <summary>
        /// Gets or sets the value that indicates the font icon value.
        /// </summary>       
        public string IconFont
        {
            get { return this.fontIconText; }
            set
            {
                this.fontIconText = value;
                RaiseOnPropertyChanged("IconFont");
            }
        }

        /// <summary>
        /// Gets or sets the font of the SfTabItem title.
        /// </summary>
        public UIFont TitleFont
        {
            get { return this.textStyle; }
            set
            {
                this.textStyle = value;

                RaiseOnPropertyChanged("TitleFont");
            }
        }

        /// <summary>
        /// Gets or sets the font color of the SfTabItem title.
        /// </summary>
        public UIColor TitleFontColor
        {
            get { return this.textColor; }
            set
            {
                this.textColor = value;
                this.RaiseOnPropertyChanged("TitleFontColor");
            }
        }

        /// <summary>
        /// Gets or sets the font color of the SfTabItem icon text.
        /// </summary>
        public UIColor FontIconFontColor
        {
            get { return this.fontIconColor; }
            set
            {
                this.fontIconColor = value;
                this.RaiseOnPropertyChanged("FontIconFontColor");
            }
        }

        /// <summary>
        /// Gets or sets the background color of the SfTabItem.
        /// </summary>
        public UIColor BackgroundColor
        {
            get { return this.backgroundColor; }
            set
            {
                this.backgroundColor = value;
                this.RaiseOnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Gets or sets the font of the SfTabItem icon text.
        /// </summary>
        public UIFont FontIconFont
        {
            get { return this.fontIconStyle; }
            set
            {
                this.fontIconStyle = value;
                this.RaiseOnPropertyChanged("FontIconFont");
            }
        }

        /// <summary>
        /// Gets or sets the selection color of the <see cref="SfTabItem"/>.
        /// </summary>
        /// <value>This property takes <see cref="UIColor"/> value.</value>
        /// <c>UIColor.Blue</c> is the default value of this property.
        public UIColor SelectionColor
        {
            get
            {
                return selectionColor;
            }

            set
            {
                selectionColor = value;
                RaiseOnPropertyChanged("SelectionColor");
            }
        }
        /// <summary>
        /// Every setter here passes its property name as a literal, so the caller-name default
        /// never applies. A renamed property needs its string changed too, or listeners comparing
        /// names will miss the change.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
