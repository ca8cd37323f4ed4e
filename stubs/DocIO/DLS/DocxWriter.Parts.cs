// Stand-in for the maker's Word document library: the parts of the .docx writer besides the
// body (numbering, styles, settings, comments, notes, pictures, content controls) on
// DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using W15 = DocumentFormat.OpenXml.Office2013.Word;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Syncfusion.DocIO.DLS
{
    internal partial class DocxWriter
    {
        #region Numbering

        private void WriteNumbering()
        {
            if (document.ListStyles.Count == 0)
            {
                return;
            }
            W.Numbering numbering = new W.Numbering();
            Dictionary<string, int> abstractIds = new Dictionary<string, int>();
            for (int i = 0; i < document.ListStyles.Count; i++)
            {
                ListStyle style = document.ListStyles[i];
                W.AbstractNum abstractNum = new W.AbstractNum { AbstractNumberId = i };
                abstractNum.Append(new W.MultiLevelType { Val = style.Levels.Count > 1 ? W.MultiLevelValues.HybridMultilevel : W.MultiLevelValues.SingleLevel });
                for (int level = 0; level < style.Levels.Count; level++)
                {
                    abstractNum.Append(WriteLevel(style.Levels[level], level, null));
                }
                numbering.Append(abstractNum);
                if (style.Name != null)
                {
                    abstractIds[style.Name] = i;
                }
            }
            int numId = 1;
            foreach (ListStyle style in document.ListStyles)
            {
                numbering.Append(new W.NumberingInstance(new W.AbstractNumId { Val = abstractIds.TryGetValue(style.Name ?? string.Empty, out int a) ? a : 0 }) { NumberID = numId });
                if (style.Name != null)
                {
                    listIds[style.Name] = numId;
                }
                numId++;
            }
            foreach (ListOverrideStyle overrideStyle in document.ListOverrides)
            {
                if (overrideStyle.listStyleName == null || !abstractIds.ContainsKey(overrideStyle.listStyleName))
                {
                    continue;
                }
                W.NumberingInstance instance = new W.NumberingInstance(new W.AbstractNumId { Val = abstractIds[overrideStyle.listStyleName] }) { NumberID = numId };
                foreach (KeyValuePair<int, OverrideLevelFormat> pair in overrideStyle.OverrideLevels)
                {
                    W.LevelOverride levelOverride = new W.LevelOverride { LevelIndex = pair.Key };
                    if (pair.Value.OverrideStartAtValue)
                    {
                        levelOverride.Append(new W.StartOverrideNumberingValue { Val = pair.Value.StartAt });
                    }
                    if (pair.Value.OverrideFormatting)
                    {
                        levelOverride.Append(WriteLevel(pair.Value.OverrideListLevel, pair.Key, pair.Value.OverrideStartAtValue ? pair.Value.StartAt : (int?)null));
                    }
                    instance.Append(levelOverride);
                }
                numbering.Append(instance);
                listIds[overrideStyle.Name] = numId++;
            }
            mainPart.AddNewPart<NumberingDefinitionsPart>().Numbering = numbering;
        }

        private W.Level WriteLevel(WListLevel level, int index, int? startAt)
        {
            W.Level lvl = new W.Level { LevelIndex = index };
            lvl.Append(new W.StartNumberingValue { Val = startAt ?? level.StartAt });
            lvl.Append(new W.NumberingFormat { Val = PatternOf(level.PatternType) });
            if (!string.IsNullOrEmpty(level.ParaStyleName)) lvl.Append(new W.ParagraphStyleIdInLevel { Val = StyleIdOf(level.ParaStyleName, StyleType.ParagraphStyle) });
            if (level.IsLegalStyleNumbering) lvl.Append(new W.IsLegalNumberingStyle());
            lvl.Append(new W.LevelSuffix { Val = level.FollowCharacter == FollowCharacterType.Space ? W.LevelSuffixValues.Space : level.FollowCharacter == FollowCharacterType.Nothing ? W.LevelSuffixValues.Nothing : W.LevelSuffixValues.Tab });
            lvl.Append(new W.LevelText { Val = LevelTextOf(level) });
            lvl.Append(new W.LevelJustification { Val = W.LevelJustificationValues.Left });
            W.PreviousParagraphProperties pPr = new W.PreviousParagraphProperties();
            AppendParagraphFormat(pPr, level.ParagraphFormat, null);
            if (pPr.HasChildren) lvl.Append(pPr);
            W.NumberingSymbolRunProperties rPr = AllowedRunProperties<W.NumberingSymbolRunProperties>(RunPropertyElements(level.CharacterFormat, false));
            if (rPr.HasChildren) lvl.Append(rPr);
            return lvl;
        }

        /// <summary>
        /// The level text: a bullet's character, or the prefix, the level's number and the suffix
        /// ("\u0000".."\u0008" in prefix and suffix stand for the numbers of levels 1 to 9).
        /// </summary>
        private static string LevelTextOf(WListLevel level)
        {
            if (level.PatternType == ListPatternType.Bullet)
            {
                return level.BulletCharacter ?? "\u2022";
            }
            if (level.PatternType == ListPatternType.None)
            {
                return Placeholders(level.NumberPrefix) + Placeholders(level.NumberSuffix);
            }
            return Placeholders(level.NumberPrefix) + "%" + (level.restartLevel + 1).ToString(CultureInfo.InvariantCulture) + Placeholders(level.NumberSuffix);
        }

        private static string Placeholders(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            for (int i = 0; i < 9; i++)
            {
                text = text.Replace(((char)i).ToString(), "%" + (i + 1).ToString(CultureInfo.InvariantCulture));
            }
            return text;
        }

        private static W.NumberFormatValues PatternOf(ListPatternType pattern)
        {
            switch (pattern)
            {
                case ListPatternType.UpRoman: return W.NumberFormatValues.UpperRoman;
                case ListPatternType.LowRoman: return W.NumberFormatValues.LowerRoman;
                case ListPatternType.UpLetter: return W.NumberFormatValues.UpperLetter;
                case ListPatternType.LowLetter: return W.NumberFormatValues.LowerLetter;
                case ListPatternType.Ordinal: return W.NumberFormatValues.Ordinal;
                case ListPatternType.OrdinalText: return W.NumberFormatValues.OrdinalText;
                case ListPatternType.Number: return W.NumberFormatValues.CardinalText;
                case ListPatternType.LeadingZero: return W.NumberFormatValues.DecimalZero;
                case ListPatternType.Bullet: return W.NumberFormatValues.Bullet;
                case ListPatternType.None: return W.NumberFormatValues.None;
                case ListPatternType.KanjiDigit: return W.NumberFormatValues.IdeographDigital;
                case ListPatternType.FarEast: return W.NumberFormatValues.IdeographDigital;
                default: return W.NumberFormatValues.Decimal;
            }
        }

        /// <summary>The paragraph's list reference; numId 0 takes it out of any list.</summary>
        private W.NumberingProperties NumberingOf(WListFormat listFormat)
        {
            if (listFormat.IsEmptyList)
            {
                return new W.NumberingProperties(new W.NumberingId { Val = 0 });
            }
            string name = listFormat.LFOStyleName ?? listFormat.CustomStyleName;
            if (name == null || !listIds.TryGetValue(name, out int numId))
            {
                return null;
            }
            return new W.NumberingProperties(new W.NumberingLevelReference { Val = listFormat.ListLevelNumber }, new W.NumberingId { Val = numId });
        }

        #endregion

        #region Styles and settings

        private void WriteStyles()
        {
            W.Styles styles = new W.Styles();
            W.RunPropertiesBaseStyle rPrDefault = AllowedRunProperties<W.RunPropertiesBaseStyle>(RunPropertyElements(document.DefCharFormat, false));
            W.ParagraphPropertiesBaseStyle pPrDefault = new W.ParagraphPropertiesBaseStyle();
            AppendParagraphFormat(pPrDefault, document.DefParaFormat, null);
            styles.Append(new W.DocDefaults(new W.RunPropertiesDefault(rPrDefault), new W.ParagraphPropertiesDefault(pPrDefault)));
            foreach (Style style in document.Styles.OfType<Style>())
            {
                if (string.IsNullOrEmpty(style.Name))
                {
                    continue;
                }
                W.Style element = new W.Style { StyleId = StyleIdOf(style.Name, style.StyleType), Type = StyleTypeOf(style.StyleType) };
                if (style.Name == "Normal" || style.Name == "Default Paragraph Font" && document.IsDefaultParagraphFontStyleDefined)
                {
                    element.Default = OnOff(true);
                }
                element.Append(new W.StyleName { Val = style.Name });
                if (style.BaseStyle != null && !string.IsNullOrEmpty(style.BaseStyle.Name)) element.Append(new W.BasedOn { Val = StyleIdOf(style.BaseStyle.Name, style.StyleType) });
                if (!string.IsNullOrEmpty(style.NextStyle)) element.Append(new W.NextParagraphStyle { Val = StyleIdOf(style.NextStyle, StyleType.ParagraphStyle) });
                if (!string.IsNullOrEmpty(style.LinkStyle)) element.Append(new W.LinkedStyle { Val = StyleIdOf(style.LinkStyle, style.StyleType == StyleType.ParagraphStyle ? StyleType.CharacterStyle : StyleType.ParagraphStyle) });
                if (style is WParagraphStyle)
                {
                    WParagraphStyle paragraphStyle = (WParagraphStyle)style;
                    W.StyleParagraphProperties pPr = new W.StyleParagraphProperties();
                    AppendParagraphFormat(pPr, paragraphStyle.ParagraphFormat, paragraphStyle.ListFormat);
                    if (pPr.HasChildren) element.Append(pPr);
                    W.StyleRunProperties rPr = AllowedRunProperties<W.StyleRunProperties>(RunPropertyElements(paragraphStyle.CharacterFormat, false));
                    if (rPr.HasChildren) element.Append(rPr);
                }
                else if (style is WCharacterStyle)
                {
                    W.StyleRunProperties rPr = AllowedRunProperties<W.StyleRunProperties>(RunPropertyElements(((WCharacterStyle)style).CharacterFormat, false));
                    if (rPr.HasChildren) element.Append(rPr);
                }
                styles.Append(element);
            }
            mainPart.AddNewPart<StyleDefinitionsPart>().Styles = styles;
        }

        /// <summary>
        /// Gives every style a style id unique across all types: its name without spaces, with a
        /// number added when a style of another type already has that id.
        /// </summary>
        private void AssignStyleIds()
        {
            HashSet<string> taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (Style style in document.Styles.OfType<Style>())
            {
                if (string.IsNullOrEmpty(style.Name) || styleIds.ContainsKey((style.StyleType, style.Name)))
                {
                    continue;
                }
                string id = StyleCollection.IdOf(style.Name);
                for (int i = 1; !taken.Add(id); i++)
                {
                    id = StyleCollection.IdOf(style.Name) + i.ToString(CultureInfo.InvariantCulture);
                }
                styleIds[(style.StyleType, style.Name)] = id;
            }
        }

        /// <summary>The style id of a style given by name (or by id), for the type that refers to it.</summary>
        private string StyleIdOf(string name, StyleType type)
        {
            if (styleIds.TryGetValue((type, name), out string id))
            {
                return id;
            }
            IStyle style = document.Styles.FindByName(name, type);
            return style != null && styleIds.TryGetValue((type, style.Name), out id) ? id : StyleCollection.IdOf(name);
        }

        private static W.StyleValues StyleTypeOf(StyleType type)
        {
            switch (type)
            {
                case StyleType.CharacterStyle: return W.StyleValues.Character;
                case StyleType.TableStyle: return W.StyleValues.Table;
                case StyleType.NumberingStyle: return W.StyleValues.Numbering;
                default: return W.StyleValues.Paragraph;
            }
        }

        private void WriteSettings()
        {
            W.Settings settings = new W.Settings();
            if (document.TrackChanges) settings.Append(new W.TrackRevisions());
            if (document.ProtectionType != ProtectionType.NoProtection)
            {
                DocumentSettings s = document.Settings;
                W.DocumentProtection protection = new W.DocumentProtection { Edit = EditOf(document.ProtectionType), Enforcement = OnOff(document.Enforcement) };
                if (document.RestrictFormatting) protection.Formatting = OnOff(true);
                if (!string.IsNullOrEmpty(s.HashValue) && !string.IsNullOrEmpty(s.SaltValue))
                {
                    if (s.CryptProviderTypeValue != null) protection.CryptographicProviderType = new W.CryptProviderValues(s.CryptProviderTypeValue);
                    if (s.CryptAlgorithmClassValue != null) protection.CryptographicAlgorithmClass = new W.CryptAlgorithmClassValues(s.CryptAlgorithmClassValue);
                    if (s.CryptAlgorithmTypeValue != null) protection.CryptographicAlgorithmType = new W.CryptAlgorithmValues(s.CryptAlgorithmTypeValue);
                    if (s.CryptAlgorithmSidValue != null) protection.CryptographicAlgorithmSid = int.Parse(s.CryptAlgorithmSidValue, CultureInfo.InvariantCulture);
                    if (s.CryptSpinCountValue != null) protection.CryptographicSpinCount = uint.Parse(s.CryptSpinCountValue, CultureInfo.InvariantCulture);
                    protection.Hash = s.HashValue;
                    protection.Salt = s.SaltValue;
                }
                settings.Append(protection);
            }
            settings.Append(new W.DefaultTabStop { Val = (short)Twips(document.DefaultTabWidth) });
            if (document.Sections.OfType<WSection>().Any(section => section.PageSetup.DifferentOddAndEvenPages)) settings.Append(new W.EvenAndOddHeaders());
            if (footnotes.Count > 0) settings.Append(new W.FootnoteDocumentWideProperties(new W.FootnoteSpecialReference { Id = -1 }, new W.FootnoteSpecialReference { Id = 0 }));
            if (endnotes.Count > 0) settings.Append(new W.EndnoteDocumentWideProperties(new W.EndnoteSpecialReference { Id = -1 }, new W.EndnoteSpecialReference { Id = 0 }));
            mainPart.AddNewPart<DocumentSettingsPart>().Settings = settings;
        }

        private static W.DocumentProtectionValues EditOf(ProtectionType type)
        {
            switch (type)
            {
                case ProtectionType.AllowOnlyReading: return W.DocumentProtectionValues.ReadOnly;
                case ProtectionType.AllowOnlyFormFields: return W.DocumentProtectionValues.Forms;
                case ProtectionType.AllowOnlyComments: return W.DocumentProtectionValues.Comments;
                case ProtectionType.AllowOnlyRevisions: return W.DocumentProtectionValues.TrackedChanges;
                default: return W.DocumentProtectionValues.None;
            }
        }

        #endregion

        #region Comments and notes

        private void WriteComments()
        {
            if (comments.Count == 0)
            {
                return;
            }
            W.Comments part = new W.Comments();
            foreach (WComment comment in comments)
            {
                W.Comment element = new W.Comment { Id = CommentId(comment.Format.TagBkmk), Author = comment.Format.User ?? string.Empty, Date = comment.Format.DateTime };
                if (!string.IsNullOrEmpty(comment.Format.UserInitials)) element.Initials = comment.Format.UserInitials;
                element.Append(WriteBlocks(comment.TextBody));
                part.Append(element);
            }
            mainPart.AddNewPart<WordprocessingCommentsPart>().Comments = part;
            if (document.CommentsEx.Count > 0)
            {
                W15.CommentsEx extended = new W15.CommentsEx();
                foreach (WCommentExtended record in document.CommentsEx)
                {
                    W15.CommentEx element = new W15.CommentEx { ParaId = record.ParaId, Done = OnOff(record.IsResolved) };
                    if (!string.IsNullOrEmpty(record.ParentParaId)) element.ParaIdParent = record.ParentParaId;
                    extended.Append(element);
                }
                mainPart.AddNewPart<WordprocessingCommentsExPart>().CommentsEx = extended;
            }
        }

        private void WriteNotes()
        {
            if (footnotes.Count > 0)
            {
                W.Footnotes part = new W.Footnotes();
                part.Append(new W.Footnote(Separator(document.Footnotes.Separator, new W.SeparatorMark())) { Type = W.FootnoteEndnoteValues.Separator, Id = -1 });
                part.Append(new W.Footnote(Separator(document.Footnotes.ContinuationSeparator, new W.ContinuationSeparatorMark())) { Type = W.FootnoteEndnoteValues.ContinuationSeparator, Id = 0 });
                for (int i = 0; i < footnotes.Count; i++)
                {
                    part.Append(new W.Footnote(NoteBlocks(footnotes[i], new W.FootnoteReferenceMark())) { Id = i + 1 });
                }
                mainPart.AddNewPart<FootnotesPart>().Footnotes = part;
            }
            if (endnotes.Count > 0)
            {
                W.Endnotes part = new W.Endnotes();
                part.Append(new W.Endnote(Separator(document.Endnotes.Separator, new W.SeparatorMark())) { Type = W.FootnoteEndnoteValues.Separator, Id = -1 });
                part.Append(new W.Endnote(Separator(document.Endnotes.ContinuationSeparator, new W.ContinuationSeparatorMark())) { Type = W.FootnoteEndnoteValues.ContinuationSeparator, Id = 0 });
                for (int i = 0; i < endnotes.Count; i++)
                {
                    part.Append(new W.Endnote(NoteBlocks(endnotes[i], new W.EndnoteReferenceMark())) { Id = i + 1 });
                }
                mainPart.AddNewPart<EndnotesPart>().Endnotes = part;
            }
        }

        private IEnumerable<OpenXmlElement> Separator(WTextBody body, OpenXmlElement mark)
        {
            if (body != null && body.ChildEntities.Count > 0)
            {
                return WriteBlocks(body).ToList();
            }
            return new OpenXmlElement[] { new W.Paragraph(new W.Run(mark)) };
        }

        /// <summary>The note's blocks, its first paragraph led by the reference mark.</summary>
        private IEnumerable<OpenXmlElement> NoteBlocks(WFootnote note, OpenXmlElement mark)
        {
            List<OpenXmlElement> blocks = WriteBlocks(note.TextBody).ToList();
            W.Paragraph first = blocks.FirstOrDefault() as W.Paragraph;
            if (first == null)
            {
                first = new W.Paragraph();
                blocks.Insert(0, first);
            }
            W.Run run = new W.Run(new W.RunProperties(new W.VerticalTextAlignment { Val = W.VerticalPositionValues.Superscript }), mark);
            if (first.ParagraphProperties != null)
            {
                first.ParagraphProperties.InsertAfterSelf(run);
            }
            else
            {
                first.PrependChild(run);
            }
            return blocks;
        }

        #endregion

        #region Pictures

        private OpenXmlElement WritePicture(WPicture picture)
        {
            PartTypeInfo type = ImageTypeOf(picture.ImageBytes);
            ImagePart imagePart = mainPart.AddImagePart(type);
            using (MemoryStream data = new MemoryStream(picture.ImageBytes))
            {
                imagePart.FeedData(data);
            }
            string relationshipId = mainPart.GetIdOfPart(imagePart);
            uint id = ++drawingId;
            long cx = (long)Math.Round(picture.Width * 12700);
            long cy = (long)Math.Round(picture.Height * 12700);
            string name = string.IsNullOrEmpty(picture.Name) ? "Picture " + id : picture.Name;
            DW.DocProperties docProperties = new DW.DocProperties { Id = id, Name = name };
            if (!string.IsNullOrEmpty(picture.AlternativeText)) docProperties.Description = picture.AlternativeText;
            if (!string.IsNullOrEmpty(picture.Title)) docProperties.Title = picture.Title;
            if (!picture.Visible) docProperties.Hidden = true;
            return new W.Drawing(new DW.Inline(
                new DW.Extent { Cx = cx, Cy = cy },
                new DW.EffectExtent { LeftEdge = 0, TopEdge = 0, RightEdge = 0, BottomEdge = 0 },
                docProperties,
                new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                new A.Graphic(new A.GraphicData(
                    new PIC.Picture(
                        new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = id, Name = name }, new PIC.NonVisualPictureDrawingProperties()),
                        new PIC.BlipFill(new A.Blip { Embed = relationshipId }, new A.Stretch(new A.FillRectangle())),
                        new PIC.ShapeProperties(
                            new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            { DistanceFromTop = 0, DistanceFromBottom = 0, DistanceFromLeft = 0, DistanceFromRight = 0 });
        }

        private static PartTypeInfo ImageTypeOf(byte[] data)
        {
            if (data.Length > 3 && data[0] == 0xFF && data[1] == 0xD8) return ImagePartType.Jpeg;
            if (data.Length > 3 && data[0] == (byte)'G' && data[1] == (byte)'I' && data[2] == (byte)'F') return ImagePartType.Gif;
            if (data.Length > 2 && data[0] == (byte)'B' && data[1] == (byte)'M') return ImagePartType.Bmp;
            // Any bytes not recognized as JPEG, GIF or BMP, including EMF, WMF or TIFF data, are
            // stored as a PNG image part in this stub, whereas DocIO keeps such pictures in their
            // own format.
            return ImagePartType.Png;
        }

        #endregion

        #region Content controls

        private W.SdtProperties WriteContentControlProperties(ContentControlProperties properties)
        {
            W.SdtProperties sdtPr = new W.SdtProperties();
            List<OpenXmlElement> rPr = RunPropertyElements(properties.CharacterFormat, true).ToList();
            if (rPr.Count > 0) sdtPr.Append(new W.RunProperties(rPr));
            if (!string.IsNullOrEmpty(properties.Title)) sdtPr.Append(new W.SdtAlias { Val = properties.Title });
            if (!string.IsNullOrEmpty(properties.Tag)) sdtPr.Append(new W.Tag { Val = properties.Tag });
            if (properties.LockContentControl || properties.LockContents)
            {
                sdtPr.Append(new W.Lock { Val = properties.LockContentControl && properties.LockContents ? W.LockingValues.SdtContentLocked : properties.LockContents ? W.LockingValues.ContentLocked : W.LockingValues.SdtLocked });
            }
            if (properties.IsTemporary) sdtPr.Append(new W.TemporarySdt());
            if (properties.HasPlaceHolderText) sdtPr.Append(new W.ShowingPlaceholder());
            XmlMapping mapping = properties.XmlMapping;
            if (mapping != null && mapping.IsMapped && !string.IsNullOrEmpty(mapping.XPath))
            {
                sdtPr.Append(new W.DataBinding { XPath = mapping.XPath, StoreItemId = mapping.StoreItemID, PrefixMappings = mapping.PrefixMapping });
            }
            switch (properties.Type)
            {
                case ContentControlType.Text:
                    sdtPr.Append(new W.SdtContentText { MultiLine = properties.Multiline ? OnOff(true) : null });
                    break;
                case ContentControlType.ComboBox:
                    sdtPr.Append(new W.SdtContentComboBox(properties.ContentControlListItems.Select(item => new W.ListItem { DisplayText = item.DisplayText, Value = item.Value })));
                    break;
                case ContentControlType.DropDownList:
                    sdtPr.Append(new W.SdtContentDropDownList(properties.ContentControlListItems.Select(item => new W.ListItem { DisplayText = item.DisplayText, Value = item.Value })));
                    break;
                case ContentControlType.Date:
                    W.SdtContentDate date = new W.SdtContentDate();
                    if (!string.IsNullOrEmpty(properties.DateDisplayFormat)) date.Append(new W.DateFormat { Val = properties.DateDisplayFormat });
                    if (properties.DateDisplayLocale != 0) date.Append(new W.LanguageId { Val = LanguageTag((short)properties.DateDisplayLocale) });
                    date.Append(new W.SdtDateMappingType { Val = properties.DateStorageFormat == ContentControlDateStorageFormat.Date ? W.DateFormatValues.Date : properties.DateStorageFormat == ContentControlDateStorageFormat.Text ? W.DateFormatValues.Text : W.DateFormatValues.DateTime });
                    date.Append(new W.Calendar { Val = new W.CalendarValues(CalendarName(properties.DateCalendarType)) });
                    sdtPr.Append(date);
                    break;
                case ContentControlType.Picture:
                    sdtPr.Append(new W.SdtContentPicture());
                    break;
                case ContentControlType.Group:
                    sdtPr.Append(new W.SdtContentGroup());
                    break;
            }
            return sdtPr;
        }

        /// <summary>
        /// The WordprocessingML calendar name: the model's name with a lower-case start, but for
        /// the two the format spells otherwise.
        /// </summary>
        private static string CalendarName(CalendarType calendar)
        {
            switch (calendar)
            {
                case CalendarType.GregorianUS: return "gregorianUs";
                case CalendarType.GregorianMiddleEastFrench: return "gregorianMeFrench";
                default:
                    string name = calendar.ToString();
                    return char.ToLowerInvariant(name[0]) + name.Substring(1);
            }
        }

        #endregion

        /// <summary>
        /// Charts are not written: a chart part needs its data workbook, which nothing here
        /// produces, so the chart is left out of the file.
        /// </summary>
        private OpenXmlElement WriteChart(WChart chart)
        {
            // Returning null drops the chart from the saved file in this stub, unlike DocIO, which
            // writes charts into .docx output.
            return null;
        }
    }
}
