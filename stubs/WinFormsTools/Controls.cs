// Stand-ins for tools controls that the designer's server handlers edit and that the WinForms group does
// not hold: calculator, button edit, and the multi-column tree view's editor forms. Only the members the
// handlers call.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Navigation;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Where the calculator takes its culture from.
    /// </summary>
    public enum SpecialCultureValues
    {
        None,
        Default,
        UICulture,
        InstalledUICulture
    }

    public class CalculatorControl : Control
    {
        public SpecialCultureValues SpecialCultureValue { get; set; } = SpecialCultureValues.Default;

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public bool UseUserOverride { get; set; } = true;
    }

    public enum ButtonTypes
    {
        Browse,
        Calculator,
        Check,
        Currency,
        Down,
        Left,
        LeftArrow,
        Redo,
        Right,
        Undo,
        Up,
        LeftEnd,
        RightEnd
    }

    public class ButtonEdit : Control
    {
        /// <summary>
        /// The glyph bitmap of the given name. The bitmaps are not in these parts: each name gets a
        /// 16 by 16 placeholder filled with a colour of its own.
        /// </summary>
        public static Image GetImage(string name)
        {
            int hash = 17;
            foreach (char c in name)
                hash = unchecked(hash * 31 + c);
            var image = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(Color.FromArgb(255, hash & 0xFF, (hash >> 8) & 0xFF, (hash >> 16) & 0xFF));
            return image;
        }
    }

    /// <summary>
    /// One button of a button edit; its type picks the glyph.
    /// </summary>
    public class ButtonEditChildButton : Control
    {
    }

}

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// The design-time editor of a tree view's columns (the editing surface is not rebuilt).
    /// </summary>
    public class ColumnsEditorForm : Form
    {
        public ColumnsEditorForm(TreeColumnAdvCollection columns, IServiceProvider provider)
        {
            Columns = columns;
            Text = "Columns Editor";
        }

        public TreeColumnAdvCollection Columns { get; }
    }

    /// <summary>
    /// The design-time editor of a tree view's nodes (the editing surface is not rebuilt).
    /// </summary>
    public class TreeViewAdvEditorForm : Form
    {
        public TreeViewAdvEditorForm(MultiColumnTreeView treeView, IServiceProvider provider)
        {
            TreeView = treeView;
            Text = "TreeViewAdv Editor";
        }

        public MultiColumnTreeView TreeView { get; }
    }

    /// <summary>
    /// The design-time editor of a tree view's base styles (the editing surface is not rebuilt).
    /// </summary>
    public class TreeViewAdvBaseStylesEditorForm : Form
    {
        public TreeViewAdvBaseStylesEditorForm(MultiColumnTreeView treeView, IServiceProvider provider)
        {
            TreeView = treeView;
            Text = "Base Styles Editor";
        }

        public MultiColumnTreeView TreeView { get; }
    }
}
