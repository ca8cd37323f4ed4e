// Stand-ins for tools controls that the designer's server handlers edit and that the WinForms group does
// not hold: calculator, button edit, navigation view with its bars, and the multi-column tree view with
// its image lists, columns and editor forms. Only the members the handlers call.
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

    public class NavigationView : Control
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarCollection Bars { get; } = new BarCollection();

        public Bar SelectedBar { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CustomButtonCollection Buttons { get; } = new CustomButtonCollection();
    }
}

namespace Syncfusion.Windows.Forms.Tools.Navigation
{
    /// <summary>
    /// One bar of a navigation view, with its nested bars.
    /// </summary>
    public class Bar : Component
    {
        public string Text { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarCollection Bars { get; } = new BarCollection();
    }

    public class BarCollection : CollectionBase
    {
        public Bar this[int index] => (Bar)List[index];

        public int Add(Bar bar) => List.Add(bar);
    }

    public class CustomButton : Control
    {
    }

    public class CustomButtonCollection : CollectionBase
    {
        public CustomButton this[int index] => (CustomButton)List[index];
    }
}

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    public class MultiColumnTreeView : Control
    {
        public ImageList StateImageList { get; set; }

        public ImageList RightImageList { get; set; }

        public ImageList LeftImageList { get; set; }

        public ImageList NodeStateImageList { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeColumnAdvCollection Columns { get; } = new TreeColumnAdvCollection();
    }

    public class TreeColumnAdv : Component
    {
        public string Text { get; set; }
    }

    public class TreeColumnAdvCollection : CollectionBase
    {
        public TreeColumnAdv this[int index] => (TreeColumnAdv)List[index];

        public int Add(TreeColumnAdv column) => List.Add(column);
    }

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
