/*
 * Exposes a FontListBox to accessibility clients as a list, reporting where it sits on screen and
 * building its Name and Description text from the control's current properties. The constructor
 * keeps the control, so each getter reads live values every time it is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public class FontListBoxAccessibility : System.Windows.Forms.Control.ControlAccessibleObject
    {
        FontListBox m_FontListBox;
        
        public FontListBoxAccessibility(FontListBox FontListBox)
            : base(FontListBox)
        {
            this.m_FontListBox = FontListBox;

        }

        public override Rectangle Bounds
        {
            get
            {
                
                // Only the client area is converted to screen coordinates, so any border outside
                // it is not part of the reported bounds.
                return m_FontListBox.RectangleToScreen(m_FontListBox.ClientRectangle);
            }

        }

        public override AccessibleRole Role
        {
            get
            {
               
                return AccessibleRole.List;
            }

        }

        public override string Name
        {
            get
            {
               
                // Gives the control name, four tab characters, then the visual style and selection
                // mode, separated by commas.
                return (this.m_FontListBox.Name + "\t\t\t\t" + "," + this.m_FontListBox.VisualStyle.ToString() + "," + this.m_FontListBox.SelectionMode.ToString());
            }
        }



        public override String Description
        {
            get
            {
                
                // The X, Y, width and height here come from the control's Bounds, which are
                // relative to its parent, not the screen rectangle reported by the Bounds property
                // above.
                return ("FontListBox" + "," + this.m_FontListBox.VisualStyle.ToString() + "," + this.m_FontListBox.SelectedIndices.ToString() + "," + this.m_FontListBox.SelectedItems.ToString() + "," + this.m_FontListBox.Bounds.X.ToString() + "," + this.m_FontListBox.Bounds.Y.ToString() + "," + this.m_FontListBox.Bounds.Width.ToString() + "," + this.m_FontListBox.Bounds.Height.ToString() + "," + this.m_FontListBox.Name.ToString() + "," + this.m_FontListBox.ContainsFocus.ToString() + "," + this.m_FontListBox.Enabled.ToString());
            }
        }
    }
}
