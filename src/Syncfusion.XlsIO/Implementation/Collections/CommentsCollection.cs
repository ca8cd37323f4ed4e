/*
 * Keeps a sheet's cell comments and hyperlinks as plain lists and keeps them in step with the
 * sheet through lookups by cell or range, adding with replacement, removal inside a rectangle, and
 * renumbering when rows or columns shift. Shift in both collections takes a delegate that moves
 * one row or column index by ref. A comment is dropped when that delegate returns false, and a
 * hyperlink is dropped when its shifted range collapses. A hyperlink collection made for a range
 * shares the sheet collection's list and only filters it, so changes through either are seen by
 * both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.XlsIO.FormulaUtil;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The comments of a worksheet, one a cell at most.
    /// </summary>
    public class CommentsCollection : IComments
    {
        private readonly WorksheetImpl m_sheet;

        private readonly List<CommentShapeImpl> m_list = new List<CommentShapeImpl>();

        internal CommentsCollection(WorksheetImpl sheet)
        {
            m_sheet = sheet;
        }

        public List<CommentShapeImpl> InnerList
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

        public ICommentShape this[int index]
        {
            get { return m_list[index]; }
        }

        public ICommentShape this[int iRow, int iColumn]
        {
            // Linear search over the list; gives null when the cell has no comment.
            get { return m_list.Find(c => c.Row == iRow && c.Column == iColumn); }
        }

        public ICommentShape AddComment(int iRow, int iColumn)
        {
            // Returns the existing comment instead of adding a second one, so calls through here
            // keep one comment per cell.
            ICommentShape comment = this[iRow, iColumn];
            if (comment != null)
                return comment;
            CommentShapeImpl shape = new CommentShapeImpl(m_sheet, iRow, iColumn);
            // The note box starts one row above and one column right of the cell, clamped to the
            // sheet: a comment on row 1, column 5 gets TopRow 1 (not 0) and LeftColumn 6, and at
            // the last column LeftColumn stays at MaxColumnCount.
            shape.TopRow = Math.Max(1, iRow - 1);
            shape.LeftColumn = Math.Min(WorksheetImpl.MaxColumnCount, iColumn + 1);
            m_list.Add(shape);
            return shape;
        }

        public int IndexOf(ICommentShape comment)
        {
            return m_list.IndexOf(comment as CommentShapeImpl);
        }

        internal void Remove(ICommentShape comment)
        {
            m_list.Remove(comment as CommentShapeImpl);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        internal void RemoveIn(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            // Bounds are inclusive on both axes; comments outside the rectangle keep their cell.
            m_list.RemoveAll(c => c.Row >= firstRow && c.Row <= lastRow && c.Column >= firstColumn && c.Column <= lastColumn);
        }

        internal void Shift(bool rows, FormulaReferences.ShiftIndex shift)
        {
            // Walks backwards so RemoveAt doesn't skip the next item. Each comment's row or column
            // goes to the delegate with false as the second argument; on false the comment is
            // dropped, otherwise it takes the new index.
            for (int i = m_list.Count - 1; i >= 0; i--)
            {
                CommentShapeImpl comment = m_list[i];
                int index = rows ? comment.Row : comment.Column;
                if (!shift(ref index, false))
                    m_list.RemoveAt(i);
                else if (rows)
                    comment.Row = index;
                else
                    comment.Column = index;
            }
        }

        public IEnumerator<ICommentShape> GetEnumerator()
        {
            // Yields from a snapshot array, so comments can be added or removed while a caller is
            // still looping.
            foreach (CommentShapeImpl comment in m_list.ToArray())
                yield return comment;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The hyperlinks of a worksheet, or those within one range of it.
    /// </summary>
    public class HyperLinksCollection : IHyperLinks
    {
        private readonly WorksheetImpl m_sheet;

        private readonly RangeImpl m_range;

        internal readonly List<HyperLinkImpl> m_list;

        internal HyperLinksCollection(WorksheetImpl sheet)
        {
            m_sheet = sheet;
            m_list = new List<HyperLinkImpl>();
        }

        internal HyperLinksCollection(WorksheetImpl sheet, RangeImpl range)
        {
            m_sheet = sheet;
            m_range = range;
            // Shares the sheet's list object rather than copying it, so Add and RemoveAt on this
            // view change the sheet's hyperlinks, and Add puts a link there whatever its range.
            m_list = sheet.InnerHyperLinks.m_list;
        }

        private List<HyperLinkImpl> Items
        {
            get
            {
                if (m_range == null)
                    return m_list;
                // For a range view, every hyperlink whose range intersects the view's range,
                // rebuilt as a new list on each access; Count, the indexer and enumeration each
                // rebuild it.
                return m_list.FindAll(h => h.Range.IntersectWith(m_range) != null);
            }
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return (object)m_range ?? m_sheet; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public IHyperLink this[int index]
        {
            get { return Items[index]; }
        }

        /// <summary>
        /// Adds a hyperlink to a range; one already on the same range is replaced.
        /// </summary>
        public IHyperLink Add(IRange range)
        {
            // Matches on the local address text, so only a link on exactly the same range is
            // replaced; overlapping links stay.
            m_list.RemoveAll(h => h.Range.AddressLocal == range.AddressLocal);
            HyperLinkImpl link = new HyperLinkImpl(m_sheet, range);
            m_list.Add(link);
            return link;
        }

        /// <summary>
        /// Gives a shape a hyperlink (replacing the one it had); the link belongs to the shape
        /// and to no range.
        /// </summary>
        public IHyperLink Add(IShape shape)
        {
            // The link is not put in the list, so it isn't counted, enumerated or shifted with the
            // range links.
            HyperLinkImpl link = new HyperLinkImpl(m_sheet, null);
            ((Shapes.ShapeImpl)shape).Hyperlink = link;
            return link;
        }

        public IHyperLink Add(IRange range, ExcelHyperLinkType hyperlinkType, string address, string screenTip)
        {
            // Goes through Add(range), so a link already on the same range is replaced before the
            // fields are set.
            IHyperLink link = Add(range);
            link.Type = hyperlinkType;
            link.Address = address;
            link.ScreenTip = screenTip;
            return link;
        }

        public void RemoveAt(int index)
        {
            // The index counts within this view's items; the link found there is then removed from
            // the shared list.
            m_list.Remove(Items[index]);
        }

        internal void Shift(bool rows, FormulaReferences.ShiftIndex shift)
        {
            for (int i = m_list.Count - 1; i >= 0; i--)
            {
                IRange range = m_list[i].Range;
                int first = rows ? range.Row : range.Column, last = rows ? range.LastRow : range.LastColumn;
                // The first bound is shifted with false and the last with true; a link is dropped
                // when they cross, otherwise it gets a new range with the moved axis updated and
                // the other axis unchanged.
                bool okFirst = shift(ref first, false), okLast = shift(ref last, true);
                if (first > last)
                {
                    m_list.RemoveAt(i);
                    continue;
                }
                m_list[i].Range = rows ? new RangeImpl(m_sheet, first, range.Column, last, range.LastColumn) : new RangeImpl(m_sheet, range.Row, first, range.LastRow, last);
            }
        }

        public IEnumerator<IHyperLink> GetEnumerator()
        {
            foreach (HyperLinkImpl link in Items)
                yield return link;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A hyperlink of a range: to a web address, a file, a network path or a place in the
    /// workbook. Setting it shows the text in the cell when the cell is empty.
    /// </summary>
    public class HyperLinkImpl : IHyperLink
    {
        private readonly WorksheetImpl m_sheet;

        private string m_textToDisplay;

        internal HyperLinkImpl(WorksheetImpl sheet, IRange range)
        {
            m_sheet = sheet;
            Range = range;
            // New links default to the Url type until the caller sets another.
            Type = ExcelHyperLinkType.Url;
        }

        public IApplication Application
        {
            get { return m_sheet.Application; }
        }

        public object Parent
        {
            get { return m_sheet; }
        }

        public IRange Range { get; internal set; }

        public string Address { get; set; }

        public string SubAddress { get; set; }

        public string Name
        {
            // Empty for a shape's link, which has no range.
            get { return Range != null ? Range.AddressLocal : string.Empty; }
        }

        public string ScreenTip { get; set; }

        public ExcelHyperLinkType Type { get; set; }

        /// <summary>
        /// Stores the text without writing it into the cell, unlike the TextToDisplay setter.
        /// </summary>
        internal void SetDisplayText(string text)
        {
            m_textToDisplay = text;
        }

        public string TextToDisplay
        {
            // With no text set, falls back to Address, then SubAddress.
            get { return m_textToDisplay ?? Address ?? SubAddress; }
            set
            {
                m_textToDisplay = value;
                // Writes the text into the cell only when the range's value is null or empty, so
                // existing content stays; a null value clears the stored text and leaves the cell
                // alone.
                if (value != null && Range != null && string.IsNullOrEmpty(Range.Value))
                    Range.Text = value;
            }
        }
    }
}
