using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Looks a font combo box can take.
    /// </summary>
    public enum ThemedComboBoxStyles
    {
        /// <summary>The system look.</summary>
        Default,

        /// <summary>A flat look.</summary>
        Metro
    }

    /// <summary>
    /// A combo box of the font families installed on the machine, in alphabetical order; a typed
    /// name is completed from the list when <see cref="UseAutoComplete"/> is set.
    /// </summary>
    public class FontComboBox : ComboBox
    {
        private bool useAutoComplete;
        private ThemedComboBoxStyles visualStyle = ThemedComboBoxStyles.Default;

        public FontComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            FillFonts();
        }

        /// <summary>
        /// Gets or sets whether a typed name is completed from the font names.
        /// </summary>
        [DefaultValue(false)]
        public bool UseAutoComplete
        {
            get { return useAutoComplete; }
            set
            {
                useAutoComplete = value;
                AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
                AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// Gets or sets the look of the box: Metro draws it flat.
        /// </summary>
        [DefaultValue(ThemedComboBoxStyles.Default)]
        public ThemedComboBoxStyles VisualStyle
        {
            get { return visualStyle; }
            set
            {
                visualStyle = value;
                FlatStyle = value == ThemedComboBoxStyles.Metro ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Fills the list with the names of the installed font families, each name once.
        /// </summary>
        private void FillFonts()
        {
            BeginUpdate();
            Items.Clear();
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                SortedSet<string> names = new SortedSet<string>(StringComparer.CurrentCultureIgnoreCase);
                foreach (FontFamily family in fonts.Families)
                {
                    names.Add(family.Name);
                }
                foreach (string name in names)
                {
                    Items.Add(name);
                }
            }
            EndUpdate();
        }
    }
}
