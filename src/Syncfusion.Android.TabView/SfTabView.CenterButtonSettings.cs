/*
 * Holds the appearance settings of the tab view's center button: size, corner radius, border,
 * background, title and icon-font text, fonts, colors and display mode. Each setter raises
 * PropertyChanged with its property name. CenterButtonRenderer reads these values on every draw,
 * passing BorderThickness, CornerRadius and both font sizes through DensityConverter and applying
 * colors as given.
 */
using Color = Android.Graphics.Color;
using Android.Graphics;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Syncfusion.Android.TabView
{
    public class CenterButtonSettings : INotifyPropertyChanged
    {
        #region Fields

        private double width = 100;

        private double height = 100;

        private double cornerRadius;

        /// <summary>
        /// Border thickness defaults to 1 and goes through DensityConverter before SetStroke, but
        /// with the transparent default border color the stroke is invisible until BorderColor is
        /// set.
        /// </summary>
        private double borderThickness = 1;

        private Color borderColor = Color.Transparent;

        private Color pressedColor = Color.Transparent;

        /// <summary>
        /// Title and icon text start empty rather than null, so drawing an unset title or icon
        /// produces no glyphs, and DrawFont's null check doesn't return early for an unset icon.
        /// </summary>
        private string text = string.Empty;

        private string fontText = string.Empty;

        private double centerButtonFontSize = 14;

        private Color centerButtonFontColor = Color.ParseColor("#757575");

        /// <summary>
        /// Has no initializer, so DisplayMode starts at the CenterButtonDisplayMode member whose
        /// value is 0.
        /// </summary>
        private CenterButtonDisplayMode displayMode;

        /// <summary>
        /// Transparent by default; the renderer casts it to int when filling its GradientDrawable.
        /// </summary>
        private Color backgroundColor = Color.Transparent;

        private double fontIconFontSize = 24;

        private Color fontIconFontColor = Color.ParseColor("#757575");

        /// <summary>
        /// Both typefaces start null. OnDraw first sets Typeface.Default for a null title style,
        /// but DrawText and DrawFont then pass the stored values to the paint unchanged.
        /// </summary>
        private Typeface centerButtonFontStyle;

        private Typeface fontIconStyle;

        #endregion

        #region Property

        public string Title
        {
            get
            {
                return this.text;
            }

            set
            {
                // Setters never compare against the old value, so every assignment raises
                // PropertyChanged, even one that repeats the current value.
                this.text = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public double Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public CenterButtonDisplayMode DisplayMode
        {
            get
            {
                return this.displayMode;
            }

            set
            {
                this.displayMode = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public double TitleFontSize
        {
            get
            {
                return this.centerButtonFontSize;
            }

            set
            {
                this.centerButtonFontSize = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Color TitleFontColor
        {
            get
            {
                return this.centerButtonFontColor;
            }

            set
            {
                this.centerButtonFontColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public string IconFont
        {
            get
            {
                return this.fontText;
            }

            set
            {
                this.fontText = value;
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

        public Color BackgroundColor
        {
            get
            {
                return this.backgroundColor;
            }

            set
            {
                this.backgroundColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Typeface TitleFontStyle
        {
            get
            {
                return this.centerButtonFontStyle;
            }

            set
            {
                this.centerButtonFontStyle = value;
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

        public double Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public double CornerRadius
        {
            get
            {
                return this.cornerRadius;
            }

            set
            {
                this.cornerRadius = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public double BorderThickness
        {
            get
            {
                return this.borderThickness;
            }

            set
            {
                this.borderThickness = value;
                this.RaiseOnPropertyChanged();
            }
        }

        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }

            set
            {
                this.borderColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Private, so it can only be set inside this class; its setter still raises
        /// PropertyChanged with "PressedColor".
        /// </summary>
        private Color PressedColor
        {
            get
            {
                return this.pressedColor;
            }

            set
            {
                this.pressedColor = value;
                this.RaiseOnPropertyChanged();
            }
        }

        #endregion

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion 
        #region Protected Methods

        /// <summary>
        /// CallerMemberName supplies the property name, for example "BorderColor" when called from
        /// that setter. Derived classes can override this method to intercept every change.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
