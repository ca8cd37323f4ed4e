using System.Collections.Generic;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// The editor's document: owns the sections, and holds the key set (KeyIndex) and paste mode
    /// that every JSON converter and DocxExporting read.
    /// </summary>
    internal class WordDocument
    {
        /// <summary>
        /// 0 selects the full JSON form and 1 (KeyIndexes.SFDT) the optimized form. It is static,
        /// so one conversion's choice holds for the whole process until the next sets it.
        /// </summary>
        internal static int KeyIndex { get; set; }

        /// <summary>
        /// True while pasted content is converted: lists then keep their list ids as style names.
        /// </summary>
        internal static bool IsPasteSfdt { get; set; }

        internal WordDocument()
        {
            Sections = new List<WSection>();
        }

        internal List<WSection> Sections { get; set; }
    }
}
