namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
#if WPF
    using System.Windows;
#elif !NETCORE
    using System.Drawing.Design;
#endif
    
    using System.Windows.Forms;
#if !WPF
    using System.ComponentModel.Design;
    
    using System.ComponentModel.Design.Serialization; 
#endif

    #region XPTaskBarRenderer

    internal class XPTaskBarRenderer
    {

        #region Color Properties

        internal virtual Color XPTaskBarBackColor
        {
            get
            {
                return SystemColors.Control;
            }
        }

        internal virtual Color XPTaskBarHeaderBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color XPTaskBarHeaderForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarItemBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarBorderColor
        {
            get
            {
                return Color.White;
            }
        }
       
        internal virtual Color XPTaskBarHighlightedItemBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color XPTaskBarHighlightedItemBorderColor
        {
            get
            {
                return Color.Gray;
            }
        }
        
        internal virtual Color XPTaskBarExpanderButtonArrowColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarDisabledHeaderBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color XPTaskBarDisabledHeaderForeColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color XPTaskBarDisabledItemBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarDisabledBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarDisabledExpanderButtonArrowColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarItemForeColor
        {
            get
            {
                return Color.White;
            }
        }       

        internal virtual Color XPTaskBarDisabledItemForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarDragDropIndicatorColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color XPTaskBarHeaderHoverbackColor
        {
            get
            {
                return Color.White;
            }
        }
                                        
        #endregion


        #region Functions

        internal static XPTaskBarRenderer GetColortable(XPTaskBarStyle style)
        {
            XPTaskBarRenderer colorTable = null;
            switch (style)
            {
                case XPTaskBarStyle.Office2016Colorful:
                    colorTable = new Office2016ColorfulXPTaskBarRenderer();
                    break;
                case XPTaskBarStyle.Office2016Black:
                    colorTable = new Office2016BlackXPTaskBarRenderer();
                    break;
                case XPTaskBarStyle.Office2016White:
                    colorTable = new Office2016WhiteXPTaskBarRenderer();
                    break;          
                case XPTaskBarStyle.Office2016DarkGray:
                    colorTable = new Office2016DarkGrayXPTaskBarRenderer();
                    break;
                default:
                    colorTable = null;
                    break;
            }
            return colorTable;
        }    
        #endregion
    }
   
    #endregion


    #region Office2016ColorfulXPTaskBarRenderer
   
    internal class Office2016ColorfulXPTaskBarRenderer : XPTaskBarRenderer
    {
        #region Color Properties
        
        internal override Color XPTaskBarBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal override Color XPTaskBarHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color XPTaskBarBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e6e6e6");
            }
        }

        internal override Color XPTaskBarHighlightedItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarHighlightedItemBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color XPTaskBarDisabledHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarDisabledHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarDisabledItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color XPTaskBarDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f4f4f4");
            }
        }

        internal override Color XPTaskBarDisabledExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }

        internal override Color XPTaskBarDisabledItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarDragDropIndicatorColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarHeaderHoverbackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#aeaeae");
            }
        }
                
       #endregion
    }
    #endregion
    
    #region Office2016BlackXPTaskBarRenderer
    
    internal class Office2016BlackXPTaskBarRenderer : XPTaskBarRenderer
    {
        #region Color Properties
        internal override Color XPTaskBarBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        internal override Color XPTaskBarHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }

        internal override Color XPTaskBarBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color XPTaskBarHighlightedItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarHighlightedItemBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarDisabledHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarDisabledHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        internal override Color XPTaskBarDisabledItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }

        internal override Color XPTaskBarDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color XPTaskBarDisabledExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        internal override Color XPTaskBarItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarDisabledItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        internal override Color XPTaskBarDragDropIndicatorColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarHeaderHoverbackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }
        #endregion
    }
    #endregion

    #region  Office2016WhiteXPTaskBarRenderer
    
    internal class Office2016WhiteXPTaskBarRenderer : XPTaskBarRenderer
    {
        #region Color Properties
        internal override Color XPTaskBarBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal override Color XPTaskBarHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color XPTaskBarBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e6e6e6");
            }
        }

        internal override Color XPTaskBarHighlightedItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarHighlightedItemBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color XPTaskBarDisabledHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarDisabledHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarDisabledItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color XPTaskBarDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarDisabledExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarDisabledItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarDragDropIndicatorColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color XPTaskBarHeaderHoverbackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#cde6f7");
            }
        }
        #endregion
    }
    #endregion

    #region Office2016DarkGrayXPTaskBarRenderer
    
    internal class Office2016DarkGrayXPTaskBarRenderer : XPTaskBarRenderer
    {
        #region Color Properties
        internal override Color XPTaskBarBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }

        internal override Color XPTaskBarHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color XPTaskBarHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#666666");
            }
        }

        internal override Color XPTaskBarBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarHighlightedItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarHighlightedItemBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarDisabledHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color XPTaskBarDisabledHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarDisabledItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#666666");
            }
        }

        internal override Color XPTaskBarDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarDisabledExpanderButtonArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }

        internal override Color XPTaskBarItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color XPTaskBarDisabledItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color XPTaskBarDragDropIndicatorColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color XPTaskBarHeaderHoverbackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }
        #endregion
    }
    #endregion
}
