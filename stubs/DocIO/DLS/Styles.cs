// Stand-in for the maker's Word document library: styles, list styles, list overrides and
// revisions, built from the document editor's (042) calls.
using System;
using System.Collections.Generic;

namespace Syncfusion.DocIO.DLS
{
    public interface IStyle
    {
        string Name { get; set; }
        StyleType StyleType { get; }
    }

    public abstract class Style : OwnerHolder, IStyle
    {
        protected Style(WordDocument document, StyleType type) : base(document)
        {
            StyleType = type;
        }

        public string Name { get; set; }
        public StyleType StyleType { get; private set; }
        public Style BaseStyle { get; internal set; }
        public string NextStyle { get; set; }
        public string LinkStyle { get; set; }

        /// <summary>
        /// Bases the style on the document's style of that name and type; one not in the document
        /// yet is added as an empty style of that name.
        /// </summary>
        public void ApplyBaseStyle(string styleName)
        {
            Style style = Document.Styles.FindByName(styleName, StyleType) as Style;
            if (style == null)
            {
                style = CreateEmpty(Document);
                style.Name = styleName;
                Document.Styles.Add(style);
            }
            BaseStyle = style;
        }

        public void RemoveBaseStyle()
        {
            BaseStyle = null;
        }

        protected abstract Style CreateEmpty(WordDocument document);
    }

    public class WParagraphStyle : Style
    {
        public WParagraphStyle(WordDocument document) : base(document, StyleType.ParagraphStyle)
        {
            ParagraphFormat = new WParagraphFormat(document, this);
            CharacterFormat = new WCharacterFormat(document, this);
            ListFormat = new WListFormat(document, this);
            if (document.Styles != null)
            {
                BaseStyle = document.Styles.FindByName("Normal", StyleType.ParagraphStyle) as Style;
            }
        }

        public WParagraphFormat ParagraphFormat { get; private set; }
        public WCharacterFormat CharacterFormat { get; private set; }
        public WListFormat ListFormat { get; private set; }

        protected override Style CreateEmpty(WordDocument document) { return new WParagraphStyle(document); }
    }

    public class WCharacterStyle : Style
    {
        public WCharacterStyle(WordDocument document) : base(document, StyleType.CharacterStyle)
        {
            CharacterFormat = new WCharacterFormat(document, this);
            if (document.Styles != null)
            {
                BaseStyle = document.Styles.FindByName("Default Paragraph Font", StyleType.CharacterStyle) as Style;
            }
        }

        public WCharacterFormat CharacterFormat { get; private set; }

        protected override Style CreateEmpty(WordDocument document) { return new WCharacterStyle(document); }
    }

    /// <summary>
    /// This stub's table style holds only a name, a type, a base style and the next and linked
    /// style names, while the library's table style also carries paragraph, character and table
    /// formats.
    /// </summary>
    public class WTableStyle : Style
    {
        public WTableStyle(WordDocument document) : base(document, StyleType.TableStyle)
        {
        }

        protected override Style CreateEmpty(WordDocument document) { return new WTableStyle(document); }
    }

    /// <summary>The document's styles. Adding a style whose name and type are taken replaces that style.</summary>
    public class StyleCollection : List<IStyle>
    {
        internal static string IdOf(string name)
        {
            return name == null ? null : name.Replace(" ", string.Empty);
        }

        /// <summary>Finds a style by its name or by its style id (the name without spaces).</summary>
        public IStyle FindByName(string name, StyleType type)
        {
            foreach (IStyle style in this)
            {
                if (style.StyleType == type && (style.Name == name || IdOf(style.Name) == name))
                {
                    return style;
                }
            }
            return null;
        }

        public new int Add(IStyle style)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].StyleType == style.StyleType && this[i].Name == style.Name)
                {
                    this[i] = style;
                    return i;
                }
            }
            base.Add(style);
            return Count - 1;
        }
    }

    public class WListLevel
    {
        public WListLevel(ListStyle listStyle)
        {
            ParagraphFormat = new WParagraphFormat(listStyle.Document);
            CharacterFormat = new WCharacterFormat(listStyle.Document);
            StartAt = 1;
            FollowCharacter = FollowCharacterType.Tab;
        }

        public ListPatternType PatternType { get; set; }
        public string BulletCharacter { get; set; }
        public int StartAt { get; set; }
        /// <summary>Text before the level's number; "\u0000".."\u0008" stand for levels 1 to 9.</summary>
        public string NumberPrefix { get; set; }
        public string NumberSuffix { get; set; }
        /// <summary>The level whose number this one carries (0 for its own).</summary>
        internal int restartLevel;
        public FollowCharacterType FollowCharacter { get; set; }
        public bool IsLegalStyleNumbering { get; set; }
        public string ParaStyleName { get; set; }
        public WCharacterFormat CharacterFormat { get; private set; }
        public WParagraphFormat ParagraphFormat { get; private set; }
    }

    public class ListStyle : OwnerHolder
    {
        public ListStyle(WordDocument document) : base(document)
        {
            Levels = new List<WListLevel>();
        }

        public string Name { get; set; }
        public ListType ListType { get; set; }
        public List<WListLevel> Levels { get; private set; }
        public long ListID { get; set; }
        public StyleType StyleType { get { return StyleType.NumberingStyle; } }
    }

    public class ListStyleCollection : List<ListStyle>
    {
        public ListStyle FindByName(string name)
        {
            return Find(style => style.Name == name);
        }
    }

    public class OverrideLevelFormat
    {
        public OverrideLevelFormat(WordDocument document)
        {
            ListStyle holder = new ListStyle(document);
            OverrideListLevel = new WListLevel(holder);
        }

        public bool OverrideFormatting { get; set; }
        public bool OverrideStartAtValue { get; set; }
        public WListLevel OverrideListLevel { get; private set; }
        public int StartAt { get; set; }
    }

    /// <summary>A list instance that restarts or reformats some levels of a list style.</summary>
    public class ListOverrideStyle : OwnerHolder
    {
        public ListOverrideStyle(WordDocument document) : base(document)
        {
            OverrideLevels = new SortedDictionary<int, OverrideLevelFormat>();
        }

        public string Name { get; set; }
        /// <summary>The list style the override applies to.</summary>
        internal string listStyleName;
        public SortedDictionary<int, OverrideLevelFormat> OverrideLevels { get; private set; }
    }

    public class WListFormat : FormatBase
    {
        internal WListFormat(WordDocument document, OwnerHolder owner) : base(document, owner)
        {
        }

        public int ListLevelNumber { get; set; }
        public string CustomStyleName { get; private set; }
        public string LFOStyleName { get; set; }
        /// <summary>True when the paragraph is explicitly taken out of any list.</summary>
        public bool IsEmptyList { get; set; }

        public void ApplyStyle(string listStyleName)
        {
            CustomStyleName = listStyleName;
        }
    }

    /// <summary>A tracked change; Range holds the items and formats it covers.</summary>
    public class Revision
    {
        internal Revision(RevisionType type, string author, DateTime date, string name)
        {
            RevisionType = type;
            Author = author;
            Date = date;
            Name = name;
            Range = new RevisionRange();
        }

        public RevisionType RevisionType { get; private set; }
        public string Author { get; private set; }
        public DateTime Date { get; private set; }
        public string Name { get; set; }
        public RevisionRange Range { get; private set; }
    }

    public class RevisionRange
    {
        public RevisionRange()
        {
            Items = new List<object>();
        }

        public List<object> Items { get; private set; }
        public int Count { get { return Items.Count; } }
    }
}
