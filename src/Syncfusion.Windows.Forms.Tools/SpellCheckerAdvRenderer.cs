/*
 * Supplies the colors for painting the spell-checker dialog, its caption bar, borders and
 * suggestion list box, plus the options dialog and the custom dictionary dialog, in four Office
 * 2016 styles. The base class holds the Colorful palette as private fields parsed from hex strings
 * when an instance is constructed, and exposes each through a read-only virtual property. Each of
 * the three subclasses declares its own private fields under the same names and overrides all
 * twenty properties to return them, so code reading through a base-typed reference gets the
 * subclass palette. GetColorTable is the entry point: it maps a SpellCheckerAdvStyle to a fresh
 * instance, or returns null for any other value. No shown member changes a field after
 * construction, and instances share no state.
 */
#region uses

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds the Office 2016 Colorful palette and is the type through which every theme table is
    /// read. Its properties are virtual, so a subclass can swap in a whole palette while callers
    /// keep using this type.
    /// </summary>
    internal class SpellCheckerAdvRenderer
    {
        #region Fields

        /// <summary>
        /// Each field is parsed once per instance by ColorTranslator.FromHtml. A six-digit hex
        /// string yields an opaque color; for example #f0f0f0 gives R=G=B=240 with alpha 255.
        /// Subclass instances still create these fields, but only properties the subclass leaves
        /// unoverridden would read them, because private fields cannot be reached or replaced from
        /// a subclass.
        /// </summary>
        private Color spellCheckerDialogBackColor=ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Text uses #444444 (68 per channel) against the 240 gray surfaces. Every foreground field
        /// in this class uses the same value.
        /// </summary>
        private Color spellCheckerDialogForeColor=ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Borders use #d4d4d4 (212 per channel), only slightly darker than the 240 surface.
        /// Dialog, panel, options and custom dictionary borders all share this value here.
        /// </summary>
        private Color spellCheckerDialogBorderColor=ColorTranslator.FromHtml("#d4d4d4");
        private Color spellCheckerDialogPanelBorderColor=ColorTranslator.FromHtml("#d4d4d4");
        private Color spellCheckerDialogCaptionBarBackColor=ColorTranslator.FromHtml("#f0f0f0");
        private Color spellCheckerDialogCaptionBarForeColor=ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// List rows use a near-white #fdfdfd (253 per channel), so the list stands out from the
        /// 240 dialog gray.
        /// </summary>
        private Color spellCheckerListBoxItemsBackColor=ColorTranslator.FromHtml("#fdfdfd");
        private Color spellCheckerListBoxItemsForeColor=ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Selection darkens the row to #c5c5c5 (197) while the text stays #444444. This keeps
        /// selected text readable without changing the foreground.
        /// </summary>
        private Color spellCheckerListBoxItemsSelectedBackColor=ColorTranslator.FromHtml("#c5c5c5");
        private Color spellCheckerListBoxItemsSelectedForeColor=ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// The options dialog repeats the main dialog's back, fore and caption colors, so both
        /// windows look alike in this theme.
        /// </summary>
        private Color spellCheckerOptionsDialogBackColor=ColorTranslator.FromHtml("#f0f0f0");
        private Color spellCheckerOptionsDialogForeColor=ColorTranslator.FromHtml("#444444");
        private Color spellCheckerOptionsDialogCaptionBarBackColor=ColorTranslator.FromHtml("#f0f0f0");
        private Color spellCheckerOptionsDialogCaptionBarForeColor=ColorTranslator.FromHtml("#444444");
        private Color spellCheckerOptionsDialogBorderColor=ColorTranslator.FromHtml("#d4d4d4");
        /// <summary>
        /// The custom dictionary dialog uses the same five values as the options dialog. Changing
        /// one of them here affects only the Colorful theme.
        /// </summary>
        private Color spellCheckerCustomDictionaryDialogBackColor=ColorTranslator.FromHtml("#f0f0f0");
        private Color spellCheckerCustomDictionaryDialogForeColor=ColorTranslator.FromHtml("#444444");
        private Color spellCheckerCustomDictionaryDialogBorderColor = ColorTranslator.FromHtml("#d4d4d4");
        private Color spellCheckerCustomDictionaryDialogCaptionBarBackColor=ColorTranslator.FromHtml("#f0f0f0");
        private Color spellCheckerCustomDictionaryDialogCaptionBarForeColor=ColorTranslator.FromHtml("#444444");

        #endregion

        #region Properties
        /// <summary>
        /// The property has no setter, so a palette is fixed for the life of an instance. A theme
        /// that needs another value must override this property; otherwise its instances return
        /// #f0f0f0 from the field above.
        /// </summary>
        internal virtual Color SpellCheckerDialogBackColor
        {
            get
            {
                return spellCheckerDialogBackColor;
            }
         }
        /// <summary>
        /// This is paired with SpellCheckerDialogBackColor. Keeping the two apart (68 against 240
        /// here) is what makes dialog text legible in this theme.
        /// </summary>
        internal virtual Color SpellCheckerDialogForeColor
        {
            get
            {
                return spellCheckerDialogForeColor;
            }
        }

        /// <summary>
        /// The outer dialog border and the panel border below hold equal values in this palette but
        /// are separate properties, so a subclass can give them different colors.
        /// </summary>
        internal virtual Color SpellCheckerDialogBorderColor
        {
            get
            {
                return spellCheckerDialogBorderColor;
            }
        }

        /// <summary>
        /// This is the border drawn around panels inside the dialog. It is read separately from the
        /// outer border, although every palette in this document assigns the two the same value.
        /// </summary>
        internal virtual Color SpellCheckerDialogPanelBorderColor
        {
            get
            {
                return spellCheckerDialogPanelBorderColor;
            }
        }

        /// <summary>
        /// The caption bar back matches the dialog back (#f0f0f0), so the title area blends into
        /// the body rather than forming a separate band.
        /// </summary>
        internal virtual Color SpellCheckerDialogCaptionBarBackColor
        {
            get
            {
                return spellCheckerDialogCaptionBarBackColor;
            }
        }
        internal virtual Color SpellCheckerDialogCaptionBarForeColor
        {
            get
            {
                return spellCheckerDialogCaptionBarForeColor;
            }

        }
        /// <summary>
        /// This is the unselected row background. It is paired with
        /// SpellCheckerListBoxItemsForeColor for item text.
        /// </summary>
        internal virtual Color SpellCheckerListBoxItemsBackColor
        {
            get
            {
                return spellCheckerListBoxItemsBackColor;
            }
        }
        internal virtual Color SpellCheckerListBoxItemsForeColor
        {
            get
            {
                return spellCheckerListBoxItemsForeColor;
            }
        }
        /// <summary>
        /// This is applied only to the selected list item. Together with
        /// SpellCheckerListBoxItemsSelectedForeColor it defines the highlight.
        /// </summary>
        internal virtual Color SpellCheckerListBoxItemsSelectedBackColor
        {
            get
            {
                return spellCheckerListBoxItemsSelectedBackColor;
            }
        }
        internal virtual Color SpellCheckerListBoxItemsSelectedForeColor
        {
            get
            {
                return spellCheckerListBoxItemsSelectedForeColor;
            }
        }
        /// <summary>
        /// This is the options dialog surface color. It is independent of the main dialog's
        /// property, so the two can diverge in a subclass even though all four palettes give them
        /// equal values.
        /// </summary>
        internal virtual Color SpellCheckerOptionsDialogBackColor
        {
            get
            {
                return spellCheckerOptionsDialogBackColor;
            }
        }
        internal virtual Color SpellCheckerOptionsDialogForeColor
        {
            get
            {
                return spellCheckerOptionsDialogForeColor;
            }
        }
        /// <summary>
        /// This is the options dialog's border. Like the other border properties it returns #d4d4d4
        /// in this class.
        /// </summary>
        internal virtual Color SpellCheckerOptionsDialogBorderColor
        {
            get
            {
                return spellCheckerOptionsDialogBorderColor;
            }
        }
        internal virtual Color SpellCheckerOptionsDialogCaptionBarBackColor
        {
            get
            {
                return spellCheckerOptionsDialogCaptionBarBackColor;
            }
        }
        internal virtual Color SpellCheckerOptionsDialogCaptionBarForeColor
        {
            get
            {
                return spellCheckerOptionsDialogCaptionBarForeColor;
            }
        }
        /// <summary>
        /// This is the custom dictionary dialog's surface. It is paired with the fore color below
        /// for text drawn on it.
        /// </summary>
        internal virtual Color SpellCheckerCustomDictionaryDialogBackColor
        {
            get
            {
                return spellCheckerCustomDictionaryDialogBackColor;
            }
        }
        internal virtual Color SpellCheckerCustomDictionaryDialogForeColor
        {
            get
            {
                return spellCheckerCustomDictionaryDialogForeColor;
            }
        }
        /// <summary>
        /// This is the custom dictionary dialog's outer border. It is separate from the main dialog
        /// border for the same reason as the options dialog border.
        /// </summary>
        internal virtual Color SpellCheckerCustomDictionaryDialogBorderColor
        {
            get
            {
                return spellCheckerCustomDictionaryDialogBorderColor;
            }
        }
        internal virtual Color SpellCheckerCustomDictionaryDialogCaptionBarBackColor
        {
            get
            {
                return spellCheckerCustomDictionaryDialogCaptionBarBackColor;
            }
        }
        /// <summary>
        /// This is the last of the twenty properties. Any new color property added here needs a
        /// matching override in each of the three subclasses, or those themes will return the
        /// Colorful value for it.
        /// </summary>
        internal virtual Color SpellCheckerCustomDictionaryDialogCaptionBarForeColor
        {
            get
            {
                return spellCheckerCustomDictionaryDialogCaptionBarForeColor;
            }
        }
        #endregion

        /// <summary>
        /// gets style color for given SpellCheckerAdvStyle .
        /// </summary>
        /// <param name="Style">SpellCheckerAdvStyle</param>
        internal static SpellCheckerAdvRenderer GetColorTable(SpellCheckerAdvStyle Style)
        {
            // The null start is overwritten by every case, including default, so this initial
            // value is never the result on its own.
            SpellCheckerAdvRenderer item = null;
            // Only the four Office 2016 styles are mapped. Any other SpellCheckerAdvStyle value,
            // including an integer cast to the enum that names no member, reaches default.
            switch (Style)
            {
                //Office 2016 colorful theme is applied.
                case SpellCheckerAdvStyle.Office2016Colorful:
                    // Colorful is served by the base class itself, so its values come from the
                    // fields at the top of this class.
                    item = new SpellCheckerAdvRenderer();
                    break;
                //Office 2016 white theme is applied.
                case SpellCheckerAdvStyle.Office2016White:
                    // Each call constructs a new table. Two calls with the same style return
                    // distinct objects holding equal colors, so comparing tables by reference does
                    // not tell whether they hold the same theme.
                    item = new Office2016WhiteSpellCheckerAdvRenderer();
                    break;
                //Office 2016 dark gray theme is applied
                case SpellCheckerAdvStyle.Office2016DarkGray:
                    // For example, Office2016DarkGray returns a DarkGray table whose
                    // SpellCheckerDialogBackColor is #666666 (102 per channel), not the base's 240
                    // gray.
                    item = new Office2016DarkGraySpellCheckerAdvRenderer();
                    break;
                //Office 2016 black theme is applied
                case SpellCheckerAdvStyle.Office2016Black:
                    item = new Office2016BlackSpellCheckerAdvRenderer();
                    break;
                // Unmapped styles yield null. A caller that reads a property without checking
                // would hit a NullReferenceException.
                default:
                    item = null;
                    break;

            }
            // The result is typed as the base class. Callers read colors through the virtual
            // properties and need not know which subclass they received.
            return item;
        }
    }
    //Office 2016 White spellchecker
   internal class Office2016WhiteSpellCheckerAdvRenderer: SpellCheckerAdvRenderer
   {
       #region Fields

       /// <summary>
       /// White replaces the 240 gray surfaces with pure white #FFFFFF (255 per channel). Text
       /// stays at #444444.
       /// </summary>
       private Color spellCheckerDialogBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerDialogForeColor =  ColorTranslator.FromHtml("#444444");
       /// <summary>
       /// Borders take the text color #444444 rather than the base's #d4d4d4, so they are much
       /// darker against white than the Colorful borders are against gray.
       /// </summary>
       private Color spellCheckerDialogBorderColor =ColorTranslator.FromHtml("#444444");
       private Color spellCheckerDialogPanelBorderColor = ColorTranslator.FromHtml("#444444");
       private Color spellCheckerDialogCaptionBarBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerDialogCaptionBarForeColor = ColorTranslator.FromHtml("#444444");
       /// <summary>
       /// List rows match the dialog's white, so in this theme the list is set apart by its border
       /// rather than by its fill.
       /// </summary>
       private Color spellCheckerListBoxItemsBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerListBoxItemsForeColor = ColorTranslator.FromHtml("#444444");
       /// <summary>
       /// Selection is the only non-gray color in this palette: #b1d6f0 is R=177, G=214, B=240, a
       /// light blue behind unchanged #444444 text.
       /// </summary>
       private Color spellCheckerListBoxItemsSelectedBackColor=ColorTranslator.FromHtml("#b1d6f0");
       private Color spellCheckerListBoxItemsSelectedForeColor=ColorTranslator.FromHtml("#444444");
       /// <summary>
       /// The options and custom dictionary dialogs repeat the main dialog's white surface, #444444
       /// text and #444444 border.
       /// </summary>
       private Color spellCheckerOptionsDialogBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerOptionsDialogForeColor=ColorTranslator.FromHtml("#444444");
       private Color spellCheckerOptionsDialogCaptionBarBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerOptionsDialogCaptionBarForeColor=ColorTranslator.FromHtml("#444444");
       private Color spellCheckerOptionsDialogBorderColor=ColorTranslator.FromHtml("#444444");
       private Color spellCheckerCustomDictionaryDialogBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerCustomDictionaryDialogForeColor = ColorTranslator.FromHtml("#444444");
       private Color spellCheckerCustomDictionaryDialogBorderColor = ColorTranslator.FromHtml("#444444");
       private Color spellCheckerCustomDictionaryDialogCaptionBarBackColor = ColorTranslator.FromHtml("#FFFFFF");
       private Color spellCheckerCustomDictionaryDialogCaptionBarForeColor = ColorTranslator.FromHtml("#444444");

       #endregion

       #region Properties
       /// <summary>
       /// Each override returns this class's own private field of the same name. The base field is
       /// out of reach here, so without the override the base's #f0f0f0 would be returned.
       /// </summary>
       internal override Color SpellCheckerDialogBackColor
       {
           get
           {
               return spellCheckerDialogBackColor;
           }
       }
       internal override Color SpellCheckerDialogForeColor
       {
           get
           {
               return spellCheckerDialogForeColor;
           }
       }

       /// <summary>
       /// This returns #444444, so the outer border has the same color as the dialog text.
       /// </summary>
       internal override Color SpellCheckerDialogBorderColor
       {
           get
           {
               return spellCheckerDialogBorderColor;
           }
       }

       internal override Color SpellCheckerDialogPanelBorderColor
       {
           get
           {
               return spellCheckerDialogPanelBorderColor;
           }
       }
       internal override Color SpellCheckerDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerDialogCaptionBarBackColor;
           }
       }
       internal override Color SpellCheckerDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerDialogCaptionBarForeColor;
           }
       }
       /// <summary>
       /// This returns #FFFFFF, the same as the dialog back, for unselected rows.
       /// </summary>
       internal override Color SpellCheckerListBoxItemsBackColor
       {
           get
           {
               return spellCheckerListBoxItemsBackColor;
           }
       }
       internal override Color SpellCheckerListBoxItemsForeColor
       {
           get
           {
               return spellCheckerListBoxItemsForeColor;
           }
       }
       /// <summary>
       /// This returns the light blue #b1d6f0. It is the property that visibly differs from the
       /// Colorful theme's gray selection.
       /// </summary>
       internal override Color SpellCheckerListBoxItemsSelectedBackColor
       {
           get
           {
               return spellCheckerListBoxItemsSelectedBackColor;
           }
       }
       internal override Color SpellCheckerListBoxItemsSelectedForeColor
       {
           get
           {
               return spellCheckerListBoxItemsSelectedForeColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogBackColor
       {
           get
           {
               return spellCheckerOptionsDialogBackColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogForeColor
       {
           get
           {
               return spellCheckerOptionsDialogForeColor;
           }
       }
       /// <summary>
       /// This returns #444444 for the options dialog border, consistent with the main dialog
       /// border in this palette.
       /// </summary>
       internal override Color SpellCheckerOptionsDialogBorderColor
       {
           get
           {
               return spellCheckerOptionsDialogBorderColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerOptionsDialogCaptionBarBackColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerOptionsDialogCaptionBarForeColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogBackColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogBackColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogForeColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogForeColor;
           }
       }
       /// <summary>
       /// This returns #444444 for the custom dictionary dialog border, matching the other borders
       /// in this theme.
       /// </summary>
       internal override Color SpellCheckerCustomDictionaryDialogBorderColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogBorderColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogCaptionBarBackColor;
           }
       }
       /// <summary>
       /// All twenty base properties are overridden in this class, so no Colorful value appears in
       /// the White palette.
       /// </summary>
       internal override Color SpellCheckerCustomDictionaryDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogCaptionBarForeColor;
           }
       }
       #endregion
   }

    //Office 2016 black
   internal class Office2016BlackSpellCheckerAdvRenderer : SpellCheckerAdvRenderer
   {
       #region Fields

       /// <summary>
       /// Black reverses the light schemes: surfaces are dark #262626 (38 per channel) and text is
       /// light #d3d3d3 (211).
       /// </summary>
       private Color spellCheckerDialogBackColor = ColorTranslator.FromHtml("#262626");
       private Color spellCheckerDialogForeColor = ColorTranslator.FromHtml("#d3d3d3");
       /// <summary>
       /// Borders are #444444 (68), a little lighter than the 38 surface, so edges show as a faint
       /// lighter line.
       /// </summary>
       private Color spellCheckerDialogBorderColor=ColorTranslator.FromHtml("#444444");
       private Color spellCheckerDialogPanelBorderColor = ColorTranslator.FromHtml("#444444");
       private Color spellCheckerDialogCaptionBarBackColor = ColorTranslator.FromHtml("#262626");
       private Color spellCheckerDialogCaptionBarForeColor = ColorTranslator.FromHtml("#d3d3d3");
       /// <summary>
       /// List rows are lighter than the dialog (#444444, 68) and have the same value as the
       /// borders.
       /// </summary>
       private Color spellCheckerListBoxItemsBackColor = ColorTranslator.FromHtml("#444444");
       private Color spellCheckerListBoxItemsForeColor = ColorTranslator.FromHtml("#d3d3d3");
       /// <summary>
       /// Selection raises brightness to #666666 (102), unlike the light themes where selection
       /// darkens the row. The text stays #d3d3d3.
       /// </summary>
       private Color spellCheckerListBoxItemsSelectedBackColor=ColorTranslator.FromHtml("#666666");
       private Color spellCheckerListBoxItemsSelectedForeColor=ColorTranslator.FromHtml("#d3d3d3");
       /// <summary>
       /// The options and custom dictionary dialogs use the same surface, text and border values as
       /// the main dialog.
       /// </summary>
       private Color spellCheckerOptionsDialogBackColor = ColorTranslator.FromHtml("#262626");
       private Color spellCheckerOptionsDialogForeColor=ColorTranslator.FromHtml("#d3d3d3");
       private Color spellCheckerOptionsDialogCaptionBarBackColor = ColorTranslator.FromHtml("#262626");
       private Color spellCheckerOptionsDialogCaptionBarForeColor=ColorTranslator.FromHtml("#d3d3d3");
       private Color spellCheckerOptionsDialogBorderColor=ColorTranslator.FromHtml("#444444");
       private Color spellCheckerCustomDictionaryDialogBackColor = ColorTranslator.FromHtml("#262626");
       private Color spellCheckerCustomDictionaryDialogForeColor = ColorTranslator.FromHtml("#d3d3d3");
       private Color spellCheckerCustomDictionaryDialogBorderColor = ColorTranslator.FromHtml("#444444");
       private Color spellCheckerCustomDictionaryDialogCaptionBarBackColor = ColorTranslator.FromHtml("#262626");
       private Color spellCheckerCustomDictionaryDialogCaptionBarForeColor = ColorTranslator.FromHtml("#d3d3d3");

       #endregion

       #region Properties
       /// <summary>
       /// The override returns #262626 from this class's field. Every foreground property in this
       /// class returns #d3d3d3 to contrast with it.
       /// </summary>
       internal override Color SpellCheckerDialogBackColor
       {
           get
           {
               return spellCheckerDialogBackColor;
           }
       }
       internal override Color SpellCheckerDialogForeColor
       {
           get
           {
               return spellCheckerDialogForeColor;
           }
       }

       internal override Color SpellCheckerDialogBorderColor
       {
           get
           {
               return spellCheckerDialogBorderColor;
           }
       }

       /// <summary>
       /// The panel border is #444444, the same as the outer border and the list row back.
       /// </summary>
       internal override Color SpellCheckerDialogPanelBorderColor
       {
           get
           {
               return spellCheckerDialogPanelBorderColor;
           }
       }
       internal override Color SpellCheckerDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerDialogCaptionBarBackColor;
           }
       }
       internal override Color SpellCheckerDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerDialogCaptionBarForeColor;
           }
       }
       /// <summary>
       /// This returns #444444, so unselected rows sit on a background that differs from the 38
       /// dialog surface.
       /// </summary>
       internal override Color SpellCheckerListBoxItemsBackColor
       {
           get
           {
               return spellCheckerListBoxItemsBackColor;
           }
       }
       internal override Color SpellCheckerListBoxItemsForeColor
       {
           get
           {
               return spellCheckerListBoxItemsForeColor;
           }
       }
       /// <summary>
       /// This returns #666666, the brightest back color in this palette, so the selected row
       /// stands out on the dark list.
       /// </summary>
       internal override Color SpellCheckerListBoxItemsSelectedBackColor
       {
           get
           {
               return spellCheckerListBoxItemsSelectedBackColor;
           }
       }
       internal override Color SpellCheckerListBoxItemsSelectedForeColor
       {
           get
           {
               return spellCheckerListBoxItemsSelectedForeColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogBackColor
       {
           get
           {
               return spellCheckerOptionsDialogBackColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogForeColor
       {
           get
           {
               return spellCheckerOptionsDialogForeColor;
           }
       }
       /// <summary>
       /// This returns #444444 for the options dialog border, keeping all borders in this theme
       /// identical.
       /// </summary>
       internal override Color SpellCheckerOptionsDialogBorderColor
       {
           get
           {
               return spellCheckerOptionsDialogBorderColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerOptionsDialogCaptionBarBackColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerOptionsDialogCaptionBarForeColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogBackColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogBackColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogForeColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogForeColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogBorderColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogBorderColor;
           }
       }
       /// <summary>
       /// This returns #262626, so the custom dictionary caption bar blends into its dark body as
       /// in the other dialogs.
       /// </summary>
       internal override Color SpellCheckerCustomDictionaryDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogCaptionBarBackColor;
           }
       }
       /// <summary>
       /// Like White, this class overrides all twenty properties, so none of the base fields are
       /// read for a Black table.
       /// </summary>
       internal override Color SpellCheckerCustomDictionaryDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogCaptionBarForeColor;
           }
       }
       #endregion

   }
   //Office 2016 dark gray
   internal class Office2016DarkGraySpellCheckerAdvRenderer : SpellCheckerAdvRenderer
   {
       #region Fields

       /// <summary>
       /// Dark gray uses mid-gray surfaces #666666 (102 per channel) with near-white text #f0f0f0
       /// (240).
       /// </summary>
       private Color spellCheckerDialogBackColor = ColorTranslator.FromHtml("#666666");
       private Color spellCheckerDialogForeColor = ColorTranslator.FromHtml("#f0f0f0");
       /// <summary>
       /// Borders are darker than the surface at #363636 (54), so edges show as a dark outline.
       /// </summary>
       private Color spellCheckerDialogBorderColor=ColorTranslator.FromHtml("#363636");
       private Color spellCheckerDialogPanelBorderColor = ColorTranslator.FromHtml("#363636");
       private Color spellCheckerDialogCaptionBarBackColor = ColorTranslator.FromHtml("#666666");
       private Color spellCheckerDialogCaptionBarForeColor = ColorTranslator.FromHtml("#f0f0f0");
       /// <summary>
       /// The list box reverses the dialog's contrast: light rows #d3d3d3 (211) with dark text
       /// #262626 (38).
       /// </summary>
       private Color spellCheckerListBoxItemsBackColor = ColorTranslator.FromHtml("#d3d3d3");
       private Color spellCheckerListBoxItemsForeColor = ColorTranslator.FromHtml("#262626");
       /// <summary>
       /// Selection darkens the row to #969696 (150), still lighter than the 102 dialog surface,
       /// and keeps the dark #262626 text.
       /// </summary>
       private Color spellCheckerListBoxItemsSelectedBackColor=ColorTranslator.FromHtml("#969696");
       private Color spellCheckerListBoxItemsSelectedForeColor=ColorTranslator.FromHtml("#262626");
       /// <summary>
       /// The options and custom dictionary dialogs repeat the main dialog's #666666 surface,
       /// #f0f0f0 text and #363636 border.
       /// </summary>
       private Color spellCheckerOptionsDialogBackColor = ColorTranslator.FromHtml("#666666");
       private Color spellCheckerOptionsDialogForeColor=ColorTranslator.FromHtml("#f0f0f0");
       private Color spellCheckerOptionsDialogCaptionBarBackColor = ColorTranslator.FromHtml("#666666");
       private Color spellCheckerOptionsDialogCaptionBarForeColor=ColorTranslator.FromHtml("#f0f0f0");
       private Color spellCheckerOptionsDialogBorderColor=ColorTranslator.FromHtml("#363636");
       private Color spellCheckerCustomDictionaryDialogBackColor = ColorTranslator.FromHtml("#666666");
       private Color spellCheckerCustomDictionaryDialogForeColor = ColorTranslator.FromHtml("#f0f0f0");
       private Color spellCheckerCustomDictionaryDialogBorderColor =ColorTranslator.FromHtml("#363636");
       private Color spellCheckerCustomDictionaryDialogCaptionBarBackColor = ColorTranslator.FromHtml("#666666");
       private Color spellCheckerCustomDictionaryDialogCaptionBarForeColor = ColorTranslator.FromHtml("#f0f0f0");

       #endregion

       #region Properties
       /// <summary>
       /// This returns #666666 from this class's own field. It is the value that GetColorTable's
       /// DarkGray case delivers for the dialog surface.
       /// </summary>
       internal override Color SpellCheckerDialogBackColor
       {
           get
           {
               return spellCheckerDialogBackColor;
           }
       }
       internal override Color SpellCheckerDialogForeColor
       {
           get
           {
               return spellCheckerDialogForeColor;
           }
       }

       /// <summary>
       /// This returns #363636. It and the other three border properties below all return this
       /// value.
       /// </summary>
       internal override Color SpellCheckerDialogBorderColor
       {
           get
           {
               return spellCheckerDialogBorderColor;
           }
       }

       internal override Color SpellCheckerDialogPanelBorderColor
       {
           get
           {
               return spellCheckerDialogPanelBorderColor;
           }
       }
       internal override Color SpellCheckerDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerDialogCaptionBarBackColor;
           }
       }
       internal override Color SpellCheckerDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerDialogCaptionBarForeColor;
           }
       }
       /// <summary>
       /// This returns #d3d3d3. Code that draws list text must use
       /// SpellCheckerListBoxItemsForeColor (#262626) rather than the dialog fore, because #f0f0f0
       /// text would barely show on these rows.
       /// </summary>
       internal override Color SpellCheckerListBoxItemsBackColor
       {
           get
           {
               return spellCheckerListBoxItemsBackColor;
           }
       }
       internal override Color SpellCheckerListBoxItemsForeColor
       {
           get
           {
               return spellCheckerListBoxItemsForeColor;
           }
       }
       /// <summary>
       /// This returns #969696, the highlight behind selected items. It is lower than the row's 211
       /// but higher than the dialog's 102.
       /// </summary>
       internal override Color SpellCheckerListBoxItemsSelectedBackColor
       {
           get
           {
               return spellCheckerListBoxItemsSelectedBackColor;
           }
       }
       internal override Color SpellCheckerListBoxItemsSelectedForeColor
       {
           get
           {
               return spellCheckerListBoxItemsSelectedForeColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogBackColor
       {
           get
           {
               return spellCheckerOptionsDialogBackColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogForeColor
       {
           get
           {
               return spellCheckerOptionsDialogForeColor;
           }
       }
       /// <summary>
       /// This returns #363636 for the options dialog border, matching the main dialog border.
       /// </summary>
       internal override Color SpellCheckerOptionsDialogBorderColor
       {
           get
           {
               return spellCheckerOptionsDialogBorderColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerOptionsDialogCaptionBarBackColor;
           }
       }
       internal override Color SpellCheckerOptionsDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerOptionsDialogCaptionBarForeColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogBackColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogBackColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogForeColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogForeColor;
           }
       }
       /// <summary>
       /// This returns #363636, consistent with the other border properties in this palette.
       /// </summary>
       internal override Color SpellCheckerCustomDictionaryDialogBorderColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogBorderColor;
           }
       }
       internal override Color SpellCheckerCustomDictionaryDialogCaptionBarBackColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogCaptionBarBackColor;
           }
       }
       /// <summary>
       /// This is the last of the twenty overrides in this class. With all of them in place, a
       /// DarkGray table never returns a Colorful value.
       /// </summary>
       internal override Color SpellCheckerCustomDictionaryDialogCaptionBarForeColor
       {
           get
           {
               return spellCheckerCustomDictionaryDialogCaptionBarForeColor;
           }
       }
       #endregion
   }
}
