/*
 * Copies settings that the editor sends as JSON-derived dictionaries onto a DocIO Word document:
 * document protection, theme fonts with default Office color and format schemes, list number
 * formats and section page setup. Every key is read as KeyWords.X[WordDocument.KeyIndex], so that
 * one shared static index picks which key name is looked up in the input. Where KeyIndex is 1,
 * some enum values first go through WordExportHelper mapping helpers. SerializeThemes may call
 * SerializeDefaultFormatScheme, which fills the fill, background fill, effect and line style lists
 * in that order. Each of those helpers builds fill, shadow and line objects and appends them to
 * the document's theme.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Encodings.Web;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;
using Syncfusion.Office;

namespace Syncfusion.Blazor.DocumentEditor
{
    internal partial class DocxExporting
    {
        private WField fieldBegin;

        /// <summary>
        /// Protection type, formatting and enforcement are required keys, and a missing one throws
        /// KeyNotFoundException. Hash, salt and the crypt attributes are optional. Each crypt
        /// attribute is copied from the input when its key is present. Otherwise a default is
        /// written only when enforcement is on, the type is not NoProtection, and both hash and
        /// salt are non-empty.
        /// </summary>
        internal static void SerializeDocumentProtection(Dictionary<string, object> dict, DocIO.DLS.WordDocument document)
        {
            // The protection type is set first because the fallback conditions further down read
            // document.ProtectionType. Parsing ignores case, but GetPasswordProtection has already
            // produced the exact enum name.
            document.ProtectionType = (ProtectionType)Enum.Parse(typeof(ProtectionType), GetPasswordProtection(dict[KeyWords.ProtectionTypeProperty[WordDocument.KeyIndex]].ToString()), true);
            document.RestrictFormatting = Helper.ParseBoolValue(dict[KeyWords.FormattingProperty[WordDocument.KeyIndex]].ToString());
            bool enforcement = Helper.ParseBoolValue(dict[KeyWords.EnforcementProperty[WordDocument.KeyIndex]].ToString());
            // The one parsed flag is written both to the Dop2003 structure and to
            // document.Enforcement, so the two never disagree after this call.
            document.DOP.Dop2003.EnforceDocProt = document.Enforcement = enforcement;
            // Hash and salt are stored before the crypt attributes because every fallback below
            // checks document.Settings.HashValue and SaltValue. Moving these two steps after the
            // fallbacks would stop any default from being written.
            if (dict.ContainsKey(KeyWords.HashValueProperty[WordDocument.KeyIndex]))
            {
                document.Settings.HashValue = dict[KeyWords.HashValueProperty[WordDocument.KeyIndex]].ToString();
            }

            if (dict.ContainsKey(KeyWords.SaltValueProperty[WordDocument.KeyIndex]))
            {
                document.Settings.SaltValue = dict[KeyWords.SaltValueProperty[WordDocument.KeyIndex]].ToString();
            }

            if (dict.ContainsKey(KeyWords.CryptProviderTypeProperty[WordDocument.KeyIndex]))
            {
                document.Settings.CryptProviderTypeValue = dict[KeyWords.CryptProviderTypeProperty[WordDocument.KeyIndex]].ToString();
            }
            else if (document.Enforcement && document.ProtectionType != ProtectionType.NoProtection && !string.IsNullOrEmpty(document.Settings.HashValue) && !string.IsNullOrEmpty(document.Settings.SaltValue))
            {
                document.Settings.CryptProviderTypeValue = "rsaAES";
            }

            if (dict.ContainsKey(KeyWords.CryptAlgorithmClassProperty[WordDocument.KeyIndex]))
            {
                document.Settings.CryptAlgorithmClassValue = dict[KeyWords.CryptAlgorithmClassProperty[WordDocument.KeyIndex]].ToString();
            }
            else if (document.Enforcement && document.ProtectionType != ProtectionType.NoProtection && !string.IsNullOrEmpty(document.Settings.HashValue) && !string.IsNullOrEmpty(document.Settings.SaltValue))
            {
                document.Settings.CryptAlgorithmClassValue = "hash";
            }

            if (dict.ContainsKey(KeyWords.CryptAlgorithmTypeProperty[WordDocument.KeyIndex]))
            {
                document.Settings.CryptAlgorithmTypeValue = dict[KeyWords.CryptAlgorithmTypeProperty[WordDocument.KeyIndex]].ToString();
            }
            else if (document.Enforcement && document.ProtectionType != ProtectionType.NoProtection && !string.IsNullOrEmpty(document.Settings.HashValue) && !string.IsNullOrEmpty(document.Settings.SaltValue))
            {
                document.Settings.CryptAlgorithmTypeValue = "typeAny";
            }

            if (dict.ContainsKey(KeyWords.CryptAlgorithmSidProperty[WordDocument.KeyIndex]))
            {
                document.Settings.CryptAlgorithmSidValue = dict[KeyWords.CryptAlgorithmSidProperty[WordDocument.KeyIndex]].ToString();
            }
            else if (document.Enforcement && document.ProtectionType != ProtectionType.NoProtection && !string.IsNullOrEmpty(document.Settings.HashValue) && !string.IsNullOrEmpty(document.Settings.SaltValue))
            {
                document.Settings.CryptAlgorithmSidValue = "14";
            }

            if (dict.ContainsKey(KeyWords.CryptSpinCountProperty[WordDocument.KeyIndex]))
            {
                document.Settings.CryptSpinCountValue = dict[KeyWords.CryptSpinCountProperty[WordDocument.KeyIndex]].ToString();
            }
            else if (document.Enforcement && document.ProtectionType != ProtectionType.NoProtection && !string.IsNullOrEmpty(document.Settings.HashValue) && !string.IsNullOrEmpty(document.Settings.SaltValue))
            {
                document.Settings.CryptSpinCountValue = "100000";
            }
        }

        /// <summary>
        /// Maps either the editor's protection name or its numeric string to a DocIO ProtectionType
        /// member name. For example, both "ReadOnly" and "1" give "AllowOnlyReading", and "3" gives
        /// "AllowOnlyComments".
        /// </summary>
        private static string GetPasswordProtection(string protectionType)
        {
            string protection = string.Empty;
            // Matching is case-sensitive and exact. Any other input, such as "readonly" or "5",
            // leaves the empty string. Enum.Parse in SerializeDocumentProtection then throws
            // ArgumentException on that empty string.
            switch (protectionType)
            {
                case "NoProtection":
                case "0":
                    protection = "NoProtection";
                    break;
                case "ReadOnly":
                case "1":
                    protection = "AllowOnlyReading";
                    break;
                case "FormFieldsOnly":
                case "2":
                    protection = "AllowOnlyFormFields";
                    break;
                case "CommentsOnly":
                case "3":
                    protection = "AllowOnlyComments";
                    break;
                case "RevisionsOnly":
                case "4":
                    protection = "AllowOnlyRevisions";
                    break;
            }

            return protection;
        }

        /// <summary>
        /// data.ToString() must yield JSON object text. The font scheme entry and its major and
        /// minor font scheme entries are required once the object has any keys.
        /// </summary>
        internal static void SerializeThemes(object data, DocIO.DLS.WordDocument document)
        {
            Dictionary<string, object> dictionary = JsonSerializer.Deserialize<Dictionary<string, object>>(data.ToString(), (JsonSerializerOptions)null);
            // An empty JSON object writes nothing at all, not even the default color and format
            // schemes.
            if (dictionary.Count > 0)
            {
                // Only Word 2013 compatibility mode marks the document as having themes and adds
                // the default schemes. It always uses the Word 2013 variants here. Other modes
                // keep only the font scheme written below.
                if (document.Settings.CompatibilityMode == Syncfusion.DocIO.DLS.CompatibilityMode.Word2013)
                {
                    document.DocHasThemes = true;
                    SerializeDefaultColorScheme(document.Themes, true);
                    SerializeDefaultFormatScheme(document, true);
                }

                // The font scheme value is itself parsed again from its ToString() text. A missing
                // key throws KeyNotFoundException, while a missing scheme name just leaves the
                // existing name.
                Dictionary<string, object> dict = JsonSerializer.Deserialize<Dictionary<string, object>>(dictionary[KeyWords.FontSchemeProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
                if (dict.ContainsKey(KeyWords.FontSchemeNameProperty[WordDocument.KeyIndex]))
                {
                    document.Themes.FontScheme.FontSchemeName = dict[KeyWords.FontSchemeNameProperty[WordDocument.KeyIndex]].ToString();
                }

                // Major and minor schemes share one reader. Each call appends to the given DocIO
                // scheme's collections and does not replace them.
                SerializeMajorMinorFont(JsonSerializer.Deserialize<Dictionary<string, object>>(dict[KeyWords.MajorFontSchemeProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null), document.Themes.FontScheme.MajorFontScheme);
                SerializeMajorMinorFont(JsonSerializer.Deserialize<Dictionary<string, object>>(dict[KeyWords.MinorFontSchemeProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null), document.Themes.FontScheme.MinorFontScheme);
            }
        }

        /// <summary>
        /// Names the scheme "Office" and adds twelve scheme colors. dk1 and lt1 are the same in
        /// both palettes, and the other ten differ by isWord2013. For example, accent1 is
        /// (91,155,213) for Word 2013 and (79,129,189) otherwise.
        /// </summary>
        internal static void SerializeDefaultColorScheme(Syncfusion.DocIO.DLS.Themes themes, bool isWord2013)
        {
            themes.ColorSchemeName = "Office";
            themes.SchemeColor.Add("dk1", Color.FromArgb(0, 0, 0));
            themes.SchemeColor.Add("lt1", Color.FromArgb(255, 255, 255));
            themes.SchemeColor.Add("dk2", isWord2013 ? Color.FromArgb(68, 84, 106) : Color.FromArgb(31, 73, 125));
            themes.SchemeColor.Add("lt2", isWord2013 ? Color.FromArgb(231, 230, 230) : Color.FromArgb(238, 236, 225));
            themes.SchemeColor.Add("accent1", isWord2013 ? Color.FromArgb(91, 155, 213) : Color.FromArgb(79, 129, 189));
            themes.SchemeColor.Add("accent2", isWord2013 ? Color.FromArgb(237, 125, 49) : Color.FromArgb(192, 80, 77));
            themes.SchemeColor.Add("accent3", isWord2013 ? Color.FromArgb(165, 165, 165) : Color.FromArgb(155, 187, 89));
            themes.SchemeColor.Add("accent4", isWord2013 ? Color.FromArgb(255, 192, 0) : Color.FromArgb(128, 100, 162));
            themes.SchemeColor.Add("accent5", isWord2013 ? Color.FromArgb(68, 114, 196) : Color.FromArgb(75, 172, 198));
            themes.SchemeColor.Add("accent6", isWord2013 ? Color.FromArgb(112, 173, 71) : Color.FromArgb(247, 150, 70));
            themes.SchemeColor.Add("hlink", isWord2013 ? Color.FromArgb(5, 99, 193) : Color.FromArgb(0, 0, 255));
            themes.SchemeColor.Add("folHlink", isWord2013 ? Color.FromArgb(149, 79, 114) : Color.FromArgb(128, 0, 128));
        }

        /// <summary>
        /// The four lists are filled in a fixed order. Each helper appends to the theme's existing
        /// FmtScheme lists, so calling this twice on one document doubles every list.
        /// </summary>
        internal static void SerializeDefaultFormatScheme(DocIO.DLS.WordDocument document, bool isWord2013)
        {
            document.Themes.FmtScheme.FmtName = "Office";
            SerializeDefaultFillStyleList(document, isWord2013);
            SerializeDefaultBackgroundFillStyleList(document, isWord2013);
            SerializeDefaultEffectStyleList(document, isWord2013);
            SerializeDefaultLineStyleList(document, isWord2013);
        }

        /// <summary>
        /// Appends three fills: one solid fill, then two linear gradients of three stops each, at
        /// positions 0, 50 and 100. Only the colour transform strings differ between the two
        /// variants.
        /// </summary>
        internal static void SerializeDefaultFillStyleList(DocIO.DLS.WordDocument document, bool isWord2013)
        {
            // The solid fill uses Color.Empty, and the gradients start from Color.White. Their
            // stops also carry Color.Empty and get their look from the transforms.
            FillFormat solidfill = CreateFillFormat(document, FillType.FillSolid, Color.Empty, isWord2013);
            document.Themes.FmtScheme.FillFormats.Add(solidfill);
            FillFormat gradfill1 = CreateFillFormat(document, FillType.FillGradient, Color.White, isWord2013);
            if (isWord2013)
            {
                SerializeGradientStops(gradfill1.GradientFill, 0, "110000", "105000", "67000", string.Empty);
                SerializeGradientStops(gradfill1.GradientFill, 50, "105000", "103000", "73000", string.Empty);
                SerializeGradientStops(gradfill1.GradientFill, 100, "105000", "109000", "81000", string.Empty);
            }
            else
            {
                SerializeGradientStops(gradfill1.GradientFill, 0, string.Empty, "300000", "50000", string.Empty);
                SerializeGradientStops(gradfill1.GradientFill, 50, string.Empty, "300000", "37000", string.Empty);
                SerializeGradientStops(gradfill1.GradientFill, 100, string.Empty, "350000", "15000", string.Empty);
            }

            document.Themes.FmtScheme.FillFormats.Add(gradfill1);
            FillFormat gradfill2 = CreateFillFormat(document, FillType.FillGradient, Color.White, isWord2013);
            if (isWord2013)
            {
                SerializeGradientStops(gradfill2.GradientFill, 0, "103000", "102000", "94000", string.Empty);
                // An empty string drops that transform from the stop. So the Word 2013 second
                // gradient's middle stop gets lumMod, satMod and shade but no tint.
                SerializeGradientStops(gradfill2.GradientFill, 50, "100000", "110000", string.Empty, "100000");
                SerializeGradientStops(gradfill2.GradientFill, 100, "99000", "120000", string.Empty, "78000");
            }
            else
            {
                SerializeGradientStops(gradfill2.GradientFill, 0, string.Empty, "130000", string.Empty, "51000");
                SerializeGradientStops(gradfill2.GradientFill, 50, string.Empty, "130000", string.Empty, "93000");
                SerializeGradientStops(gradfill2.GradientFill, 100, string.Empty, "350000", string.Empty, "94000");
            }

            document.Themes.FmtScheme.FillFormats.Add(gradfill2);
        }

        /// <summary>
        /// Each fill is created over a new Shape of the same document. The shape only serves as the
        /// owner FillFormat's constructor needs, and it is never added to the document.
        /// Transparency is fixed at 0 for every theme fill.
        /// </summary>
        private static FillFormat CreateFillFormat(DocIO.DLS.WordDocument document, FillType fillType, Color color, bool isWord2013)
        {
            FillFormat fill = new FillFormat(new Shape(document));
            fill.Fill = true;
            fill.FillType = fillType;
            fill.Color = color;
            fill.Transparency = 0;
            if (fill.FillType == FillType.FillGradient)
            {
                LinearGradient linearGradient = new LinearGradient();
                // Gradients always run at a 90 degree angle. Scaled is true only outside Word
                // 2013, which is the one gradient setting that depends on the variant.
                linearGradient.Angle = 90;
                linearGradient.Scaled = !isWord2013;
                fill.GradientFill.LinearGradient = linearGradient;
            }

            return fill;
        }

        /// <summary>
        /// Builds one stop at the given position with an empty colour and the given transforms,
        /// then appends it. Stops therefore appear in call order, and callers pass them as 0, 50,
        /// 100.
        /// </summary>
        private static void SerializeGradientStops(GradientFill gradientFill, byte position, string lumMod, string satMod, string tint, string shade)
        {
            // This is set again on every stop added to the same gradient. Repeating it has no
            // further effect, but the gradient ends with RotateWithShape true as soon as it has
            // any stop.
            gradientFill.RotateWithShape = true;
            GradientStop gs = new GradientStop();
            gs.Color = Color.Empty;
            gs.Position = position;
            SerializeGradientRelativePositions(gs.FillSchemeColorTransforms, lumMod, satMod, tint, shade);
            gradientFill.GradientStops.Add(gs);
        }

        /// <summary>
        /// Transforms are appended in the fixed order lumMod, satMod, tint, shade, whatever order
        /// the caller thinks of them in. A null or empty string skips that entry, so a stop can
        /// carry zero to four transforms.
        /// </summary>
        private static void SerializeGradientRelativePositions(List<System.Collections.DictionaryEntry> colorTransforms, string lumMod, string satMod, string tint, string shade)
        {
            if (!string.IsNullOrEmpty(lumMod))
            {
                colorTransforms.Add(new System.Collections.DictionaryEntry { Key = "lumMod", Value = lumMod });
            }

            if (!string.IsNullOrEmpty(satMod))
            {
                colorTransforms.Add(new System.Collections.DictionaryEntry { Key = "satMod", Value = satMod });
            }

            if (!string.IsNullOrEmpty(tint))
            {
                colorTransforms.Add(new System.Collections.DictionaryEntry { Key = "tint", Value = tint });
            }

            if (!string.IsNullOrEmpty(shade))
            {
                colorTransforms.Add(new System.Collections.DictionaryEntry { Key = "shade", Value = shade });
            }
        }

        /// <summary>
        /// Appends three background fills. The first is plain solid, the second is solid and
        /// carries satMod and tint transforms only in Word 2013, and the third is a three-stop
        /// gradient. The transform values depend on isWord2013.
        /// </summary>
        internal static void SerializeDefaultBackgroundFillStyleList(DocIO.DLS.WordDocument document, bool isWord2013)
        {
            FillFormat solidfill = CreateFillFormat(document, FillType.FillSolid, Color.Empty, isWord2013);
            document.Themes.FmtScheme.BgFillFormats.Add(solidfill);
            // This entry is created as a solid fill, not a gradient. In Word 2013 its transforms
            // go on the fill itself rather than on gradient stops. Outside Word 2013 it stays
            // identical to the first entry.
            FillFormat gradfill1 = CreateFillFormat(document, FillType.FillSolid, Color.Empty, isWord2013);
            if (isWord2013)
            {
                SerializeGradientRelativePositions(gradfill1.FillSchemeColorTransforms, string.Empty, "170000", "95000", string.Empty);
            }

            document.Themes.FmtScheme.BgFillFormats.Add(gradfill1);
            FillFormat gradfill2 = CreateFillFormat(document, FillType.FillGradient, Color.White, isWord2013);
            if (isWord2013)
            {
                SerializeGradientStops(gradfill2.GradientFill, 0, "102000", "150000", "93000", "98000");
                SerializeGradientStops(gradfill2.GradientFill, 50, "103000", "130000", "98000", "90000");
                SerializeGradientStops(gradfill2.GradientFill, 100, string.Empty, "120000", string.Empty, "63000");
            }
            else
            {
                SerializeGradientStops(gradfill2.GradientFill, 0, string.Empty, "350000", "40000", string.Empty);
                SerializeGradientStops(gradfill2.GradientFill, 50, string.Empty, "350000", "45000", "99000");
                SerializeGradientStops(gradfill2.GradientFill, 100, string.Empty, "255000", string.Empty, "20000");
            }

            document.Themes.FmtScheme.BgFillFormats.Add(gradfill2);
        }

        /// <summary>
        /// Both variants end with three effect styles. Word 2013 has two empty EffectFormat entries
        /// followed by one shadow, while the other variant has three shadows.
        /// </summary>
        internal static void SerializeDefaultEffectStyleList(DocIO.DLS.WordDocument document, bool isWord2013)
        {
            if (isWord2013)
            {
                // These placeholders keep the single Word 2013 shadow in third position. Removing
                // them would shorten the effect list to one entry.
                for (int i = 0; i < 2; i++)
                {
                    EffectFormat effectStyle = new EffectFormat();
                    document.Themes.FmtScheme.EffectStyles.Add(effectStyle);
                }

                CreateEffectFormat(document, 4.5, 90, 1.5, 0.63F);
            }
            else
            {
                CreateEffectFormat(document, 3.1496, 90, 1.5748, 0.38F);
                CreateEffectFormat(document, 3.1496, 90, 1.811, 0.35F);
                CreateEffectFormat(document, 3.1496, 90, 1.811, 0.35F);
            }
        }

        /// <summary>
        /// Wraps one outer shadow in an effect style marked as an effect-list item with a shadow,
        /// then appends it to the theme's effect styles.
        /// </summary>
        private static void CreateEffectFormat(DocIO.DLS.WordDocument document, double blur, double direction, double distance, float transparency)
        {
            EffectFormat effectStyle = new EffectFormat();
            effectStyle.IsEffectListItem = true;
            effectStyle.IsShadowEffect = true;
            Syncfusion.Office.ShadowFormat shadow = CreateShadowFormat(blur, direction, distance, transparency);
            effectStyle.ShadowFormat = shadow;
            document.Themes.FmtScheme.EffectStyles.Add(effectStyle);
        }

        /// <summary>
        /// Every theme shadow is outer, black and does not rotate with its shape. Blur, direction,
        /// distance and transparency come from the caller, for example 4.5, 90, 1.5 and 0.63 for
        /// Word 2013.
        /// </summary>
        private static Syncfusion.Office.ShadowFormat CreateShadowFormat(double blur, double direction, double distance, float transparency)
        {
            Syncfusion.Office.ShadowFormat shadow = new Syncfusion.Office.ShadowFormat
            {
                m_type = "outerShdw",
                Blur = blur,
                Direction = direction,
                Distance = distance,
                RotateWithShape = false,
                Color = Syncfusion.Drawing.Color.FromArgb(0, 0, 0),
                Transparency = transparency
            };
            return shadow;
        }

        /// <summary>
        /// Word 2013 gets three line styles, of weights 0.5, 1 and 1.5, in that order. The other
        /// variant gets a single style of weight 0.75.
        /// </summary>
        private static void SerializeDefaultLineStyleList(DocIO.DLS.WordDocument document, bool isWord2013)
        {
            if (isWord2013)
            {
                CreateLineFormat(document, 0.5F, isWord2013);
                CreateLineFormat(document, 1, isWord2013);
                CreateLineFormat(document, 1.5F, isWord2013);
            }
            else
            {
                CreateLineFormat(document, 0.75F, isWord2013);
            }
        }

        /// <summary>
        /// Like the fills, each line format hangs off a new Shape that is not added to the
        /// document. The isWord2013 argument does not change anything in this method. The colour is
        /// empty, the style is single, InsetPen is off, and the miter limit string is fixed.
        /// </summary>
        private static void CreateLineFormat(DocIO.DLS.WordDocument document, float weight, bool isWord2013)
        {
            LineFormat lineFormat = new LineFormat(new Shape(document));
            lineFormat.Color = Color.Empty;
            lineFormat.Weight = weight;
            lineFormat.Style = LineStyle.Single;
            lineFormat.InsetPen = false;
            lineFormat.MiterJoinLimit = "800000";
            document.Themes.FmtScheme.LnStyleScheme.Add(lineFormat);
        }

        /// <summary>
        /// Both sections are optional. An input without typeface or font scheme list keys leaves
        /// the DocIO scheme unchanged.
        /// </summary>
        internal static void SerializeMajorMinorFont(Dictionary<string, object> fonts, DocIO.DLS.MajorMinorFontScheme majorMinorFont)
        {
            if (fonts.ContainsKey(KeyWords.FontTypefaceProperty[WordDocument.KeyIndex]))
            {
                // The typeface entry must deserialize to a string-to-string map. Each pair is
                // added by its key to the scheme's FontTypeface collection in input order.
                foreach (KeyValuePair<string, string> typeface in JsonSerializer.Deserialize<Dictionary<string, string>>(fonts[KeyWords.FontTypefaceProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null))
                {
                    majorMinorFont.FontTypeface.Add(typeface.Key, typeface.Value);
                }
            }

            if (fonts.ContainsKey(KeyWords.FontSchemeListProperty[WordDocument.KeyIndex]))
            {
                List<object> fontSchemeList = JsonSerializer.Deserialize<List<object>>(fonts[KeyWords.FontSchemeListProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
                for (int l = 0; l < fontSchemeList.Count; l++)
                {
                    // Each entry starts from the default struct. A name, typeface or panose key
                    // absent from the entry leaves that field at its default value.
                    DocIO.DLS.FontSchemeStruct fss = default(DocIO.DLS.FontSchemeStruct);
                    Dictionary<string, object> dict = JsonSerializer.Deserialize<Dictionary<string, object>>(fontSchemeList[l].ToString(), (JsonSerializerOptions)null);
                    if (dict.ContainsKey(KeyWords.NameProperty[WordDocument.KeyIndex]))
                    {
                        fss.Name = dict[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
                    }

                    if (dict.ContainsKey(KeyWords.TypefaceProperty[WordDocument.KeyIndex]))
                    {
                        fss.Typeface = dict[KeyWords.TypefaceProperty[WordDocument.KeyIndex]].ToString();
                    }

                    if (dict.ContainsKey(KeyWords.PanoseProperty[WordDocument.KeyIndex]))
                    {
                        fss.Panose = dict[KeyWords.PanoseProperty[WordDocument.KeyIndex]].ToString();
                    }

                    majorMinorFont.FontSchemeList.Add(fss);
                }
            }
        }

        /// <summary>
        /// Turns each element of the JSON array into its own dictionary and appends it to
        /// abstractlevel in the same order. The target list is not cleared first.
        /// </summary>
        internal static void SerializeAbstractList(List<object> abstractlist, List<Dictionary<string, object>> abstractlevel)
        {
            for (int i = 0; i < abstractlist.Count; i++)
            {
                Dictionary<string, object> level = JsonSerializer.Deserialize<Dictionary<string, object>>(abstractlist[i].ToString(), (JsonSerializerOptions)null);
                abstractlevel.Add(level);
            }
        }

        /// <summary>
        /// Splits the editor's number format string around this level's placeholder into
        /// NumberPrefix and NumberSuffix. For example, "(%1)" with no restart level gives the
        /// placeholder "%1", prefix "(" before CheckNumberPrefix, and suffix ")".
        /// </summary>
        internal static void SerializeNumberFormat(Dictionary<string, object> levels, DocIO.DLS.WListLevel listLevel)
        {
            int levelIndex = 1;
            if (levels.ContainsKey(KeyWords.RestartLevelProperty[WordDocument.KeyIndex]))
            {
                listLevel.restartLevel = int.Parse(levels[KeyWords.RestartLevelProperty[WordDocument.KeyIndex]].ToString());
                // The placeholder number is restartLevel + 1. For example, restartLevel 2 makes
                // the code look for "%3" in the format.
                levelIndex += listLevel.restartLevel;
            }

            // Without a number format, only restartLevel may have been written, and prefix, suffix
            // and bullet character are left as they were.
            if (!levels.ContainsKey(KeyWords.NumberFormatProperty[WordDocument.KeyIndex]))
            {
                return;
            }

            string levelnumber = "%" + levelIndex.ToString();
            string numberformat = levels[KeyWords.NumberFormatProperty[WordDocument.KeyIndex]].ToString();
            int index = numberformat.IndexOf(levelnumber);
            string prefix = null;
            string suffix = null;
            // The placeholder is taken as two characters, "%" plus one digit. After a match at
            // index i, the suffix starts at i + 2. For example, "%1." gives an empty prefix and
            // the suffix ".".
            int placeholderLength = 2;
            // When the placeholder is absent, the prefix is empty and the whole format becomes the
            // suffix. For example, "%2." searched for "%1" gives the prefix "" and the suffix
            // "%2.".
            if (index == -1)
            {
                index = 0;
                placeholderLength = 0;
            }

            prefix = numberformat.Substring(0, index);
            prefix = CheckNumberPrefix(prefix);
            int suffixstart = index + placeholderLength;

            // This guard also covers an empty format. There, IndexOf returns -1, suffixstart is 0,
            // and the suffix falls to string.Empty.
            if (!string.IsNullOrEmpty(numberformat) && (numberformat.Length >= suffixstart))
            {
                suffix = numberformat.Substring(suffixstart, numberformat.Length - suffixstart);
            }
            else
            {
                suffix = string.Empty;
            }

            listLevel.NumberPrefix = prefix;
            listLevel.NumberSuffix = suffix;
            // For bullet levels, the bullet character is the checked prefix followed by the
            // suffix, so a format without a placeholder yields its whole text as the bullet.
            if (listLevel.PatternType == ListPatternType.Bullet)
            {
                listLevel.BulletCharacter = prefix;
                listLevel.BulletCharacter += suffix;
            }
        }

        /// <summary>
        /// Page size, the four margins, different-first-page, odd/even and bidi are required keys.
        /// Every other setting is applied only when present. Sizes and distances are parsed with the
        /// invariant culture, as the editor writes them.
        /// </summary>
        internal static void SerializeSectionFormat(object data, IWSection section)
        {
            Dictionary<string, object> secFormat = JsonSerializer.Deserialize<Dictionary<string, object>>(data.ToString(), (JsonSerializerOptions)null);
            section.PageSetup.PageSize = new SizeF(float.Parse(secFormat[KeyWords.PageWidthProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture), float.Parse(secFormat[KeyWords.PageHeightProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture));
            section.PageSetup.Margins.Left = float.Parse(secFormat[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
            section.PageSetup.Margins.Right = float.Parse(secFormat[KeyWords.RightMarginProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
            section.PageSetup.Margins.Top = float.Parse(secFormat[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
            section.PageSetup.Margins.Bottom = float.Parse(secFormat[KeyWords.BottomMarginProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
            section.PageSetup.DifferentFirstPage = Helper.ParseBoolValue(secFormat[KeyWords.DifferentFirstPageProperty[WordDocument.KeyIndex]].ToString());
            section.PageSetup.DifferentOddAndEvenPages = Helper.ParseBoolValue(secFormat[KeyWords.DifferentOddAndEvenPagesProperty[WordDocument.KeyIndex]].ToString());
            section.PageSetup.Bidi = Helper.ParseBoolValue(secFormat[KeyWords.BidiProperty[WordDocument.KeyIndex]].ToString());

            if (secFormat.ContainsKey(KeyWords.HeaderDistanceProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.HeaderDistance = float.Parse(secFormat[KeyWords.HeaderDistanceProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
            }

            if (secFormat.ContainsKey(KeyWords.FooterDistanceProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.FooterDistance = float.Parse(secFormat[KeyWords.FooterDistanceProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
            }

            if (secFormat.ContainsKey(KeyWords.FootNoteNumberFormatProperty[WordDocument.KeyIndex]))
            {
                // When KeyIndex is 1, the value passes through WordExportHelper before parsing.
                // Otherwise it must already be an exact FootEndNoteNumberFormat member name, since
                // Enum.Parse here does not ignore case.
                section.PageSetup.FootnoteNumberFormat = (FootEndNoteNumberFormat)Enum.Parse(typeof(FootEndNoteNumberFormat), WordDocument.KeyIndex == 1 ? WordExportHelper.GetFootEndNoteNumberFormat(secFormat[KeyWords.FootNoteNumberFormatProperty[WordDocument.KeyIndex]].ToString()) : secFormat[KeyWords.FootNoteNumberFormatProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.RestartIndexForFootnotesProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.RestartIndexForFootnotes = (FootnoteRestartIndex)Enum.Parse(typeof(FootnoteRestartIndex), WordDocument.KeyIndex == 1 ? WordExportHelper.GetFootnoteRestartIndex(secFormat[KeyWords.RestartIndexForFootnotesProperty[WordDocument.KeyIndex]].ToString()) : secFormat[KeyWords.RestartIndexForFootnotesProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.EndnoteNumberFormatProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.EndnoteNumberFormat = (FootEndNoteNumberFormat)Enum.Parse(typeof(FootEndNoteNumberFormat), WordDocument.KeyIndex == 1 ? WordExportHelper.GetFootEndNoteNumberFormat(secFormat[KeyWords.EndnoteNumberFormatProperty[WordDocument.KeyIndex]].ToString()) : secFormat[KeyWords.EndnoteNumberFormatProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.RestartIndexForEndnotesProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.RestartIndexForEndnote = (EndnoteRestartIndex)Enum.Parse(typeof(EndnoteRestartIndex), WordDocument.KeyIndex == 1 ? WordExportHelper.GetFootnoteRestartIndex(secFormat[KeyWords.RestartIndexForEndnotesProperty[WordDocument.KeyIndex]].ToString()) : secFormat[KeyWords.RestartIndexForEndnotesProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.InitialFootNoteNumberProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.InitialFootnoteNumber = int.Parse(secFormat[KeyWords.InitialFootNoteNumberProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.InitialEndNoteNumberProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.InitialEndnoteNumber = int.Parse(secFormat[KeyWords.InitialEndNoteNumberProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.PageNumberStyleProperty[WordDocument.KeyIndex]))
            {
                // The page number style is parsed as given, with no mapping even when KeyIndex is
                // 1, and case-sensitively.
                section.PageSetup.PageNumberStyle = (PageNumberStyle)Enum.Parse(typeof(PageNumberStyle), secFormat[KeyWords.PageNumberStyleProperty[WordDocument.KeyIndex]].ToString());
            }

            // The column settings are read only when the column count is greater than 1. A count
            // of 1 or 0 skips the columns, equal width and divider lines entirely.
            if (secFormat.ContainsKey(KeyWords.NumberOfColumnsProperty[WordDocument.KeyIndex]) && int.Parse(secFormat[KeyWords.NumberOfColumnsProperty[WordDocument.KeyIndex]].ToString()) > 1)
            {
                if (secFormat.ContainsKey(KeyWords.ColumnsProperty[WordDocument.KeyIndex]))
                {
                    SerializeColumnLayout(secFormat, section);
                }

                if (secFormat.ContainsKey(KeyWords.EqualWidthProperty[WordDocument.KeyIndex]))
                {
                    section.PageSetup.EqualColumnWidth = Helper.ParseBoolValue(secFormat[KeyWords.EqualWidthProperty[WordDocument.KeyIndex]].ToString());
                }

                // The divider flag is written only when it parses as true. A false value leaves
                // whatever DrawLinesBetweenCols the section already had.
                if (secFormat.ContainsKey(KeyWords.LineBetweenColumnsProperty[WordDocument.KeyIndex]) && Helper.ParseBoolValue(secFormat[KeyWords.LineBetweenColumnsProperty[WordDocument.KeyIndex]].ToString()))
                {
                    section.PageSetup.DrawLinesBetweenCols = Helper.ParseBoolValue(secFormat[KeyWords.LineBetweenColumnsProperty[WordDocument.KeyIndex]].ToString());
                }

                // The column count is set after the explicit columns have been added through
                // SerializeColumnLayout.
                section.PageSetup.NumberOfColumns = int.Parse(secFormat[KeyWords.NumberOfColumnsProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.BreakCodeProperty[WordDocument.KeyIndex]))
            {
                section.BreakCode = (SectionBreakCode)Enum.Parse(typeof(SectionBreakCode), secFormat[KeyWords.BreakCodeProperty[WordDocument.KeyIndex]].ToString());
            }

            if (secFormat.ContainsKey(KeyWords.RestartPageNumberingProperty[WordDocument.KeyIndex]))
            {
                section.PageSetup.RestartPageNumbering = Helper.ParseBoolValue(secFormat[KeyWords.RestartPageNumberingProperty[WordDocument.KeyIndex]].ToString());
                // Whenever the restart flag is present, the starting number key is required as
                // well. This is true even when the flag is false, and a missing key throws
                // KeyNotFoundException.
                section.PageSetup.PageStartingNumber = int.Parse(secFormat[KeyWords.PageStartingNumberProperty[WordDocument.KeyIndex]].ToString());
            }
        }

        /// <summary>
        /// Adds one column per entry in input order. Each entry must have width and space values
        /// written with a decimal point.
        /// </summary>
        internal static void SerializeColumnLayout(Dictionary<string, object> secformat, IWSection section)
        {
            List<object> columnDetails = JsonSerializer.Deserialize<List<object>>(secformat[KeyWords.ColumnsProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
            foreach (object columnDetail in columnDetails)
            {
                Dictionary<string, object> dictionary = JsonSerializer.Deserialize<Dictionary<string, object>>(columnDetail.ToString(), (JsonSerializerOptions)null);
                // Invariant-culture parsing reads "36.5" as 36.5 even under a locale whose decimal
                // separator is a comma.
                float width = float.Parse(dictionary[KeyWords.WidthProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
                float space = float.Parse(dictionary[KeyWords.SpaceProperty[WordDocument.KeyIndex]].ToString(), CultureInfo.InvariantCulture);
                // Each call appends a column to the section. Existing columns are kept, so a
                // section that already has columns ends up with more.
                section.AddColumn(width, space);
            }
        }
    }
}
