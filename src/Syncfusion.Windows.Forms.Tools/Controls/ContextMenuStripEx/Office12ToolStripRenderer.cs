// Stand-in for the Office 2007 tool strip renderer and its colour table, which are not among
// the parts: the professional renderer of Windows Forms over the given colour table, with the
// members the Office 2016 menu renderers build on.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The tool strip renderer the Office 2016 menu renderers derive from: it paints whatever they
    /// leave to it in the professional look of its colour table.
    /// </summary>
    public class Office12ToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// What a renderer paints: tool strips and menus (Normal) or the ribbon's panels.
        /// </summary>
        public enum ERENDERTYPE
        {
            Normal,
            Ribbon
        }

        private readonly ERENDERTYPE renderType;
        private Pen menuStripBorder;
        private Image checkButton;

        public Office12ToolStripRenderer()
            : this(new Office12ColorTable(), ERENDERTYPE.Normal)
        {
        }

        public Office12ToolStripRenderer(ProfessionalColorTable colorTable, ERENDERTYPE renderType)
            : base(colorTable)
        {
            this.renderType = renderType;
        }

        /// <summary>
        /// The pen of the line under a menu strip.
        /// </summary>
        protected Pen MenuStripBorder
        {
            get
            {
                if (menuStripBorder == null)
                {
                    menuStripBorder = new Pen(ColorTable.MenuBorder);
                }
                return menuStripBorder;
            }
        }

        /// <summary>
        /// The check mark of a checked menu item: a 16-pixel image with a dark tick.
        /// </summary>
        protected Image CheckButton
        {
            get
            {
                if (checkButton == null)
                {
                    Bitmap bitmap = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    using (Pen pen = new Pen(Color.FromArgb(68, 68, 68), 2f))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawLines(pen, new[] { new Point(3, 8), new Point(6, 11), new Point(12, 4) });
                    }
                    checkButton = bitmap;
                }
                return checkButton;
            }
        }

        internal ERENDERTYPE RenderType
        {
            get { return renderType; }
        }

        /// <summary>
        /// The area a checked item's check mark stands on: its image area.
        /// </summary>
        internal virtual Rectangle GetCheckRect(ToolStripItemImageRenderEventArgs e)
        {
            return e.ImageRectangle;
        }
    }

    /// <summary>
    /// The colour table of <see cref="Office12ToolStripRenderer"/>: the professional colours,
    /// which a custom table overrides.
    /// </summary>
    public class Office12ColorTable : ProfessionalColorTable
    {
    }

    /// <summary>
    /// Whether the application draws its controls with visual styles.
    /// </summary>
    internal static class SystemInfo
    {
        internal static bool IsVisualStyleEnabled
        {
            get { return Application.VisualStyleState != System.Windows.Forms.VisualStyles.VisualStyleState.NoneEnabled; }
        }
    }
}
