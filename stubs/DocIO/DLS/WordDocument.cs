// Stand-in for the maker's Word document library: the document, its settings and theme, built
// from the document editor's (042) calls. Save hands the document on to DocumentFormat.OpenXml
// (DocxWriter).
using System;
using System.Collections.Generic;
using System.IO;
using Syncfusion.Drawing;

namespace Syncfusion.DocIO.DLS
{
    public class WordDocument : Entity
    {
        public WordDocument() : base(null)
        {
            Document = this;
            Styles = new StyleCollection();
            ListStyles = new ListStyleCollection();
            ListOverrides = new List<ListOverrideStyle>();
            Sections = new EntityCollection(this);
            Settings = new DocumentSettings();
            DOP = new DocumentProperties();
            Background = new Background();
            Themes = new Themes();
            CommentsEx = new List<WCommentExtended>();
            Footnotes = new WFootEndnoteSeparators();
            Endnotes = new WFootEndnoteSeparators();
            Revisions = new List<Revision>();
            DefCharFormat = new WCharacterFormat(this);
            DefParaFormat = new WParagraphFormat(this);
            DefaultTabWidth = 36;
            IsDefaultParagraphFontStyleDefined = true;
            // Every document has a Normal paragraph style and a Default Paragraph Font.
            Styles.Add(new WParagraphStyle(this) { Name = "Normal" });
            Styles.Add(new WCharacterStyle(this) { Name = "Default Paragraph Font" });
        }

        public EntityCollection Sections { get; private set; }
        public StyleCollection Styles { get; private set; }
        public ListStyleCollection ListStyles { get; private set; }
        public List<ListOverrideStyle> ListOverrides { get; private set; }
        public DocumentSettings Settings { get; private set; }
        public DocumentProperties DOP { get; private set; }
        public Background Background { get; private set; }
        public Themes Themes { get; private set; }
        public bool DocHasThemes { get; set; }
        public List<WCommentExtended> CommentsEx { get; private set; }
        public WFootEndnoteSeparators Footnotes { get; private set; }
        public WFootEndnoteSeparators Endnotes { get; private set; }
        public List<Revision> Revisions { get; private set; }
        public WCharacterFormat DefCharFormat { get; set; }
        public WParagraphFormat DefParaFormat { get; set; }
        public float DefaultTabWidth { get; set; }
        public bool TrackChanges { get; set; }
        public Dictionary<string, string> FontSubstitutionTable { get; set; }
        public ProtectionType ProtectionType { get; set; }
        public bool RestrictFormatting { get; set; }
        public bool Enforcement { get; set; }
        /// <summary>False when the document's own Default Paragraph Font gives way to an imported one.</summary>
        internal bool IsDefaultParagraphFontStyleDefined { get; set; }

        /// <summary>Creates a revision and records it in the document's revision list.</summary>
        internal Revision CreateNewRevision(RevisionType type, string author, DateTime date, string name)
        {
            Revision revision = new Revision(type, author, date, name);
            Revisions.Add(revision);
            return revision;
        }

        /// <summary>Writes the document; only the .docx format is written.</summary>
        public void Save(Stream stream, FormatType formatType)
        {
            // This stub writes only .docx and throws for any other format, unlike the library,
            // whose Save also writes formats such as Doc, Rtf, Html and Txt.
            if (formatType != FormatType.Docx)
            {
                throw new NotSupportedException("Only the Docx format is written: " + formatType);
            }
            new DocxWriter(this).Write(stream);
        }

        public void Close()
        {
            Sections.Clear();
        }
    }

    public class DocumentSettings
    {
        public DocumentSettings()
        {
            CompatibilityMode = CompatibilityMode.Word2013;
        }

        public CompatibilityMode CompatibilityMode { get; set; }
        public bool AllowHyphensInBookmarkNames { get; set; }
        public string HashValue { get; set; }
        public string SaltValue { get; set; }
        public string CryptProviderTypeValue { get; set; }
        public string CryptAlgorithmClassValue { get; set; }
        public string CryptAlgorithmTypeValue { get; set; }
        public string CryptAlgorithmSidValue { get; set; }
        public string CryptSpinCountValue { get; set; }
    }

    /// <summary>Document properties: compatibility options and protection flags.</summary>
    public class DocumentProperties
    {
        public DocumentProperties()
        {
            Dop2000 = new Dop2000();
            Dop2003 = new Dop2003();
        }

        public Dop2000 Dop2000 { get; private set; }
        public Dop2003 Dop2003 { get; private set; }
        public bool FormFieldShading { get; set; }
    }

    public class Dop2000
    {
        public Dop2000()
        {
            Copts = new Copts();
        }

        public Copts Copts { get; private set; }
    }

    public class Copts
    {
        public bool DontUseHTMLParagraphAutoSpacing { get; set; }
        public bool AllowSpaceOfSameStyleInTable { get; set; }
        public bool AlignTablesRowByRow { get; set; }
    }

    public class Dop2003
    {
        public bool EnforceDocProt { get; set; }
    }

    public class Background
    {
        public Color Color { get; set; }
    }

    public class Themes
    {
        public Themes()
        {
            SchemeColor = new Dictionary<string, Color>();
            FmtScheme = new FormatScheme();
            FontScheme = new FontScheme();
        }

        public string ColorSchemeName { get; set; }
        /// <summary>The theme colours by slot name (dk1, lt1, accent1 …).</summary>
        public Dictionary<string, Color> SchemeColor { get; private set; }
        public FormatScheme FmtScheme { get; private set; }
        public FontScheme FontScheme { get; private set; }
    }

    public class FormatScheme
    {
        public FormatScheme()
        {
            FillFormats = new List<FillFormat>();
            BgFillFormats = new List<FillFormat>();
            EffectStyles = new List<EffectFormat>();
            LnStyleScheme = new List<LineFormat>();
        }

        public string FmtName { get; set; }
        public List<FillFormat> FillFormats { get; private set; }
        public List<FillFormat> BgFillFormats { get; private set; }
        public List<EffectFormat> EffectStyles { get; private set; }
        public List<LineFormat> LnStyleScheme { get; private set; }
    }

    public class FontScheme
    {
        public FontScheme()
        {
            MajorFontScheme = new MajorMinorFontScheme();
            MinorFontScheme = new MajorMinorFontScheme();
        }

        public string FontSchemeName { get; set; }
        public MajorMinorFontScheme MajorFontScheme { get; private set; }
        public MajorMinorFontScheme MinorFontScheme { get; private set; }
    }

    public class MajorMinorFontScheme
    {
        public MajorMinorFontScheme()
        {
            FontTypeface = new Dictionary<string, string>();
            FontSchemeList = new List<FontSchemeStruct>();
        }

        /// <summary>Typefaces by script key (latin, ea, cs).</summary>
        public Dictionary<string, string> FontTypeface { get; private set; }
        public List<FontSchemeStruct> FontSchemeList { get; private set; }
    }

    public struct FontSchemeStruct
    {
        public string Name { get; set; }
        public string Typeface { get; set; }
        public string Panose { get; set; }
    }
}
