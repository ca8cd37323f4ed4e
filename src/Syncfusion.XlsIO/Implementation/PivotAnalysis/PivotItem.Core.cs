namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// The source field a pivot field reads and how its items are ordered.
    /// </summary>
    public partial class PivotItem
    {
        private bool allowSort;
        private bool allowFilter;
        private bool allowRunTimeGroupByField;
        private bool showSubTotal;
        private string customHeader;
        private string totalHeader;
        private string format;
        private string fieldMappingName;
        private IComparer comparer;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the name of the source field (a property of the items, or a dotted path such as
        /// "Address.City").
        /// </summary>
        public string FieldMappingName
        {
            get
            {
                return this.fieldMappingName;
            }

            set
            {
                if (this.fieldMappingName != value)
                {
                    this.fieldMappingName = value;
                    this.OnPropertyChanged("FieldMappingName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the comparer that orders the items of the field; when not set, the engine chooses
        /// one from the field's type.
        /// </summary>
        public IComparer Comparer
        {
            get
            {
                return this.comparer;
            }

            set
            {
                if (this.comparer != value)
                {
                    this.comparer = value;
                    this.OnPropertyChanged("Comparer");
                }
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
