using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.XlsIO.Implementation.ScenarioManager
{
    /// <summary>
    /// Provied the class for work with separate Scenario.
    /// </summary>
    class Scenario : IScenario
    {
        #region Fields
        IRange m_changingCells;

        Scenarios m_parent;

        List<object> m_values;

        string m_comment;

        bool m_locked;

        int m_index;

        bool m_hidden;

        string m_names;

        #endregion

        #region Internal - Properties

        /// <summary>
        /// Access to the parent Scenarios collection.
        /// </summary>
        internal Scenarios Parent
        {
            // Owning collection; Hidden, Locked, Name, Index and Show all go through it and fail
            // once Dispose has cleared it.
            get { return m_parent; }
            set { m_parent = value; }
        }

        #endregion

        #region IScenario Members

        /// <summary>
        /// Access to the ChangingCells property.
        /// This range becomes part of the scenario. 
        /// </summary>
        public IRange ChangingCells
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_changingCells; }
            internal set { m_changingCells = value; }
        }

        /// <summary>
        /// Access to the NUmber of characters in the comment.
        /// Maximum 255.
        /// </summary>
        public string Comment
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_comment; }
            set { m_comment = value; }
        }

        /// <summary>
        /// Access to the Hidden property.
        /// True if Scenario is hidden.
        /// </summary>
        public bool Hidden
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_hidden; }
            set 
            {
                m_hidden = value;
                // Every setter appends a "Modified by" line, even when the value is unchanged, so
                // the comment grows with each assignment.
                WorkbookImpl workbook = Parent.Worksheet.ParentWorkbook;
                if (workbook != null)
                {
                    IBuiltInDocumentProperties builtin = workbook.BuiltInDocumentProperties;
                    m_comment = m_comment + "\nModified by " + builtin.Author + " on " + builtin.CreationDate.ToString("d");
                }
            }
        }

        /// <summary>
        /// Access to the Index property.
        /// The position of the scenario in the list on the Scenario Manager dialog box. 
        /// </summary>
        public int Index
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return Parent.InnerList.IndexOf(this); }
        }

        /// <summary>
        /// Access to the Locked property.
        /// True if scenario being edited can't be changed. 
        /// </summary>
        public bool Locked
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_locked; }
            set 
            {
                m_locked = value;
                WorkbookImpl workbook = Parent.Worksheet.ParentWorkbook;
                if (workbook != null)
                {
                    IBuiltInDocumentProperties builtin = workbook.BuiltInDocumentProperties;
                    m_comment = m_comment + "\nModified by " + builtin.Author + " on " + builtin.CreationDate.ToString("d");
                }
            }
        }

        /// <summary>
        /// Access to the Name property.
        /// name of the Scenario object.
        /// </summary>
        public string Name
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_names; }
            set 
            {
                // Setting the name does not check for uniqueness the way Add does.
                m_names = value;
                WorkbookImpl workbook = Parent.Worksheet.ParentWorkbook;
                if (workbook != null)
                {
                    IBuiltInDocumentProperties builtin = workbook.BuiltInDocumentProperties;
                    // Uses the workbook author and creation date, so every such line shows the
                    // same date.
                    m_comment = m_comment + "\nModified by " + builtin.Author + " on " + builtin.CreationDate.ToString("d");
                }
            }
        }

        /// <summary>
        /// Access to the Values property.
        /// Value for scenario.
        /// </summary>
        public List<object> Values
        {
            get { return m_values; }
            internal set { m_values = value; }
        }

        #endregion

        #region Internal - Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="scenarios">Scenarios parent.</param>
        internal Scenario(Scenarios scenarios)
        {
            m_parent = scenarios;
        }

        internal Scenario(Scenarios scenarios, string name, IRange changingCell,List<object> value, string comment, bool locked, bool hidden)
        {
            m_parent = scenarios;
            m_names = name;
            m_changingCells = changingCell;
            m_values = value;
            m_comment = comment;
            m_locked = locked;
            m_hidden = hidden;
        }

        #endregion

        #region IScenario Methods

        /// <summary>
        /// Update/Change the specified scenario.
        /// </summary>
        /// <param name="changingCells">The new cell range(s) that specify input values for the 
        /// specific scenario.</param>
        /// <param name="values">The new input values for the specific sceanrio.</param>
        /// <returns>Returns a reference to the modified scenario.</returns>
        public IScenario ModifyScenario(IRange changingCells, List<object> values)
        {
            // Replaces both ranges as given; the counts are not compared, and extra cells or
            // values are skipped when applied.
            this.ChangingCells = changingCells;
            this.Values = values;
            Scenario scenario = this;
            return scenario;
        }

        /// <summary>
        /// Deletes the scenario.
        /// </summary>
        public void Delete()
        {
            if (Parent != null)
            {
                // Removes this scenario from its parent; Parent itself is kept.
                Parent.Remove(this);
            }
        }

        /// <summary>
        /// Displays the values of the changing cells of this scenario on the worksheet.
        /// </summary>
        /// <example> 
        ///     The following example activates the Sheet1 worksheet and displays the current scenario 
        /// values in the changing cells. 
        ///     [Visual Basic]
        ///     'The example assumes that a workbook contains three Scenario objects named Best Case,
        ///     'Worst Case, and Average.
        ///     colSp3 = ActiveWorkbook.Worksheets("Sheet1")
        ///     colSp3.Select 
        ///     colSp3.Scenarios("Best Case").[Show]
        ///     </example>
        public void Show()
        {
            // Does nothing if the scenario has no parent, changing cells or values.
            if (Parent != null && ChangingCells != null && Values != null)
            {
                // Writes go to the collection's parent object, taken as the worksheet.
                IWorksheet sheet =(WorksheetImpl) m_parent.Parent;
                
                int i = 0;
                foreach (IRange range in ChangingCells.Cells)
                {
                    // Cells with no matching value keep their current content; i still advances,
                    // so cell and value positions stay paired.
                    if (i < Values.Count)
                    {
                        // Set through Value2 as text from ToString.
                        sheet.Range[range.AddressLocal].Value2 = Values[i].ToString();
                    }
                    i++;
                }

                // Records this scenario so CreateSummary fills Current Values from it.
                Parent.LastChangingScenario = this.Name;
                Parent.LastChangingIndexValues = Parent.IndexOf(this);
                Parent.ShowValue = true;
            }
        }

        #endregion

        #region Cloneable Members

        internal Scenario Clone(Scenarios scenarios)
        {
            // Shallow copy: the changing-cell range and the Values list are shared with the
            // original until replaced.
            Scenario result = (Scenario)this.MemberwiseClone();
            result.Parent = scenarios;
            return result;
        }

        #endregion

        #region Implementation
        internal void Dispose()
        {
            // Clears only the parent link; the range and values stay referenced.
            Parent = null;
        }
        #endregion
    }
}
