namespace Syncfusion.XlsIO.Implementation.PivotAnalysis
{
    #region Using namespaces

    using System;
    using System.ComponentModel;

    #endregion

    /// <summary>
    /// Represents a field of the pivot engine.	
    /// </summary>
    public partial class PivotItem : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating whether subtotal will be shown for the field.
        /// </summary>
        /// <value>
        /// <b>true</b> if subtotal will be shown for the field; otherwise, <b>false</b>.
        /// </value>
        public bool ShowSubTotal
        {
            get
            {
                return this.showSubTotal;
            }
        }

        /// <summary>
        /// Gets the field header.
        /// </summary>
        /// <value>
        /// Field header by <see cref="T:System.String"/>
        /// </value>
        public string FieldHeader
        {
            get
            {
                // Returns the custom header as stored; the constructor never assigns it, so it
                // stays null until something else sets it.
                return this.customHeader;
            }
        }

        /// <summary>
        /// Gets the total header.
        /// </summary>
        ///  <value>
        /// Total header by <see cref="T:System.String"/>
        /// </value>
        public string TotalHeader
        {
            get
            {
                // The constructor does not set the total caption either, so this is null on a
                // freshly built field.
                return this.totalHeader;
            }
        }

        /// <summary>
        /// Gets the custom number format for the field. 
        /// </summary>
        /// <value>
        /// <see href="https://msdn.microsoft.com/en-us/library/ms264144(v=vs.90).aspx"> Standart number format</see> or 
        /// <see href="https://msdn.microsoft.com/en-us/library/0c899ak8.aspx"> Custom number format</see> which is succesuflly converted into the number format string by <see href="https://msdn.microsoft.com/en-us/library/8kb3ddd4(v=vs.110).aspx">TryParse</see> method
        /// </value>
        public string Format
        {
            get
            {
                // The format string is returned unchanged and is not checked when read.
                return this.format;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PivotItem"/> class.
        /// </summary>
        public PivotItem()
        {
            // Sorting, filtering, subtotals and run-time grouping all start enabled, so a field
            // built with the default constructor takes part in every pivot operation until one of
            // these flags is cleared.
            this.allowSort = true;
            // ShowSubTotal has no setter here, so this assignment is where its default of true
            // comes from.
            this.showSubTotal = true;
            this.allowFilter = true;
            this.allowRunTimeGroupByField = true;
        }

        #endregion
    }

}
