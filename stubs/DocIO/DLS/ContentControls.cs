// Stand-in for the maker's Word document library: content controls (structured document tags),
// their properties and XML mapping, built from the document editor's (042) calls.
using System;
using System.Collections.Generic;
using System.Xml;
using Syncfusion.Drawing;

namespace Syncfusion.DocIO.DLS
{
    public class CheckBoxState
    {
        /// <summary>The symbol's character code, as hex text.</summary>
        public string Value { get; set; }
        public string Font { get; set; }
    }

    public class ContentControlListItem
    {
        public string DisplayText { get; set; }
        public string Value { get; set; }
    }

    public class ContentControlProperties
    {
        internal ContentControlProperties(WordDocument document, ContentControlType type)
        {
            Type = type;
            ContentControlListItems = new List<ContentControlListItem>();
            CharacterFormat = new WCharacterFormat(document);
        }

        public ContentControlType Type { get; set; }
        public bool HasPlaceHolderText { get; set; }
        public bool Multiline { get; set; }
        public bool IsTemporary { get; set; }
        public Color Color { get; set; }
        public string Title { get; set; }
        public string Tag { get; set; }
        public ContentControlAppearance Appearance { get; set; }
        public CheckBoxState CheckedState { get; set; }
        public CheckBoxState UncheckedState { get; set; }
        public bool IsChecked { get; set; }
        public CalendarType DateCalendarType { get; set; }
        public ContentControlDateStorageFormat DateStorageFormat { get; set; }
        public Syncfusion.Office.LocaleIDs DateDisplayLocale { get; set; }
        public string DateDisplayFormat { get; set; }
        public List<ContentControlListItem> ContentControlListItems { get; private set; }
        public bool LockContentControl { get; set; }
        public bool LockContents { get; set; }
        public WCharacterFormat CharacterFormat { get; private set; }
        public XmlMapping XmlMapping { get; set; }
    }

    public interface IInlineContentControl : IEntity
    {
        ContentControlProperties ContentControlProperties { get; }
        WCharacterFormat BreakCharacterFormat { get; }
        EntityCollection ParagraphItems { get; }
    }

    public class InlineContentControl : ParagraphItem, IInlineContentControl
    {
        public InlineContentControl(WordDocument document, ContentControlType type) : base(document)
        {
            ContentControlProperties = new ContentControlProperties(document, type);
            ParagraphItems = new EntityCollection(this);
            // A plain text control holds one run for its text.
            if (type == ContentControlType.Text)
            {
                ParagraphItems.Add(new WTextRange(document) { Text = string.Empty });
            }
        }

        public ContentControlProperties ContentControlProperties { get; private set; }
        public WCharacterFormat BreakCharacterFormat { get { return ParaItemCharFormat; } }
        public EntityCollection ParagraphItems { get; private set; }
    }

    public class BlockContentControl : TextBodyItem
    {
        public BlockContentControl(WordDocument document, ContentControlType type) : base(document)
        {
            ContentControlProperties = new ContentControlProperties(document, type);
            BreakCharacterFormat = new WCharacterFormat(document, this);
            TextBody = new WTextBody(document, this);
        }

        public ContentControlProperties ContentControlProperties { get; private set; }
        public WCharacterFormat BreakCharacterFormat { get; private set; }
        public WTextBody TextBody { get; private set; }
    }

    public class RowContentControl
    {
        public RowContentControl(WordDocument document)
        {
            ContentControlProperties = new ContentControlProperties(document, ContentControlType.RepeatingSection);
        }

        public ContentControlProperties ContentControlProperties { get; private set; }
    }

    public class CellContentControl
    {
        public CellContentControl(WordDocument document)
        {
            ContentControlProperties = new ContentControlProperties(document, ContentControlType.RichText);
            BreakCharacterFormat = new WCharacterFormat(document);
        }

        public ContentControlProperties ContentControlProperties { get; private set; }
        public WCharacterFormat BreakCharacterFormat { get; private set; }
    }

    /// <summary>Binds a content control to a node of a custom XML part.</summary>
    public class XmlMapping
    {
        public XmlMapping(object owner)
        {
        }

        public bool IsMapped { get; set; }
        public bool IsWordML { get; set; }
        public string XPath { get; set; }
        public string StoreItemID { get; set; }
        public string PrefixMapping { get; set; }
        public CustomXMLPart CustomXmlPart { get; private set; }

        public void SetMapping(string xpath, string prefixMapping, CustomXMLPart part)
        {
            XPath = xpath;
            PrefixMapping = prefixMapping;
            CustomXmlPart = part;
            StoreItemID = part.Id;
            IsMapped = true;
        }
    }

    /// <summary>A custom XML data store of the document.</summary>
    public class CustomXMLPart
    {
        public CustomXMLPart(WordDocument document)
        {
            Document = document;
        }

        public WordDocument Document { get; private set; }
        public string Id { get; set; }
        public string Xml { get; private set; }

        /// <summary>Keeps the XML after checking that it is well formed.</summary>
        public void LoadXML(string xml)
        {
            new XmlDocument().LoadXml(xml);
            Xml = xml;
        }
    }
}
