/*
 * Describes one tab: its title, an optional icon font or image name, content and header views,
 * fonts, colors, selection and visibility. Each change is reported through PropertyChanged. When
 * an owning SfTabView has been assigned to the internal TabView property, the Title and IsVisible
 * setters also call into it (RefreshItem and IsVisbilityChanged) before raising the event. The
 * other setters only raise the event, and CustomTabWidth and BitmapFile raise nothing.
 */
using System;
using System.ComponentModel;

using Color = Android.Graphics.Color;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Android.Content;
using System.Runtime.CompilerServices;
using Android.Views;

namespace Syncfusion.Android.TabView
{
    public class SfTabItem : INotifyPropertyChanged
    {
        #region Fields

        private string title;

        private View content;

        private View titleContent;

        private bool isSelected;

        /// <summary>
        /// Starts empty rather than null, unlike title and fontIconText, which stay null until they
        /// are set.
        /// </summary>
        private string automationId = string.Empty;

        private bool isVisible = true;

        private string fontIconText;

        private Typeface fontIconStyle;

        /// <summary>
        /// The title typeface defaults to Typeface.Default, while fontIconStyle has no initializer
        /// and stays null until FontIconStyle is set.
        /// </summary>
        private Typeface titleFontStyle = Typeface.Default;

        private double titleFontSize = 14;

        private double fontIconFontSize = 24;

        private Color selectionColor = Color.ParseColor("#007CEE");

        private Color fontIconFontColor = Color.ParseColor("#757575");

        private Color titleFontColor = Color.ParseColor("#757575");

        private int customTabWidth;

        private string imageSource = string.Empty;

        #endregion
        #region Property

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                // There is no equality check, so every assignment refreshes the owning tab view
                // and raises PropertyChanged, even for an unchanged title. The owner's RefreshItem
                // runs before the event is raised.
                this.title = value;
                if (this.TabView != null)
                {
                    this.TabView.RefreshItem(this);
                }

                this.RaiseOnPropertyChanged();
            }
        }

        public string ImageSource
        {
            get
            {
                return this.imageSource;
            }

            set
            {
                // A null or empty value is ignored: the previous name is kept and no event is
                // raised, so the image name can't be cleared through this setter.
                if (!string.IsNullOrEmpty(value))
                {
                    string source = value;
                    // Everything from the last dot onward is dropped, so "tab_home.png" is stored
                    // as "tab_home" and "icon.v2.png" as "icon.v2". A name with no dot is kept
                    // whole, and ".png" becomes an empty string.
                    int imageExtensionIndex = source.LastIndexOf(".", System.StringComparison.InvariantCultureIgnoreCase);
                    if (imageExtensionIndex >= 0)
                    {
                        source = source.Substring(0, imageExtensionIndex);
                    }

                    this.imageSource = source;
                    this.RaiseOnPropertyChanged();
                }
            }
        }

        public View Content
        {
            get
            {
                return this.content;
            }

            set
            {
                this.content = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public View HeaderContent
        {
            get
            {
                return this.titleContent;
            }

            set
            {
                this.titleContent = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public string IconFont
        {
            get
            {
                return this.fontIconText;
            }

            set
            {
                this.fontIconText = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Typeface TitleFontStyle
        {
            get
            {
                return this.titleFontStyle;
            }

            set
            {
                this.titleFontStyle = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public double TitleFontSize
        {
            get
            {
                return this.titleFontSize;
            }

            set
            {
                this.titleFontSize = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Color TitleFontColor
        {
            get
            {
                return this.titleFontColor;
            }

            set
            {
                this.titleFontColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Color FontIconFontColor
        {
            get
            {
                return this.fontIconFontColor;
            }

            set
            {
                this.fontIconFontColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Typeface FontIconStyle
        {
            get
            {
                return this.fontIconStyle;
            }

            set
            {
                this.fontIconStyle = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public double FontIconFontSize
        {
            get
            {
                return this.fontIconFontSize;
            }

            set
            {
                this.fontIconFontSize = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Color SelectionColor
        {
            get
            {
                return this.selectionColor;
            }

            set
            {
                this.selectionColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }

            set
            {
                this.isVisible = value;
                // Null-conditional: an item not attached to a tab view only raises the event,
                // while an attached item is reported to its owner first.
                this.TabView?.IsVisbilityChanged(this);
                this.RaiseOnPropertyChanged();
            }
        }

        #endregion
        #region Internal Property

        /// <summary>
        /// Back-reference to the owning tab view, which is assigned from outside this class. Title
        /// and IsVisible use it to notify the owner directly, and it is null while the item is
        /// detached.
        /// </summary>
        internal SfTabView TabView { get; set; }

        /// <summary>
        /// A plain stored width with no change notification, unlike the public properties, so
        /// changing it alone tells listeners nothing.
        /// </summary>
        internal int CustomTabWidth
        {
            get
            {
                return customTabWidth;
            }

            set
            {
                customTabWidth = value;
            }
        }

        /// <summary>
        /// Although internal, it still raises PropertyChanged with the name "IsSelected", so
        /// outside listeners see selection changes.
        /// </summary>
        internal bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
                this.RaiseOnPropertyChanged();
            }
        }

        internal string AutomationId
        { 
            get 
            {
                return this.automationId;
            }
            set
            {
                this.automationId = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// An auto-property that raises no PropertyChanged when assigned.
        /// </summary>
        internal global::Android.Graphics.Bitmap BitmapFile { get; set; }

        #endregion
        #region Protected Methods

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a call from the Title setter
        /// raises the event with "Title". Subclasses can override this method to observe every
        /// change in one place.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
