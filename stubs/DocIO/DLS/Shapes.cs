// Stand-in for the maker's Word document library: pictures, shapes, group shapes and their
// line and fill formats, built from the document editor's (042) calls.
using System.Collections;
using System.Collections.Generic;
using Syncfusion.Drawing;

namespace Syncfusion.DocIO.DLS
{
    public interface IWPicture
    {
        float Width { get; set; }
        float Height { get; set; }
    }

    /// <summary>The crop offsets of a picture, in percent of each side.</summary>
    public class FillRectangle
    {
        public float TopOffset { get; set; }
        public float BottomOffset { get; set; }
        public float RightOffset { get; set; }
        public float LeftOffset { get; set; }
    }

    /// <summary>Position and wrapping shared by floating items (pictures, shapes, groups, charts).</summary>
    public abstract class FloatingItem : ParagraphItem
    {
        protected FloatingItem(WordDocument document) : base(document)
        {
            WrapFormat = new WrapFormat();
            Visible = true;
        }

        public float Width { get; set; }
        public float Height { get; set; }
        public string Name { get; set; }
        public string AlternativeText { get; set; }
        public string Title { get; set; }
        public bool Visible { get; set; }
        public WrapFormat WrapFormat { get; private set; }
        public float VerticalPosition { get; set; }
        public VerticalOrigin VerticalOrigin { get; set; }
        public ShapeVerticalAlignment VerticalAlignment { get; set; }
        public float HorizontalPosition { get; set; }
        public HorizontalOrigin HorizontalOrigin { get; set; }
        public ShapeHorizontalAlignment HorizontalAlignment { get; set; }
        public bool LayoutInCell { get; set; }
        public bool LockAnchor { get; set; }
        public bool IsBelowText { get; set; }
        public int ZOrderPosition { get; set; }
        public float WidthScale { get; set; } = 100;
        public float HeightScale { get; set; } = 100;
        public long ShapeID { get; set; }

        public WCharacterFormat CharacterFormat { get { return ParaItemCharFormat; } }
    }

    public class WrapFormat
    {
        public TextWrappingStyle TextWrappingStyle { get; set; }
        public TextWrappingType TextWrappingType { get; set; }
        public bool AllowOverlap { get; set; } = true;
        public float DistanceRight { get; set; }
        public float DistanceLeft { get; set; }
        public float DistanceTop { get; set; }
        public float DistanceBottom { get; set; }
    }

    public class WPicture : FloatingItem, IWPicture
    {
        public WPicture(WordDocument document) : base(document)
        {
            FillRectangle = new FillRectangle();
        }

        public byte[] ImageBytes { get; private set; }
        internal byte[] SvgData { get; set; }
        public string ExternalLink { get; set; }
        public bool HasImageRecordReference { get; set; }
        public FillRectangle FillRectangle { get; private set; }

        public TextWrappingStyle TextWrappingStyle
        {
            get { return WrapFormat.TextWrappingStyle; }
            set { WrapFormat.TextWrappingStyle = value; }
        }

        public TextWrappingType TextWrappingType
        {
            get { return WrapFormat.TextWrappingType; }
            set { WrapFormat.TextWrappingType = value; }
        }

        public int OrderIndex { get { return ZOrderPosition; } set { ZOrderPosition = value; } }

        public bool AllowOverlap
        {
            get { return WrapFormat.AllowOverlap; }
            set { WrapFormat.AllowOverlap = value; }
        }

        public float DistanceFromRight { get { return WrapFormat.DistanceRight; } set { WrapFormat.DistanceRight = value; } }
        public float DistanceFromLeft { get { return WrapFormat.DistanceLeft; } set { WrapFormat.DistanceLeft = value; } }
        public float DistanceFromTop { get { return WrapFormat.DistanceTop; } set { WrapFormat.DistanceTop = value; } }
        public float DistanceFromBottom { get { return WrapFormat.DistanceBottom; } set { WrapFormat.DistanceBottom = value; } }

        /// <summary>
        /// This stub only keeps the bytes and leaves Width and Height as they were, while the
        /// library's LoadImage also reads the image and sets the picture's size from it.
        /// </summary>
        public void LoadImage(byte[] imageBytes)
        {
            ImageBytes = imageBytes;
        }
    }

    /// <summary>The text margins of a text box, keyed 0 left, 1 right, 2 top, 3 bottom.</summary>
    public class InternalMargin
    {
        private readonly float[] values = { 7.2f, 7.2f, 3.6f, 3.6f };

        public float Left { get { return values[0]; } }
        public float Right { get { return values[1]; } }
        public float Top { get { return values[2]; } }
        public float Bottom { get { return values[3]; } }

        internal void SetKeyValue(int key, float value)
        {
            values[key] = value;
        }
    }

    public class TextFrame
    {
        public TextFrame()
        {
            InternalMargin = new InternalMargin();
        }

        public float VerticalRelativePercent { get; set; }
        public float HorizontalRelativePercent { get; set; }
        public float HeightRelativePercent { get; set; }
        public float WidthRelativePercent { get; set; }
        public VerticalAlignment TextVerticalAlignment { get; set; }
        public InternalMargin InternalMargin { get; private set; }
    }

    public class Shape : FloatingItem
    {
        public Shape(WordDocument document) : this(document, AutoShapeType.Rectangle)
        {
        }

        public Shape(WordDocument document, AutoShapeType type) : base(document)
        {
            AutoShapeType = type;
            LineFormat = new LineFormat(this);
            FillFormat = new FillFormat(this);
            TextFrame = new TextFrame();
            TextBody = new WTextBody(document, this);
        }

        public AutoShapeType AutoShapeType { get; set; }
        public LineFormat LineFormat { get; private set; }
        public FillFormat FillFormat { get; private set; }
        public TextFrame TextFrame { get; private set; }
        public WTextBody TextBody { get; private set; }
        public bool IsHorizontalRule { get; set; }
    }

    public class LineFormat
    {
        public LineFormat(Shape shape)
        {
            Line = true;
            Weight = 0.75f;
        }

        public bool Line { get; set; }
        public LineFormatType LineFormatType { get; set; }
        public Color Color { get; set; }
        public float Weight { get; set; }
        public LineDashing DashStyle { get; set; }
        public Syncfusion.Office.LineStyle Style { get; set; }
        public bool InsetPen { get; set; }
        /// <summary>The miter limit in thousandths of a percent, as text.</summary>
        public string MiterJoinLimit { get; set; }
    }

    public class FillFormat
    {
        public FillFormat(Shape shape)
        {
            GradientFill = new GradientFill();
            FillSchemeColorTransforms = new List<DictionaryEntry>();
            Fill = true;
        }

        public bool Fill { get; set; }
        public FillType FillType { get; set; }
        public Color Color { get; set; }
        public Color ForeColor { get; set; }
        public float Transparency { get; set; }
        public bool IsDefaultFill { get; set; }
        public GradientFill GradientFill { get; private set; }
        /// <summary>Theme colour transforms (lumMod, satMod, tint, shade) as name and value.</summary>
        public List<DictionaryEntry> FillSchemeColorTransforms { get; private set; }
    }

    public class GradientFill
    {
        public GradientFill()
        {
            GradientStops = new List<GradientStop>();
        }

        public LinearGradient LinearGradient { get; set; }
        public bool RotateWithShape { get; set; }
        public List<GradientStop> GradientStops { get; private set; }
    }

    public class LinearGradient
    {
        public float Angle { get; set; }
        public bool Scaled { get; set; }
    }

    public class GradientStop
    {
        public GradientStop()
        {
            FillSchemeColorTransforms = new List<DictionaryEntry>();
        }

        public Color Color { get; set; }
        /// <summary>Position along the gradient, in percent.</summary>
        public byte Position { get; set; }
        public List<DictionaryEntry> FillSchemeColorTransforms { get; private set; }
    }

    public class EffectFormat
    {
        public bool IsEffectListItem { get; set; }
        public bool IsShadowEffect { get; set; }
        public Syncfusion.Office.ShadowFormat ShadowFormat { get; set; }
    }

    /// <summary>A child of a group shape, with its place inside the group.</summary>
    public class ChildShape
    {
        internal ChildShape(ParagraphItem item)
        {
            Item = item;
        }

        public ParagraphItem Item { get; private set; }
        public float X { get; set; }
        public float Y { get; set; }
        public bool Is2007Shape { get; set; }
        public float CoordinateXOrigin { get; set; }
        public float CoordinateYOrigin { get; set; }
        public float LeftMargin { get; set; }
        public float TopMargin { get; set; }
        public float LineFromXPosition { get; set; }
        public float LineFromYPosition { get; set; }
        public float LineToXPosition { get; set; }
        public float LineToYPosition { get; set; }
    }

    public class GroupShape : FloatingItem
    {
        public GroupShape(WordDocument document) : base(document)
        {
            ChildShapes = new List<ChildShape>();
            LineFormat = new LineFormat(null);
            FillFormat = new FillFormat(null);
        }

        public List<ChildShape> ChildShapes { get; private set; }
        public AutoShapeType AutoShapeType { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float ExtentXValue { get; set; }
        public float ExtentYValue { get; set; }
        public bool Is2007Shape { get; set; }
        public string CoordinateSize { get; set; }
        public float CoordinateXOrigin { get; set; }
        public float CoordinateYOrigin { get; set; }
        public float LeftMargin { get; set; }
        public float TopMargin { get; set; }
        public LineFormat LineFormat { get; private set; }
        public FillFormat FillFormat { get; private set; }

        /// <summary>Adds a picture, shape, chart or nested group as a child.</summary>
        public void Add(ParagraphItem item)
        {
            item.Owner = this;
            ChildShapes.Add(new ChildShape(item));
        }
    }
}
