using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Syncfusion.XlsIO.Implementation.Collections;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO.Implementation.Shapes
{
    /// <summary>
    /// A shape of a sheet: its place (top-left cell and offset, in pixels), size, fill, line
    /// and an optional hyperlink.
    /// </summary>
#if UWP
    public class ShapeImpl : CommonObject, IShape
#else
    public class ShapeImpl : IShape, IDisposable
#endif
    {
        private static int s_nextId = 1;

        private WorksheetBaseImpl m_sheet;

        private string m_name;

        private int m_left;

        private int m_top;

        internal ShapeImpl(WorksheetBaseImpl sheet, ExcelShapeType type)
        {
            m_sheet = sheet;
            ShapeType = type;
            ShapeId = s_nextId++;
            Width = 64;
            Height = 20;
            IsShapeVisible = true;
            IsMoveWithCell = true;
            Fill = new ShapeFillImpl();
            Line = new ShapeLineFormatImpl();
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        public IWorkbook Workbook
        {
            get { return m_sheet.Workbook; }
        }

        internal WorksheetBaseImpl Worksheet
        {
            get { return m_sheet; }
        }

        public int Id
        {
            get { return ShapeId; }
        }

        public int ShapeId { get; internal set; }

        public string Name
        {
            get { return m_name ?? ShapeType + " " + ShapeId; }
            set { m_name = value; }
        }

        public string AlternativeText { get; set; }

        public ExcelShapeType ShapeType { get; internal set; }

        public int Height { get; set; }

        public int Width { get; set; }

        /// <summary>
        /// The distance in pixels from the top of the sheet.
        /// </summary>
        public int Top
        {
            get { return m_top; }
            set { m_top = Math.Max(0, value); }
        }

        public int Left
        {
            get { return m_left; }
            set { m_left = Math.Max(0, value); }
        }

        /// <summary>
        /// The row of the top edge (one-based).
        /// </summary>
        public int TopRow
        {
            get { return RowAt(m_top); }
            set { m_top = RowTop(value); }
        }

        public int LeftColumn
        {
            get { return ColumnAt(m_left); }
            set { m_left = ColumnLeft(value); }
        }

        public int BottomRow
        {
            get { return RowAt(m_top + Height); }
            set { Height = Math.Max(0, RowTop(value + 1) - m_top); }
        }

        public int RightColumn
        {
            get { return ColumnAt(m_left + Width); }
            set { Width = Math.Max(0, ColumnLeft(value + 1) - m_left); }
        }

        private WorksheetImpl Sheet
        {
            get { return m_sheet as WorksheetImpl; }
        }

        private int RowAt(int pixels)
        {
            WorksheetImpl sheet = Sheet;
            if (sheet == null)
                return 1;
            int row = 1, y = 0;
            while (row < WorksheetImpl.MaxRowCount)
            {
                int height = sheet.GetRowHeightInPixels(row);
                if (y + height > pixels)
                    break;
                y += height;
                row++;
            }
            return row;
        }

        private int RowTop(int row)
        {
            WorksheetImpl sheet = Sheet;
            int y = 0;
            for (int r = 1; r < row && sheet != null; r++)
                y += sheet.GetRowHeightInPixels(r);
            return y;
        }

        private int ColumnAt(int pixels)
        {
            WorksheetImpl sheet = Sheet;
            if (sheet == null)
                return 1;
            int column = 1, x = 0;
            while (column < WorksheetImpl.MaxColumnCount)
            {
                int width = sheet.GetColumnWidthInPixels(column);
                if (x + width > pixels)
                    break;
                x += width;
                column++;
            }
            return column;
        }

        private int ColumnLeft(int column)
        {
            WorksheetImpl sheet = Sheet;
            int x = 0;
            for (int c = 1; c < column && sheet != null; c++)
                x += sheet.GetColumnWidthInPixels(c);
            return x;
        }

        public bool IsShapeVisible { get; set; }

        public bool IsMoveWithCell { get; set; }

        public bool IsSizeWithCell { get; set; }

        public int ShapeRotation { get; set; }

        public ShapeFillImpl Fill { get; private set; }

        public ShapeLineFormatImpl Line { get; private set; }

        public bool HasFill
        {
            get { return Fill.Visible; }
        }

        public bool HasLineFormat
        {
            get { return Line.Visible; }
        }

        public IHyperLink Hyperlink { get; internal set; }

        public bool IsHyperlink
        {
            get { return Hyperlink != null; }
        }

        public bool IsSlicer { get; set; }

        internal object VmlShape { get; set; }

        public void Remove()
        {
            if (m_sheet != null)
                m_sheet.InnerShapes.Remove(this);
        }

        public void Select()
        {
        }

#if UWP
        public override void Dispose()
#else
        public virtual void Dispose()
#endif
        {
            m_sheet = null;
        }
    }

    /// <summary>
    /// The fill of a shape.
    /// </summary>
    public class ShapeFillImpl
    {
        internal ShapeFillImpl()
        {
            ForeColor = ColorExtension.FromArgb(ColorExtension.White);
            BackColor = ColorExtension.FromArgb(ColorExtension.White);
            Visible = true;
        }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public double Transparency { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>
    /// The outline of a shape; the weight is in points.
    /// </summary>
    public class ShapeLineFormatImpl
    {
        internal ShapeLineFormatImpl()
        {
            ForeColor = ColorExtension.FromArgb(ColorExtension.Black);
            Weight = 0.75;
            Visible = true;
        }

        public Color ForeColor { get; set; }

        public double Weight { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>
    /// A picture; the image is kept as the bytes of its file.
    /// </summary>
    public class BitmapShapeImpl : ShapeImpl, IPictureShape
    {
        private byte[] m_imageData;

#if !UWP
        private System.Drawing.Image m_picture;
#endif

        internal BitmapShapeImpl(WorksheetBaseImpl sheet, byte[] imageData)
            : base(sheet, ExcelShapeType.Picture)
        {
            m_imageData = imageData;
        }

        public byte[] ImageData
        {
            get { return m_imageData; }
        }

        public string FileName { get; set; }

        internal string ContentType { get; set; }

#if !UWP
        /// <summary>
        /// The image, read from the picture's bytes when first asked for.
        /// </summary>
        public System.Drawing.Image Picture
        {
            get
            {
                if (m_picture == null && m_imageData != null)
                    m_picture = System.Drawing.Image.FromStream(new MemoryStream(m_imageData));
                return m_picture;
            }
        }
#else
        /// <summary>
        /// The image of the picture (its file's bytes).
        /// </summary>
        public Image Picture
        {
            get { return m_imageData != null ? new Image(m_imageData) : null; }
        }
#endif

        public void Remove(bool removeImage)
        {
            Remove();
            if (removeImage)
                m_imageData = null;
        }
    }

    /// <summary>
    /// A text box with rich text.
    /// </summary>
    public class TextBoxShapeImpl : ShapeImpl, ITextBoxShape
    {
        private RichTextString m_richText;

        internal TextBoxShapeImpl(WorksheetBaseImpl sheet)
            : this(sheet, ExcelShapeType.TextBox)
        {
        }

        internal TextBoxShapeImpl(WorksheetBaseImpl sheet, ExcelShapeType type)
            : base(sheet, type)
        {
            m_richText = new RichTextString(sheet.ParentWorkbook);
        }

        public string Text
        {
            get { return m_richText.Text; }
            set { m_richText.Text = value; }
        }

        public IRichTextString RichText
        {
            get { return m_richText; }
        }

        public ExcelCommentHAlign HAlignment { get; set; }

        public ExcelCommentVAlign VAlignment { get; set; }

        internal int SlicerID { get; set; }
    }

    /// <summary>
    /// A comment (note) of a cell.
    /// </summary>
    public class CommentShapeImpl : TextBoxShapeImpl, ICommentShape
    {
        internal CommentShapeImpl(WorksheetImpl sheet, int row, int column)
            : base(sheet, ExcelShapeType.Comment)
        {
            Row = row;
            Column = column;
            Width = 144;
            Height = 79;
            IsShapeVisible = false;
        }

        public string Author { get; set; }

        public bool AutoSize { get; set; }

        public int Row { get; internal set; }

        public int Column { get; internal set; }

        public new void Remove()
        {
            WorksheetImpl sheet = Worksheet as WorksheetImpl;
            if (sheet != null)
                ((CommentsCollection)sheet.Comments).Remove(this);
        }

        void IShape.Remove()
        {
            Remove();
        }
    }

    /// <summary>
    /// A check box, optionally linked to a cell that holds its state.
    /// </summary>
    public class CheckBoxShapeImpl : ShapeImpl, ICheckBoxShape
    {
        internal CheckBoxShapeImpl(WorksheetBaseImpl sheet)
            : base(sheet, ExcelShapeType.CheckBox)
        {
        }

        public string Text { get; set; }

        public ExcelCheckState CheckState { get; set; }

        public IRange LinkedCell { get; set; }
    }

    /// <summary>
    /// A chart placed on a sheet.
    /// </summary>
    public class ChartShapeImpl : ShapeImpl, IChartShape
    {
        internal ChartShapeImpl(WorksheetBaseImpl sheet)
            : base(sheet, ExcelShapeType.Chart)
        {
            Width = 480;
            Height = 288;
        }

        public ExcelChartType ChartType { get; set; }

        public IRange DataRange { get; set; }

        double IChart.Height
        {
            get { return Height; }
            set { Height = (int)value; }
        }

        double IChart.Width
        {
            get { return Width; }
            set { Width = (int)value; }
        }

        double IChart.Top
        {
            get { return Top; }
            set { Top = (int)value; }
        }

        double IChart.Left
        {
            get { return Left; }
            set { Left = (int)value; }
        }
    }
}
