/*
 * Bundles the values one animation step needs in a read-only object: a list of visual parts,
 * date-time format info, an upper/lowercase flag and a data state. All four are set once in the
 * constructor and exposed through plain getters with no checks, so null arguments pass through as
 * they are.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace Syncfusion.Windows.Shared
{
    /// <summary>
    /// CurrentInfoForAnimation class
    /// </summary>
    public class CurrentInfoForAnimation
    {
        /// <summary>
        /// Holds the caller's own list rather than a copy, so later changes the caller makes show
        /// through IndexList; readonly only stops this field from being reassigned.
        /// </summary>
        private readonly List<VisualPart> m_IndexList;
        private readonly DateTimeFormatInfo m_DateTimeFormatInfo ;
        private readonly bool m_Upper ;
        private readonly DataState m_DataType;

        /// <summary>
        /// for package
        /// </summary>
        public CurrentInfoForAnimation(List<VisualPart> inputList, DateTimeFormatInfo inputDateTimeFormatInfo, bool inputUpper, DataState dataType)
        {
            m_IndexList = inputList;
            m_DateTimeFormatInfo = inputDateTimeFormatInfo;
            m_Upper = inputUpper;
            m_DataType = dataType;
        }
        /// <summary>
        /// for package
        /// </summary>
        public List<VisualPart> IndexList
        {
            get
            {                
                return m_IndexList;
            }
        }
        /// <summary>
        /// DateTimeFormatInfo
        /// </summary>
        public DateTimeFormatInfo DateTimeFormatInfo
        {
            get
            {
                return m_DateTimeFormatInfo;

            }
        }

        /// <summary>
        /// true if upper case or false if lowercase
        /// </summary>
        public bool Upper
        {
            get
            {
                return m_Upper;
            }
        }
        /// <summary>
        /// DataType
        /// </summary>
        public DataState DataType
        {
            get
            {
                return m_DataType;
            }
        }
    }
}
