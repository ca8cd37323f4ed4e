/*
 * Holds one defined name of a workbook or sheet names collection: its text, its value kept without
 * a leading '=', and a visibility flag. The owning collection supplies the application, the scope
 * sheet and the range parser, and deleting a name goes back through it. RefersToRange and
 * AddressLocal resolve the stored value on each read, so they follow any change to Value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// A defined name; its value is a reference such as "Sheet1!$A$1:$B$4" or a formula.
    /// </summary>
    public class NameImpl : IName
    {
        /// <summary>
        /// The owning collection; scope, index, parsing and deletion all go through it.
        /// </summary>
        private readonly WorkbookNamesCollection m_names;

        private string m_name;

        private string m_value;

        internal NameImpl(WorkbookNamesCollection names, string name)
        {
            m_names = names;
            m_name = name;
            // New names start visible.
            Visible = true;
        }

        public IApplication Application
        {
            get { return m_names.Application; }
        }

        public object Parent
        {
            get { return m_names; }
        }

        public int Index
        {
            // Looked up in the collection on each read, not stored.
            get { return m_names.IndexOf(this); }
        }

        public string Name
        {
            get { return m_name; }
            set
            {
                // Null and empty names are refused; the text is not checked in any other way here.
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("A name is needed.", "value");
                m_name = value;
            }
        }

        public string Value
        {
            get { return m_value; }
            // One leading '=' is dropped, so "=Sheet1!$A$1" is stored as "Sheet1!$A$1"; null stays
            // null.
            set { m_value = value != null && value.StartsWith("=") ? value.Substring(1) : value; }
        }

        public IRange RefersToRange
        {
            get
            {
                if (string.IsNullOrEmpty(m_value))
                    return null;
                // A name with a worksheet resolves against that sheet; a workbook name resolves
                // against the active sheet.
                return m_names.Book.ParseRange(m_value, (IWorksheet)m_names.Worksheet ?? m_names.Book.ActiveSheet);
            }
            // Stores the sheet-qualified absolute address, and a null range clears the value.
            set { m_value = value == null ? null : value.AddressGlobal; }
        }

        public string AddressLocal
        {
            get
            {
                IRange range = RefersToRange;
                return range != null ? range.AddressLocal : null;
            }
        }

        public bool Visible { get; set; }

        /// <summary>
        /// The sheet name of a local name, or an empty text for a name of the workbook.
        /// </summary>
        public string Scope
        {
            get { return m_names.Worksheet != null ? m_names.Worksheet.Name : string.Empty; }
        }

        public IWorksheet Worksheet
        {
            get { return m_names.Worksheet; }
        }

        public void Delete()
        {
            m_names.Remove(this);
        }
    }
}
