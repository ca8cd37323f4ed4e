/*
 * Holds the four colors used to paint normal and selected font list items, with the choice made by
 * theme name. GetColorTable maps a theme string to an instance. The base class carries the
 * Office2016Colorful colors, and the other themes use their own renderer types, which may change
 * the colors through the virtual getters.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Fontlistboxrenderer
    {
        /// <summary>
        /// Defaults are a white background and dark gray text, and selected items get a light gray
        /// background with darker text.
        /// </summary>
        private Color normalBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color normalTextColor = ColorTranslator.FromHtml("#444444");
        private Color selectedBackColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color selectedTextColor = ColorTranslator.FromHtml("#2b2b2b");

        public virtual Color NormalBackColor
        {
            get { return normalBackColor; }           
        }

        public virtual Color NormalTextColor
        {
            get { return normalTextColor; }
        }

        public virtual Color SelectedBackColor
        {
            get { return selectedBackColor; }
        }

        public virtual Color SelectedTextColor
        {
            get { return selectedTextColor; }
        }


        public static Fontlistboxrenderer GetColorTable(string theme)
        {
            Fontlistboxrenderer table = null;
            // Matching is exact and case-sensitive, so "office2016white" or a null theme falls
            // through to the default case.
            switch (theme)
            {
                case "Office2016Colorful":
                    table = new  Fontlistboxrenderer();
                    break;

                case "Office2016White":
                    table = new Office2016WhiteFontListBoxRenderer();
                    break;

                case "Office2016DarkGray":
                    table = new Office2016DarkGrayFontListBoxRenderer();
                    break;

                case "Office2016Black":
                    table = new Office2016BlackFontListBoxRenderer();
                    break;

                default:
                    // Unknown themes yield null, so callers must check the result before reading
                    // colors.
                    table = null;
                    break;
            }
            return table;
        } 

    }
}
