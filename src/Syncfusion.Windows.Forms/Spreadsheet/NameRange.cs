using System.ComponentModel;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// A name defined in the workbook, as listed in the name box and the name manager.
    /// </summary>
    public class NameRange : INotifyPropertyChanged
    {
        private string name;
        private string refersTo;
        private string scope;
        private bool visible = true;

        public NameRange()
        {
        }

        /// <summary>
        /// The entry of a name of the workbook.
        /// </summary>
        public NameRange(IName name)
            : this(name.Name, name.Value, name.Scope)
        {
            visible = name.Visible;
            RefersToRange = name.RefersToRange;
        }

        public NameRange(string name, string refersTo, string scope)
        {
            this.name = name;
            this.refersTo = refersTo;
            this.scope = string.IsNullOrEmpty(scope) ? "Workbook" : scope;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }

        /// <summary>
        /// Gets or sets the reference the name stands for, such as "Sheet1!$A$1:$B$4".
        /// </summary>
        public string RefersTo
        {
            get { return refersTo; }
            set { refersTo = value; OnPropertyChanged("RefersTo"); }
        }

        /// <summary>
        /// Gets or sets where the name is known: "Workbook" or the name of a sheet.
        /// </summary>
        public string Scope
        {
            get { return scope; }
            set { scope = value; OnPropertyChanged("Scope"); }
        }

        /// <summary>
        /// Gets or sets whether the name is shown (hidden names are not listed in the name box).
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnPropertyChanged("Visible"); }
        }

        /// <summary>
        /// Gets or sets the cells the name refers to (null when it refers to no cells).
        /// </summary>
        public IRange RefersToRange { get; set; }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return name;
        }
    }
}
