/*
 * Draws a caret as an adorner by shifting the inherited InnerControl right by a stored offset and
 * sizing it to a stored width and height. MoveCaret updates the offset, width and tooltip, then
 * re-runs ArrangeOverride at once. SetTemplate swaps the inner control's template or resets it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared
{
    /// <summary>
    /// Caret Adorner
    /// </summary>
    public class CaretAdorner : TemplatedAdornerBase
    {
        private double m_widthToCaret;
        /// <summary>
        /// Despite its name, this holds the caret height from the constructor; a negative value
        /// keeps the height passed to ArrangeOverride.
        /// </summary>
        private double m_weightCaret;
        internal double m_widthCaret;        

        /// <summary>
        /// Initialize Caret Adorner
        /// </summary>
        public CaretAdorner(UIElement adornedElement, double widthToCaret, double height, double width, System.Windows.Input.Cursor cursor, object toolTip)
            : base(adornedElement)
        {
            this.Cursor = cursor;            
            m_widthToCaret = widthToCaret;
            m_weightCaret = height;
            m_widthCaret = width;
            this.ToolTip = toolTip;
        }

        internal void MoveCaret(double widthTo, double width, object toolTip)
        {
            m_widthToCaret = widthTo;
            m_widthCaret = width;
            this.ToolTip = toolTip;
            // Calls ArrangeOverride directly with DesiredSize rather than waiting for a layout
            // pass, so the new offset and width take effect immediately; the height is left
            // unchanged.
            ArrangeOverride(this.DesiredSize);
        }        
      

        internal void SetTemplate(ControlTemplate controlTemplate)
        {
            if (controlTemplate != null)
            {
                InnerControl.Template = controlTemplate;
                return;
            }

            // A null template clears the local value, so the control falls back to whatever
            // template its style or default supplies.
            InnerControl.ClearValue(Control.TemplateProperty);
        }

        /// <summary>
        /// Arrange
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            
            Control toArrange = InnerControl;
            

            if (m_widthCaret >= 0)
            {
                finalSize.Width = m_widthCaret;
            }

            if (m_weightCaret >= 0)
            {
                finalSize.Height = m_weightCaret;
            }

            // The caret moves by a render transform, not by the arrange rect, so it is arranged at
            // the origin; for example, offset 12 and width 2 arrange a 2-wide box that is drawn 12
            // units to the right.
            toArrange.RenderTransform = new TranslateTransform(m_widthToCaret, 0);
            toArrange.Arrange(new Rect(finalSize));
            return toArrange.RenderSize;
        }
    }
}
