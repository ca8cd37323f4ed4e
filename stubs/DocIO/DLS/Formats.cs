// Stand-in for the maker's Word document library: character, paragraph, table, row and cell
// formats, borders and tabs, built from the document editor's (042) calls.
using System;
using System.Collections.Generic;
using Syncfusion.Drawing;

namespace Syncfusion.DocIO.DLS
{
    /// <summary>
    /// A set of formatting properties. Values set through SetPropertyValue live in
    /// PropertiesHash under their numeric key; an absent key means "not set".
    /// </summary>
    public abstract class FormatBase : OwnerHolder
    {
        private readonly Dictionary<int, object> properties = new Dictionary<int, object>();
        private readonly List<Revision> revisions = new List<Revision>();

        protected FormatBase(WordDocument document, OwnerHolder owner) : base(document)
        {
            OwnerBase = owner;
        }

        /// <summary>The entity or style the format belongs to.</summary>
        public OwnerHolder OwnerBase { get; internal set; }

        internal Dictionary<int, object> PropertiesHash { get { return properties; } }

        internal List<Revision> Revisions { get { return revisions; } }

        internal void SetPropertyValue(int key, object value)
        {
            properties[key] = value;
        }

        /// <summary>
        /// Unset keys give the caller's default here, and nothing falls back to a base or style
        /// format in this stub, unlike DocIO, where a format reads a property it lacks from its
        /// base format before using the default.
        /// </summary>
        internal T GetValue<T>(int key, T defaultValue)
        {
            object value;
            return properties.TryGetValue(key, out value) ? (T)value : defaultValue;
        }

        internal bool HasKey(int key) { return properties.ContainsKey(key); }
    }

    public class WCharacterFormat : FormatBase
    {
        internal const int FontNameBidiKey = 61;
        internal const int FontNameAsciiKey = 68;
        internal const int FontNameFarEastKey = 69;
        internal const int FontNameNonFarEastKey = 70;

        public WCharacterFormat(WordDocument document) : this(document, null)
        {
        }

        internal WCharacterFormat(WordDocument document, OwnerHolder owner) : base(document, owner)
        {
        }

        public bool? BoldValue { get; private set; }
        public bool Bold { get { return BoldValue == true; } set { BoldValue = value; } }
        public bool? ItalicValue { get; private set; }
        public bool Italic { get { return ItalicValue == true; } set { ItalicValue = value; } }
        public LigatureType? LigaturesValue { get; private set; }
        public LigatureType Ligatures { get { return LigaturesValue ?? LigatureType.None; } set { LigaturesValue = value; } }
        public UnderlineStyle? UnderlineStyleValue { get; private set; }
        public UnderlineStyle UnderlineStyle { get { return UnderlineStyleValue ?? UnderlineStyle.None; } set { UnderlineStyleValue = value; } }
        public Color UnderlineColor { get; set; }
        public FontHintType? IdctHintValue { get; private set; }
        public FontHintType IdctHint { get { return IdctHintValue ?? FontHintType.Default; } set { IdctHintValue = value; } }
        public float? FontSizeValue { get; private set; }
        public float FontSize { get { return FontSizeValue ?? 10; } set { FontSizeValue = value; } }
        public float? FontSizeBidiValue { get; private set; }
        public float FontSizeBidi { get { return FontSizeBidiValue ?? 10; } set { FontSizeBidiValue = value; } }

        /// <summary>Setting the font name sets it for every script (ascii, far east, other, bidi).</summary>
        public string FontName
        {
            get { return GetValue<string>(FontNameAsciiKey, null); }
            set
            {
                SetPropertyValue(FontNameAsciiKey, value);
                SetPropertyValue(FontNameFarEastKey, value);
                SetPropertyValue(FontNameNonFarEastKey, value);
                SetPropertyValue(FontNameBidiKey, value);
            }
        }

        public string FontNameBidi
        {
            get { return GetValue<string>(FontNameBidiKey, null); }
            set { SetPropertyValue(FontNameBidiKey, value); }
        }

        public bool? BidiValue { get; private set; }
        public bool Bidi { get { return BidiValue == true; } set { BidiValue = value; } }
        public BiDirectionalOverride BiDirectionalOverride { get; set; }
        public bool? BoldBidiValue { get; private set; }
        public bool BoldBidi { get { return BoldBidiValue == true; } set { BoldBidiValue = value; } }
        public bool? ItalicBidiValue { get; private set; }
        public bool ItalicBidi { get { return ItalicBidiValue == true; } set { ItalicBidiValue = value; } }
        public Color TextColor { get; set; }
        public Color HighlightColor { get; set; }
        public SubSuperScript SubSuperScript { get; set; }
        public string CharStyleName { get; set; }
        public bool? StrikeoutValue { get; private set; }
        public bool Strikeout { get { return StrikeoutValue == true; } set { StrikeoutValue = value; } }
        public bool? DoubleStrikeValue { get; private set; }
        public bool DoubleStrike { get { return DoubleStrikeValue == true; } set { DoubleStrikeValue = value; } }
        public short? LocaleIdASCIIValue { get; private set; }
        public short LocaleIdASCII { get { return LocaleIdASCIIValue ?? 0; } set { LocaleIdASCIIValue = value; } }
        public short? LocaleIdFarEastValue { get; private set; }
        public short LocaleIdFarEast { get { return LocaleIdFarEastValue ?? 0; } set { LocaleIdFarEastValue = value; } }
        public short? LocaleIdBidiValue { get; private set; }
        public short LocaleIdBidi { get { return LocaleIdBidiValue ?? 0; } set { LocaleIdBidiValue = value; } }
        public bool? AllCapsValue { get; private set; }
        public bool AllCaps { get { return AllCapsValue == true; } set { AllCapsValue = value; } }
        public bool? ComplexScriptValue { get; private set; }
        public bool ComplexScript { get { return ComplexScriptValue == true; } set { ComplexScriptValue = value; } }
        public float? CharacterSpacingValue { get; private set; }
        public float CharacterSpacing { get { return CharacterSpacingValue ?? 0; } set { CharacterSpacingValue = value; } }
        public float? ScalingValue { get; private set; }
        public float Scaling { get { return ScalingValue ?? 100; } set { ScalingValue = value; } }
        public bool? HiddenValue { get; private set; }
        public bool Hidden { get { return HiddenValue == true; } set { HiddenValue = value; } }
        public BreakClearType BreakClear { get; set; }

        // Revision marks on the run.
        public bool IsInsertRevision { get; set; }
        public bool IsDeleteRevision { get; set; }
        public bool IsChangedFormat { get; set; }
        public string AuthorName { get; set; }
        public DateTime RevDateTime { get; set; }
    }

    public class WParagraphFormat : FormatBase
    {
        internal const int LeftIndentKey = 2;
        internal const int RightIndentKey = 3;
        internal const int FirstLineIndentKey = 5;
        internal const int BeforeSpacingKey = 8;
        internal const int AfterSpacingKey = 9;
        internal const int LineSpacingKey = 52;

        private Borders borders;
        private TabCollection tabs;

        public WParagraphFormat(WordDocument document) : this(document, null)
        {
        }

        internal WParagraphFormat(WordDocument document, OwnerHolder owner) : base(document, owner)
        {
        }

        public float LeftIndent { get { return GetValue(LeftIndentKey, 0f); } set { SetPropertyValue(LeftIndentKey, value); } }
        public float RightIndent { get { return GetValue(RightIndentKey, 0f); } set { SetPropertyValue(RightIndentKey, value); } }
        public float FirstLineIndent { get { return GetValue(FirstLineIndentKey, 0f); } set { SetPropertyValue(FirstLineIndentKey, value); } }
        public float BeforeSpacing { get { return GetValue(BeforeSpacingKey, 0f); } set { SetPropertyValue(BeforeSpacingKey, value); } }
        public float AfterSpacing { get { return GetValue(AfterSpacingKey, 0f); } set { SetPropertyValue(AfterSpacingKey, value); } }
        /// <summary>Line spacing in points; for the Multiple rule 12 points is single spacing.</summary>
        public float LineSpacing { get { return GetValue(LineSpacingKey, 12f); } set { SetPropertyValue(LineSpacingKey, value); } }
        public LineSpacingRule? LineSpacingRuleValue { get; private set; }
        public LineSpacingRule LineSpacingRule { get { return LineSpacingRuleValue ?? LineSpacingRule.Multiple; } set { LineSpacingRuleValue = value; } }
        public bool? SpaceBeforeAutoValue { get; private set; }
        public bool SpaceBeforeAuto { get { return SpaceBeforeAutoValue == true; } set { SpaceBeforeAutoValue = value; } }
        public bool? SpaceAfterAutoValue { get; private set; }
        public bool SpaceAfterAuto { get { return SpaceAfterAutoValue == true; } set { SpaceAfterAutoValue = value; } }
        public bool? BidiValue { get; private set; }
        public bool Bidi { get { return BidiValue == true; } set { BidiValue = value; } }
        public bool? KeepFollowValue { get; private set; }
        public bool KeepFollow { get { return KeepFollowValue == true; } set { KeepFollowValue = value; } }
        public bool? KeepValue { get; private set; }
        public bool Keep { get { return KeepValue == true; } set { KeepValue = value; } }
        public bool? WidowControlValue { get; private set; }
        public bool WidowControl { get { return WidowControlValue ?? true; } set { WidowControlValue = value; } }
        public HorizontalAlignment? LogicalJustificationValue { get; private set; }
        public HorizontalAlignment LogicalJustification { get { return LogicalJustificationValue ?? HorizontalAlignment.Left; } set { LogicalJustificationValue = value; } }
        public bool? ContextualSpacingValue { get; private set; }
        public bool ContextualSpacing { get { return ContextualSpacingValue == true; } set { ContextualSpacingValue = value; } }
        public OutlineLevel? OutlineLevelValue { get; private set; }
        public OutlineLevel OutlineLevel { get { return OutlineLevelValue ?? OutlineLevel.BodyText; } set { OutlineLevelValue = value; } }

        public TabCollection Tabs { get { return tabs ?? (tabs = new TabCollection()); } }

        public Borders Borders { get { return borders ?? (borders = new Borders()); } }

        internal bool HasTabs { get { return tabs != null && tabs.Count > 0; } }
        internal bool HasBorders { get { return borders != null && borders.HasValue; } }
    }

    public class Tab
    {
        public Tab(WordDocument document)
        {
        }

        public float Position { get; set; }
        /// <summary>A cleared tab position, in twentieths of a point.</summary>
        public float DeletePosition { get; set; }
        public TabJustification Justification { get; set; }
        public TabLeader TabLeader { get; set; }
    }

    public class TabCollection : List<Tab>
    {
        public void AddTab(Tab tab)
        {
            Add(tab);
        }
    }

    public class Border
    {
        public BorderStyle BorderType { get; set; }
        public bool HasNoneStyle { get; set; }
        public Color Color { get; set; }
        public float LineWidth { get; set; }
        public bool Shadow { get; set; }
        public float Space { get; set; }

        /// <summary>True once a style was given (a None style set with its flag counts).</summary>
        internal bool IsSet { get { return BorderType != BorderStyle.None || HasNoneStyle; } }
    }

    public class Borders
    {
        public Borders()
        {
            Top = new Border();
            Left = new Border();
            Bottom = new Border();
            Right = new Border();
            Horizontal = new Border();
            Vertical = new Border();
            DiagonalDown = new Border();
            DiagonalUp = new Border();
        }

        public Border Top { get; private set; }
        public Border Left { get; private set; }
        public Border Bottom { get; private set; }
        public Border Right { get; private set; }
        public Border Horizontal { get; private set; }
        public Border Vertical { get; private set; }
        public Border DiagonalDown { get; private set; }
        public Border DiagonalUp { get; private set; }

        internal bool HasValue
        {
            get
            {
                return Top.IsSet || Left.IsSet || Bottom.IsSet || Right.IsSet || Horizontal.IsSet || Vertical.IsSet || DiagonalDown.IsSet || DiagonalUp.IsSet;
            }
        }
    }

    /// <summary>Cell margins in points; null sides are not set.</summary>
    public class Paddings
    {
        public float? LeftValue { get; private set; }
        public float Left { get { return LeftValue ?? 0; } set { LeftValue = value; } }
        public float? RightValue { get; private set; }
        public float Right { get { return RightValue ?? 0; } set { RightValue = value; } }
        public float? TopValue { get; private set; }
        public float Top { get { return TopValue ?? 0; } set { TopValue = value; } }
        public float? BottomValue { get; private set; }
        public float Bottom { get { return BottomValue ?? 0; } set { BottomValue = value; } }
    }

    public class PreferredWidthInfo
    {
        public float Width { get; set; }
        public FtsWidth WidthType { get; set; }
    }

    public class RowFormat : FormatBase
    {
        private Borders borders;

        internal RowFormat(WordDocument document, OwnerHolder owner) : base(document, owner)
        {
            Paddings = new Paddings();
            PreferredWidth = new PreferredWidthInfo();
            GridBeforeWidth = new PreferredWidthInfo();
            GridAfterWidth = new PreferredWidthInfo();
            Positioning = new RowFormat.TablePositioning();
            IsBreakAcrossPages = true;
        }

        public Borders Borders { get { return borders ?? (borders = new Borders()); } }
        internal bool HasBorders { get { return borders != null && borders.HasValue; } }
        public Paddings Paddings { get; private set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public TextureStyle TextureStyle { get; set; }
        public float CellSpacing { get; set; }
        public float LeftIndent { get; set; }
        public RowAlignment HorizontalAlignment { get; set; }
        public PreferredWidthInfo PreferredWidth { get; private set; }
        public bool Bidi { get; set; }
        public bool IsAutoResized { get; set; }
        public bool WrapTextAround { get; set; }
        public TablePositioning Positioning { get; private set; }

        public float Height { get; set; }
        public bool IsBreakAcrossPages { get; set; }
        public bool IsHeaderRow { get; set; }
        public float BeforeWidth { get; set; }
        public PreferredWidthInfo GridBeforeWidth { get; private set; }
        public float AfterWidth { get; set; }
        public PreferredWidthInfo GridAfterWidth { get; private set; }
        public bool IsChangedFormat { get; set; }

        /// <summary>The floating position of a table that text wraps around.</summary>
        public class TablePositioning
        {
            public bool AllowOverlap { get; set; }
            public float DistanceFromBottom { get; set; }
            public float DistanceFromLeft { get; set; }
            public float DistanceFromTop { get; set; }
            public float DistanceFromRight { get; set; }
            public VerticalPosition VertPositionAbs { get; set; }
            public VerticalRelation VertRelationTo { get; set; }
            public float VertPosition { get; set; }
            public HorizontalPosition HorizPositionAbs { get; set; }
            public HorizontalRelation HorizRelationTo { get; set; }
            public float HorizPosition { get; set; }
        }
    }

    public class CellFormat : FormatBase
    {
        private Borders borders;

        internal CellFormat(WordDocument document, OwnerHolder owner) : base(document, owner)
        {
            Paddings = new Paddings();
            PreferredWidth = new PreferredWidthInfo();
            SamePaddingsAsTable = true;
        }

        public PreferredWidthInfo PreferredWidth { get; private set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool SamePaddingsAsTable { get; set; }
        public Paddings Paddings { get; private set; }
        public float CellWidth { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public TextureStyle TextureStyle { get; set; }
        public Borders Borders { get { return borders ?? (borders = new Borders()); } }
        internal bool HasBorders { get { return borders != null && borders.HasValue; } }
        public CellMerge VerticalMerge { get; set; }
        public CellMerge HorizontalMerge { get; set; }
    }
}
