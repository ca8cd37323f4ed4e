/*
 * Holds appearance settings for treemap content: text color, text size, background color, typeface
 * and margin. Each setter stores the value and then raises PropertyChanged with that property's
 * name, even when the new value equals the old one, so listeners can re-read the settings and
 * redraw.
 */
using Android.Graphics;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Com.Syncfusion.Treemap
{
  public  class Style:INotifyPropertyChanged
    {

        public Style()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        int textColor = Color.White;

        public int TextColor
        {
            get
            {
                return textColor;

            }
            set
            {
                textColor = value;
                OnPropertyChanged("TextColor");
            }
        }

        double textSize = 12;

        public double TextSize
        {
            get
            {
                return textSize;

            }
            set
            {
                textSize = value;
                OnPropertyChanged("TextSize");
            }
        }


        int backgroundColor = Color.Transparent;

        public int BackgroundColor
        {
            get
            {
                return backgroundColor;

            }
            set
            {
                backgroundColor = value;
                OnPropertyChanged("BackgroundColor");
            }
        }


        Android.Graphics.Typeface textStyle = Android.Graphics.Typeface.Create("Helvetica", Android.Graphics.TypefaceStyle.Normal);

        public Android.Graphics.Typeface TextStyle
        {
            get
            {
                return textStyle;

            }
            set
            {
                textStyle = value;
                OnPropertyChanged("TextStyle");
            }
        }

        /// <summary>
        /// Created by a field initializer, so each Style gets its own Margin object rather than
        /// sharing one.
        /// </summary>
        Margin margin = new Margin(10, 5);
        public Margin Margin
        {
            get { return margin; }
            set
            {
                margin = value;
                OnPropertyChanged("Margin");
            }
        }

        /// <summary>
        /// The setters pass explicit names, so CallerMemberName only matters for calls that omit
        /// the argument; with no subscribers the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
