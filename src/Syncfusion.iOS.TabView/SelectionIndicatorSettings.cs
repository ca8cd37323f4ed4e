/*
 * Stores where the selection indicator sits, its colour and its thickness, and raises
 * PropertyChanged with the property name on every assignment. UpdateFormsSettings subscribes to a
 * forms settings object and copies its values. After that, each forms change runs
 * SetEquivalentProperties again, which copies all three values and raises one notification per
 * property it assigns.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Syncfusion.XForms.iOS.TabView;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// How the selection indicator looks: where it sits on the selected header, its colour and thickness. Kept in
    /// step with a forms settings object through UpdateFormsSettings.
    /// </summary>
    public class SelectionIndicatorSettings : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Defaults: a blue indicator 2 points thick along the bottom of the header.
        /// </summary>
        SelectionIndicatorPosition position = SelectionIndicatorPosition.Bottom;
        /// <summary>
        /// Dividing by 255f turns 0–255 channel values into the 0–1 fractions FromRGB takes here.
        /// </summary>
        UIColor color = UIColor.FromRGB(0f, 124 / 255f, 238 / 255f);
        double strokeThickness = 2;

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        public SelectionIndicatorPosition Position
        {
            get { return this.position; }
            // None of the setters compares with the old value, so assigning the same value still
            // raises PropertyChanged.
            set
            {
                this.position = value;
                this.RaiseOnPropertyChanged("Position");
            }
        }

        public UIColor Color
        {
            get { return this.color; }
            set
            {
                this.color = value;
                this.RaiseOnPropertyChanged("Color");
            }
        }

        public double StrokeThickness
        {
            get { return this.strokeThickness; }
            set
            {
                this.strokeThickness = value;
                this.RaiseOnPropertyChanged("StrokeThickness");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null is ignored. The remove-then-add pair keeps a single subscription, and values are copied at once.
        /// </summary>
        internal void UpdateFormsSettings(Syncfusion.XForms.TabView.SelectionIndicatorSettings formsSettings)
        {
            if (formsSettings != null)
            {
                formsSettings.PropertyChanged -= this.FormsSettingsOnPropertyChanged;
                formsSettings.PropertyChanged += this.FormsSettingsOnPropertyChanged;
                this.SetEquivalentProperties(formsSettings);
            }
        }

        private void FormsSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A sender that is not a forms SelectionIndicatorSettings is ignored, and nothing is
            // copied.
            var settings = sender as Syncfusion.XForms.TabView.SelectionIndicatorSettings;
            if (settings != null)
            {
                this.SetEquivalentProperties(settings);
            }
        }

        private void SetEquivalentProperties(Syncfusion.XForms.TabView.SelectionIndicatorSettings formsSettings)
        {
            // A forms position that matches none of the three cases leaves Position as it was.
            switch (formsSettings.Position)
            {
                case Syncfusion.XForms.TabView.SelectionIndicatorPosition.Top:
                    this.Position = SelectionIndicatorPosition.Top;
                    break;
                case Syncfusion.XForms.TabView.SelectionIndicatorPosition.Bottom:
                    this.Position = SelectionIndicatorPosition.Bottom;
                    break;
                case Syncfusion.XForms.TabView.SelectionIndicatorPosition.Fill:
                    this.Position = SelectionIndicatorPosition.Fill;
                    break;
            }

            // Colour and thickness are copied every time, so each sync raises Color and
            // StrokeThickness even when only Position changed on the forms side.
            this.Color = FormsHelper.ConvertToNativeColor(formsSettings.Color);
            this.StrokeThickness = formsSettings.StrokeThickness;
        }

        /// <summary>
        /// The setters pass their names explicitly, so the CallerMemberName default matters only
        /// for callers that omit the name.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
