/*
 * Holds a sheet's shapes in one list in drawing order and exposes typed views over them for
 * pictures, text boxes, check boxes and charts. Each view keeps no list of its own; every access
 * filters the shared list by the view's interface, leaving out comment shapes, so counts and
 * indexes always reflect the sheet's current shapes. Adding a shape through a view builds it for
 * the sheet, sets its position and size, and appends it to the shared list; removing through a
 * view removes it from that list. Pictures get their pixel size and content type from their image
 * header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The shapes of a sheet, in drawing order.
    /// </summary>
    public class ShapeCollectionBase : IEnumerable<IShape>
    {
        /// <summary>
        /// Shapes in drawing order; the views filter this list and do not copy it.
        /// </summary>
        private readonly List<ShapeImpl> m_list = new List<ShapeImpl>();

        private readonly WorksheetBaseImpl m_sheet;

        internal ShapeCollectionBase(WorksheetBaseImpl sheet)
        {
            m_sheet = sheet;
        }

        internal WorksheetBaseImpl Sheet
        {
            get { return m_sheet; }
        }

        internal List<ShapeImpl> InnerList
        {
            get { return m_list; }
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public IShape this[int index]
        {
            get { return m_list[index]; }
        }

        /// <summary>
        /// First shape with that exact name, or null.
        /// </summary>
        public IShape this[string name]
        {
            get { return m_list.Find(s => s.Name == name); }
        }

        /// <summary>
        /// Appends to the end, so a new shape is drawn last; the typed return lets callers keep the
        /// concrete type.
        /// </summary>
        internal T Add<T>(T shape) where T : ShapeImpl
        {
            m_list.Add(shape);
            return shape;
        }

        public void Remove(IShape shape)
        {
            // A shape that is not a ShapeImpl is cast to null, and nothing is removed.
            m_list.Remove(shape as ShapeImpl);
        }

        public IShape GetShapeById(int id)
        {
            return m_list.Find(s => s.ShapeId == id);
        }

        /// <summary>
        /// The OLE object shape with the given id, or null.
        /// </summary>
        public IShape GetOLEShapeById(int id)
        {
            // Both the id and the OLE object type must match; a shape with that id of another type
            // gives null.
            return m_list.Find(s => s.ShapeId == id && s.ShapeType == ExcelShapeType.OleObject);
        }

        public IEnumerator<IShape> GetEnumerator()
        {
            // Enumerates a snapshot, so shapes can be removed during a foreach.
            foreach (ShapeImpl shape in m_list.ToArray())
                yield return shape;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The shapes of a worksheet, with views of its pictures, text boxes, check boxes and charts.
    /// </summary>
    public class ShapesCollection : ShapeCollectionBase, IShapes
    {
        internal ShapesCollection(WorksheetBaseImpl sheet)
            : base(sheet)
        {
        }

        /// <summary>
        /// Each property returns a new view; views hold no state, so creating one costs nothing
        /// until it is read.
        /// </summary>
        internal ShapeView<IPictureShape> Pictures
        {
            get { return new ShapeView<IPictureShape>(this); }
        }

        internal ShapeView<ITextBoxShape> TextBoxes
        {
            get { return new ShapeView<ITextBoxShape>(this); }
        }

        internal ShapeView<ICheckBoxShape> CheckBoxes
        {
            get { return new ShapeView<ICheckBoxShape>(this); }
        }

        internal ShapeView<IChartShape> Charts
        {
            get { return new ShapeView<IChartShape>(this); }
        }
    }

    /// <summary>
    /// The shapes of one kind of a sheet; adding one adds it to the sheet's shapes.
    /// </summary>
    internal class ShapeView<T> : IPictures, ITextBoxes, ICheckBoxes, IChartShapes where T : class
    {
        private readonly ShapesCollection m_shapes;

        internal ShapeView(ShapesCollection shapes)
        {
            m_shapes = shapes;
        }

        /// <summary>
        /// Rebuilt on every call, so each Count or indexer access filters the whole list again.
        /// Comment shapes are left out even when they implement T.
        /// </summary>
        private List<T> Items
        {
            get
            {
                List<T> items = new List<T>();
                foreach (ShapeImpl shape in m_shapes.InnerList)
                    if (shape is T && !(shape is CommentShapeImpl))
                        items.Add(shape as T);
                return items;
            }
        }

        public IApplication Application
        {
            get { return m_shapes.Application; }
        }

        public object Parent
        {
            get { return m_shapes.Sheet; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        private T ByName(string name)
        {
            return Items.Find(s => ((IShape)s).Name == name);
        }

        /// <summary>
        /// Indexes count within the filtered items, not the sheet's full list. The cast throws
        /// InvalidCastException when T's items do not implement the interface in use.
        /// </summary>
        IPictureShape IPictures.this[int index] { get { return (IPictureShape)Items[index]; } }

        IPictureShape IPictures.this[string name] { get { return (IPictureShape)ByName(name); } }

        ITextBoxShape ITextBoxes.this[int index] { get { return (ITextBoxShape)Items[index]; } }

        ITextBoxShape ITextBoxes.this[string name] { get { return (ITextBoxShape)ByName(name); } }

        ICheckBoxShape ICheckBoxes.this[int index] { get { return (ICheckBoxShape)Items[index]; } }

        ICheckBoxShape ICheckBoxes.this[string name] { get { return (ICheckBoxShape)ByName(name); } }

        IChartShape IChartShapes.this[int index] { get { return (IChartShape)Items[index]; } }

        IChartShape IChartShapes.this[string name] { get { return (IChartShape)ByName(name); } }

        public IPictureShape AddPicture(int topRow, int leftColumn, Stream stream)
        {
            // Copies the stream from its current position into memory, so the caller keeps
            // ownership of the stream and can close it afterwards.
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            BitmapShapeImpl picture = new BitmapShapeImpl(m_shapes.Sheet, copy.ToArray());
            picture.TopRow = topRow;
            picture.LeftColumn = leftColumn;
            // Size must be set before the shape is added; a format that is not recognised leaves
            // width, height and content type unset.
            SetImageSize(picture);
            return m_shapes.Add(picture);
        }

        public IPictureShape AddPicture(int topRow, int leftColumn, int bottomRow, int rightColumn, Stream stream)
        {
            // Places the picture through the first overload, then sets the bottom and right cells.
            BitmapShapeImpl picture = (BitmapShapeImpl)AddPicture(topRow, leftColumn, stream);
            picture.BottomRow = bottomRow;
            picture.RightColumn = rightColumn;
            return picture;
        }

        /// <summary>
        /// Takes the pixel size of a PNG, GIF or JPEG from its header.
        /// </summary>
        private static void SetImageSize(BitmapShapeImpl picture)
        {
            byte[] data = picture.ImageData;
            // PNG stores its width and height as big-endian 32-bit values at bytes 16 and 20 of
            // the header.
            if (data.Length > 24 && data[0] == 0x89 && data[1] == 'P')
            {
                picture.Width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                picture.Height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                picture.ContentType = "image/png";
            }
            else if (data.Length > 10 && data[0] == 'G' && data[1] == 'I')
            {
                // GIF stores its width and height as little-endian 16-bit values at bytes 6 and 8.
                picture.Width = data[6] | (data[7] << 8);
                picture.Height = data[8] | (data[9] << 8);
                picture.ContentType = "image/gif";
            }
            else if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                picture.ContentType = "image/jpeg";
                int i = 2;
                // Steps through the JPEG segments: a byte other than 0xFF is skipped, and
                // otherwise the two-byte big-endian length after the marker moves to the next
                // segment.
                while (i + 9 < data.Length)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    byte marker = data[i + 1];
                    int length = (data[i + 2] << 8) | data[i + 3];
                    // A start-of-frame segment holds the height before the width, each as two
                    // big-endian bytes after the precision byte.
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        picture.Height = (data[i + 5] << 8) | data[i + 6];
                        picture.Width = (data[i + 7] << 8) | data[i + 8];
                        break;
                    }
                    i += 2 + length;
                }
            }
            else if (data.Length > 26 && data[0] == 'B' && data[1] == 'M')
            {
                // BMP stores its width and height as little-endian 32-bit values at bytes 18 and
                // 22. A negative height marks a top-down image, so its absolute value is used.
                picture.Width = BitConverter.ToInt32(data, 18);
                picture.Height = Math.Abs(BitConverter.ToInt32(data, 22));
                picture.ContentType = "image/bmp";
            }
        }

        public ITextBoxShape AddTextBox(int row, int column, int height, int width)
        {
            TextBoxShapeImpl textBox = new TextBoxShapeImpl(m_shapes.Sheet);
            textBox.TopRow = row;
            textBox.LeftColumn = column;
            textBox.Height = height;
            textBox.Width = width;
            return m_shapes.Add(textBox);
        }

        public ICheckBoxShape AddCheckBox(int row, int column, int height, int width)
        {
            CheckBoxShapeImpl checkBox = new CheckBoxShapeImpl(m_shapes.Sheet);
            checkBox.TopRow = row;
            checkBox.LeftColumn = column;
            checkBox.Height = height;
            checkBox.Width = width;
            return m_shapes.Add(checkBox);
        }

        /// <summary>
        /// The chart is appended without a position; the caller places it afterwards.
        /// </summary>
        public IChartShape Add()
        {
            return m_shapes.Add(new ChartShapeImpl(m_shapes.Sheet));
        }

        public void RemoveAt(int index)
        {
            // The index is into this view's filtered items, so it is mapped to that shape before
            // removing it from the full list.
            m_shapes.Remove((IShape)Items[index]);
        }

        IEnumerator<IPictureShape> IEnumerable<IPictureShape>.GetEnumerator()
        {
            foreach (T item in Items)
                yield return (IPictureShape)item;
        }

        IEnumerator<ITextBoxShape> IEnumerable<ITextBoxShape>.GetEnumerator()
        {
            foreach (T item in Items)
                yield return (ITextBoxShape)item;
        }

        IEnumerator<ICheckBoxShape> IEnumerable<ICheckBoxShape>.GetEnumerator()
        {
            foreach (T item in Items)
                yield return (ICheckBoxShape)item;
        }

        /// <summary>
        /// Yields the items as T, with no cast to any of the shape interfaces.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
