using Android.Graphics;
using Android.Content;
using Android.Runtime;
using System.ComponentModel;
using Java.Lang;
using APath = System.IO.Path;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// Represents customization options for the selection indicator in the SfTabView control.
    /// </summary>
    public class SelectionIndicatorSettings : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Defaults: a bottom indicator in blue, 2 units thick, animated over 200.
        /// </summary>
        SelectionIndicatorPosition position = SelectionIndicatorPosition.Bottom;
        Color color = Color.ParseColor("#007CEE");
        double strokeThickness = 2;
        int animationDuration = 200;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionIndicatorSettings"/> class.
        /// </summary>
        public SelectionIndicatorSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionIndicatorSettings"/> class.
        /// </summary>
        /// <param name="context">The current application context.</param>
        public SelectionIndicatorSettings(Context context)
        {
        }

        #endregion
        #region Event

        /// <summary>
        /// Occurs when the value of a property is changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating the position of the selection.
        /// </summary>
        /// <value>
        /// A <see cref="SelectionIndicatorPosition"/> enumeration representing the position of the selection.
        /// </value>
        public SelectionIndicatorPosition Position
        {
            get => this.position;
            set
            {
                this.position = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the color of the selection indicator.
        /// </summary>
        /// <value>
        /// The <see cref="Color"/> of the selection indicator.
        /// </value>
        public Color Color
        {
            get => this.color;
            set
            {
                this.color = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of the selection indicator.
        /// </summary>
        /// <value>
        /// The stroke thickness of the selection indicator.
        /// </value>
        public double StrokeThickness
        {
            get => this.strokeThickness;
            set
            {
                // Given in density-independent units. SelectionStrip converts it to pixels when
                // drawing, so 2 on a density-3 screen is about 6 px.
                this.strokeThickness = value;
                this.RaiseOnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the animation duration of the selection indicator.
        /// </summary>
        /// <value>
        /// The animation duration of the selection indicator.
        /// </value>
        public int AnimationDuration
        {
            get => this.animationDuration;
            set
            {
                // Unlike the other setters, this one raises PropertyChanged only on a real change.
                if (this.animationDuration != value)
                {
                    this.animationDuration = value;
                    this.RaiseOnPropertyChanged();
                }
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
