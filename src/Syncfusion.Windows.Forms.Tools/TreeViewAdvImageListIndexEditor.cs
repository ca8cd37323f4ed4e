using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Edits an image index of a tree node in a property grid: a drop-down list of the images of one
    /// of the tree's image lists (<see cref="ImageListType"/> says which, by its property name, e.g.
    /// LeftImageList), and the image of the index drawn beside the value.
    /// </summary>
    public class TreeViewAdvImageListIndexEditor : UITypeEditor
    {
        /// <summary>
        /// The image lists of a tree whose indexes a node keeps.
        /// </summary>
        public enum ImageListType
        {
            Left,
            Right,
            State,
            NodeState
        }

        private readonly ImageListType imageListType;

        public TreeViewAdvImageListIndexEditor(ImageListType imageListType)
        {
            this.imageListType = imageListType;
        }

        /// <summary>
        /// The name of the tree's property that holds the image list.
        /// </summary>
        protected string ImageListPropertyName
        {
            get { return imageListType + "ImageList"; }
        }

        /// <summary>
        /// The image list of the tree of the node (or tree) being edited, or null.
        /// </summary>
        protected ImageList GetImageList(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null)
            {
                return null;
            }
            object instance = context.Instance;
            TreeNodeAdv node = instance as TreeNodeAdv;
            if (node != null)
            {
                instance = node.TreeView;
            }
            if (instance == null)
            {
                return null;
            }
            PropertyInfo property = instance.GetType().GetProperty(ImageListPropertyName, typeof(ImageList));
            return property == null ? null : property.GetValue(instance, null) as ImageList;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Drops a list of the list's images; the one picked gives the new index.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            ImageList images = GetImageList(context);
            if (service == null || images == null || !(value is int))
            {
                return value;
            }
            ListBox list = new ListBox();
            list.BorderStyle = BorderStyle.None;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.ItemHeight = Math.Max(images.ImageSize.Height, list.Font.Height) + 2;
            list.Items.Add(-1);
            for (int i = 0; i < images.Images.Count; i++)
            {
                list.Items.Add(i);
            }
            list.SelectedItem = (int)value;
            list.DrawItem += (sender, e) =>
            {
                if (e.Index < 0)
                {
                    return;
                }
                e.DrawBackground();
                int index = (int)list.Items[e.Index];
                if (index >= 0)
                {
                    e.Graphics.DrawImage(images.Images[index], e.Bounds.X + 1, e.Bounds.Y + 1, images.ImageSize.Width, images.ImageSize.Height);
                }
                TextRenderer.DrawText(e.Graphics, index.ToString(), e.Font, new Point(e.Bounds.X + images.ImageSize.Width + 4, e.Bounds.Y + 1), e.ForeColor);
            };
            list.Click += (sender, e) => service.CloseDropDown();
            service.DropDownControl(list);
            return list.SelectedItem is int ? list.SelectedItem : value;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Draws the image of the index.
        /// </summary>
        public override void PaintValue(PaintValueEventArgs e)
        {
            ImageList images = GetImageList(e.Context);
            if (images != null && e.Value is int)
            {
                int index = (int)e.Value;
                if (index >= 0 && index < images.Images.Count)
                {
                    e.Graphics.DrawImage(images.Images[index], e.Bounds);
                }
            }
        }
    }

    /// <summary>
    /// The same editor, under the name the multi-column tree's editors derive from.
    /// </summary>
    [CLSCompliant(false)]
    public class TreeViewAdvImageListIndexUITypeEditor : TreeViewAdvImageListIndexEditor
    {
        public TreeViewAdvImageListIndexUITypeEditor(ImageListType imageListType)
            : base(imageListType)
        {
        }
    }
}
