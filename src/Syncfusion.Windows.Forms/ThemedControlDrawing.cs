/*
 * Subclasses of ThemedControlDrawing, each passing a theme class name (EDIT, COMBOBOX, BUTTON or
 * TREEVIEW) to the base constructor. The edit and drop-down subclasses turn a flag or a
 * ButtonState into a part id and a state id, and pass them with the rectangle to the inherited
 * DrawThemeBackground.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Security.Permissions;

using Syncfusion.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms
{
    public class ThemedEditDrawing : ThemedControlDrawing
    {
        public ThemedEditDrawing()
            : base("EDIT")
        { }
        public ThemedEditDrawing(IComponent owner)
            : base("EDIT", owner)
        { }

        /// <summary>
        /// Always uses the edit-text part; enabled only chooses between the normal and the disabled
        /// state.
        /// </summary>
        public void DrawEditBoxBackground(Graphics g, Rectangle rect, bool enabled)
        {
            int iPart = NativeMethods.EP_EDITTEXT;
            int iState = 0;

            if (!enabled)
            {
                iState = NativeMethods.ETS_DISABLED; 
            }
            else
            {
                iState = NativeMethods.ETS_NORMAL;
            }

            DrawThemeBackground(g, iPart, iState, rect);
        }

        public Size GetThemeBorderSize()
        {
            // Read from GetSystemMetrics, not from the theme, so the result doesn't depend on this
            // instance.
            int cxBorder = NativeMethods.GetSystemMetrics(5);
            int cyBorder = NativeMethods.GetSystemMetrics(6);
            return new Size(cxBorder, cyBorder);
        }
    }

    public class ThemedDropDownButtonDrawing : ThemedControlDrawing
    {
        public ThemedDropDownButtonDrawing() : base("COMBOBOX") { }

        public void DrawDropDownButton(Graphics g, Rectangle rect, ButtonState btnState)
        {
            int iPart = NativeMethods.CP_DROPDOWNBUTTON;
            int iState;
            // The checks run in order of priority, so a combined state such as Inactive plus
            // Pushed draws disabled. Checked is drawn as the hot state.
            if ((btnState & ButtonState.Inactive) > 0)      //if ButtonState is Inactive
                iState = NativeMethods.CBXS_DISABLED;
            else if ((btnState & ButtonState.Pushed) > 0)   // If ButtonState is Pushed 
                iState = NativeMethods.CBXS_PRESSED;
            else if ((btnState & ButtonState.Checked) > 0)   //if ButtonState is Checked 
                iState = NativeMethods.CBXS_HOT;
            else                                            //Otherwise Normal
                iState = NativeMethods.CBXS_NORMAL;

            DrawThemeBackground(g, iPart, iState, rect);
        }
    }
    public class ThemedButtonDrawing : ThemedControlDrawing
    {
        public ThemedButtonDrawing() : base("BUTTON") { }
    }

    public class ThemedTreeViewDrawing : ThemedControlDrawing
    {
        public ThemedTreeViewDrawing() : base("TREEVIEW") 
        { }
    }
}
