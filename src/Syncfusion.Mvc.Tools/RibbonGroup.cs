namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Class for Ribbon Tab Group
    /// </summary>
    public class RibbonGroup
    {
        #region Private Members

        private string text;

        /// <summary>
        /// Defaults to false, so no expander shows unless it is set.
        /// </summary>
        private bool showExpander;

        /// <summary>
        /// Created with the group, so GroupDivision starts empty rather than null.
        /// RibbonGroupDivisionBuilder.Add appends to it.
        /// </summary>
        private RibbonGroupDivisionCollection m_groupDivision = new RibbonGroupDivisionCollection();
        #endregion
        #region Public Properties
        public RibbonGroup()
        {
        }

        /// <summary>
        /// Gets or sets the Text for RibbonGroup to display as a Title
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        /// <summary>
        /// Gets or sets the value used to display Expander in a RibbonGroup
        /// </summary>
        public bool ShowExpander
        {
            get
            {
                return showExpander;
            }
            set
            {
                showExpander = value;
            }
        }

        #endregion
        #region GroupDivisions
        public RibbonGroupDivisionCollection GroupDivision
        {
            get
            {
                return m_groupDivision;
            }
            set
            {
                m_groupDivision = value;
            }
        }
        #endregion
    }
}
