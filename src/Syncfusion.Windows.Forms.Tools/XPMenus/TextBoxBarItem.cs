using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// Tells which text box edits a text box item: the box shown over the item while it is edited,
    /// or null once the edit ended.
    /// </summary>
    public class TextBoxItemBoundEventArgs : EventArgs
    {
        private readonly TextBox textBox;

        public TextBoxItemBoundEventArgs(TextBox textBox)
        {
            this.textBox = textBox;
        }

        /// <summary>
        /// The text box that edits the item, or null.
        /// </summary>
        public TextBox TextBox
        {
            get { return textBox; }
        }
    }

    public delegate void TextBoxItemBoundEventHandler(object sender, TextBoxItemBoundEventArgs args);

    /// <summary>
    /// The item of a bar was painted: the graphics it was painted with and the bounds of its box.
    /// </summary>
    public class PopupItemPaintEventArgs : EventArgs
    {
        private readonly Graphics graphics;
        private readonly Rectangle bounds;
        private readonly Font font;

        public PopupItemPaintEventArgs(Graphics graphics, Rectangle bounds, Font font)
        {
            this.graphics = graphics;
            this.bounds = bounds;
            this.font = font;
        }

        public Graphics Graphics
        {
            get { return graphics; }
        }

        /// <summary>
        /// The box of the item (its text part).
        /// </summary>
        public Rectangle Bounds
        {
            get { return bounds; }
        }

        /// <summary>
        /// The font the item's text is written in.
        /// </summary>
        public Font Font
        {
            get { return font; }
        }
    }

    public delegate void PopupItemPaintEventHandler(object sender, PopupItemPaintEventArgs args);

    /// <summary>
    /// An item of a bar that shows a text in a box; a click on the box edits it in a text box over
    /// the item: Enter keeps the text and raises Click, leaving the box keeps it, Escape drops it.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TextBoxBarItem : BarItem
    {
        private string textBoxValue = string.Empty;
        private int minWidth = 100;

        public TextBoxBarItem()
        {
        }

        public TextBoxBarItem(string text)
            : base(text)
        {
        }

        /// <summary>
        /// Occurs when a text box starts editing the item, and with none when the edit ends.
        /// </summary>
        public event TextBoxItemBoundEventHandler TextBoxItemBound;

        /// <summary>
        /// Occurs after the item was painted while no text box edits it.
        /// </summary>
        public event PopupItemPaintEventHandler AfterPopupItemPaint;

        /// <summary>
        /// Occurs when <see cref="TextBoxValue"/> changed.
        /// </summary>
        public event EventHandler TextBoxValueChanged;

        /// <summary>
        /// The text of the box.
        /// </summary>
        [DefaultValue("")]
        public string TextBoxValue
        {
            get { return textBoxValue; }
            set
            {
                value = value ?? string.Empty;
                if (textBoxValue != value)
                {
                    textBoxValue = value;
                    OnChanged();
                    if (TextBoxValueChanged != null)
                    {
                        TextBoxValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The width of the box.
        /// </summary>
        [DefaultValue(100)]
        public int MinWidth
        {
            get { return minWidth; }
            set
            {
                minWidth = value;
                OnChanged();
            }
        }

        protected internal virtual void OnTextBoxItemBound(TextBoxItemBoundEventArgs args)
        {
            if (TextBoxItemBound != null)
            {
                TextBoxItemBound(this, args);
            }
        }

        protected internal virtual void OnAfterPopupItemPaint(PopupItemPaintEventArgs args)
        {
            if (AfterPopupItemPaint != null)
            {
                AfterPopupItemPaint(this, args);
            }
        }
    }

    /// <summary>
    /// Draws a <see cref="TextBoxBarItem"/>: its label and its box with the text, and edits the
    /// text in a text box over the box.
    /// </summary>
    public class TextBoxItemRenderer : BarItemRenderer
    {
        private TextBox editor;

        public TextBoxItemRenderer(IBarRenderer parent)
            : base(parent)
        {
        }

        private TextBoxBarItem TextBoxBarItem
        {
            get { return (TextBoxBarItem)BarItem; }
        }

        /// <summary>
        /// The text box that edits the item now, or null.
        /// </summary>
        public TextBox Editor
        {
            get { return editor; }
        }

        public override SizeF GetPreferredSize(IGraphicsProvider gp)
        {
            SizeF size = base.GetPreferredSize(gp);
            size.Width += TextBoxBarItem.MinWidth;
            return size;
        }

        /// <summary>
        /// The box of the item: the part of its bounds after its label.
        /// </summary>
        public Rectangle GetBoxBounds()
        {
            return GetBoxBounds(Rectangle.Round(Bounds), TextBoxBarItem.MinWidth);
        }

        protected override void DrawBackground(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
        {
        }

        protected override void DrawBorders(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
        {
        }

        protected override void DrawInterior(DrawToolbarItemEventArgs drawItemInfo)
        {
            Graphics g = drawItemInfo.Graphics;
            Rectangle bounds = drawItemInfo.Bounds;
            Rectangle box = GetBoxBounds();
            DrawLabel(g, bounds, box);
            g.FillRectangle(SystemBrushes.Window, box);
            using (Pen pen = new Pen(HotTrack || editor != null ? SystemColors.Highlight : SystemColors.ControlDark))
            {
                g.DrawRectangle(pen, box);
            }
            if (editor != null)
            {
                return;
            }
            Rectangle text = Rectangle.FromLTRB(box.Left + 2, box.Top, box.Right - 1, box.Bottom);
            TextRenderer.DrawText(g, TextBoxBarItem.TextBoxValue, Font, text, BarItem.Enabled ? SystemColors.WindowText : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextBoxBarItem.OnAfterPopupItemPaint(new PopupItemPaintEventArgs(g, text, Font));
        }

        /// <summary>
        /// Shows a text box with the item's text over its box, focused, and tells the item.
        /// </summary>
        public void BeginEdit()
        {
            if (editor != null)
            {
                return;
            }
            Control control = parent.GetBarControl().GetControl();
            Rectangle box = GetBoxBounds();
            box.Inflate(-1, -1);
            editor = new TextBox { BorderStyle = BorderStyle.None, Font = Font, Text = TextBoxBarItem.TextBoxValue };
            editor.Bounds = new Rectangle(box.Left + 1, box.Top + (box.Height - editor.PreferredHeight) / 2, box.Width - 1, editor.PreferredHeight);
            editor.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    EndEdit(e.KeyCode == Keys.Enter, e.KeyCode == Keys.Enter);
                }
            };
            editor.Leave += (sender, e) => EndEdit(true, false);
            control.Controls.Add(editor);
            TextBoxBarItem.OnTextBoxItemBound(new TextBoxItemBoundEventArgs(editor));
            editor.Focus();
            editor.SelectAll();
            control.Invalidate();
        }

        /// <summary>
        /// Ends the edit: the text goes to the item if kept, and the item is clicked if asked.
        /// </summary>
        public void EndEdit(bool keep, bool click)
        {
            TextBox box = editor;
            if (box == null)
            {
                return;
            }
            editor = null;
            Control control = box.Parent;
            if (keep)
            {
                TextBoxBarItem.TextBoxValue = box.Text;
            }
            TextBoxBarItem.OnTextBoxItemBound(new TextBoxItemBoundEventArgs(null));
            if (control != null)
            {
                control.Controls.Remove(box);
                control.Invalidate();
            }
            box.Dispose();
            if (click)
            {
                BarItem.PerformClick();
            }
        }
    }
}
