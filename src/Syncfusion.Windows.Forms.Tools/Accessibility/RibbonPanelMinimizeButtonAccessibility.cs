/*
 * Describes the minimize button of a RibbonPanel for accessibility clients, with fixed name,
 * description, help and default-action text and the Slider role. Its bounds are computed only when
 * the panel sits directly in a RibbonControlAdv. In that case the Win32 GetWindowRect call
 * supplies the panel's window size, and a DPI-scaled button rectangle is placed near the panel's
 * bottom-right corner.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Win32API;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object for the minimize button of <see cref="RibbonPanel"/>.
    /// </summary>
    public class RibbonPanelMinimizeButtonAccessibility : AccessibleObject
    {
        private RibbonPanel m_ribbonpanel = null;

        public RibbonPanelMinimizeButtonAccessibility(RibbonPanel panel)
            : base()
        {
            this.m_ribbonpanel = panel;
        }

        public override string Name
        {
            get
            {
                return "Minimize Button";
            }
        }     
   
        /// <summary>
        /// Gets description of minimize button
        /// </summary>
        public override string Description
        {
            get
            {
                return "when clicked minimizes the Ribbon panel";
            }
        }

        /// <summary>
        /// Gets role of minmize button
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Slider;
            }
        }

        public override string Help
        {
            get
            {
                return "Used to minimize the Ribbon panel";
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                RECT r;
                r = new RECT();
                if (this.m_ribbonpanel.Parent is RibbonControlAdv)
                {
                    RibbonControlAdv ribbon = this.m_ribbonpanel.Parent as RibbonControlAdv;
                    // Reading Handle creates the panel's window handle if it does not exist yet. A
                    // false return from GetWindowRect falls back to the base bounds.
                    if (WindowsAPI.GetWindowRect(this.m_ribbonpanel.Handle, ref r))
                    {
                        // Only the size of the window rectangle is kept and the origin is reset to
                        // 0,0, so the button rectangle is built in panel coordinates before
                        // RectangleToScreen.
                        Rectangle r1 = new Rectangle(Point.Empty, r.Size);
                        // The offsets use half of the ribbon's MinimizeButtonBounds plus 8 pixels,
                        // or 7 pixels vertically. Example: a 300 by 100 panel and a 20 by 16
                        // button area give x = 300 - 18 = 282 and y = 100 - 15 = 85. Width and
                        // height are 25 and 15 logical units scaled for DPI.
                        Rectangle buttonBounds = new Rectangle(r1.X + r1.Width - ((ribbon.MinimizeButtonBounds.Width / 2) + 8),
                            r1.Y + r1.Height - (ribbon.MinimizeButtonBounds.Height / 2 + 8 - 1), 
                            
                            (int)DpiAware.LogicalToDeviceUnits(25.0f),
                            (int)DpiAware.LogicalToDeviceUnits(15.0f));
                        return this.m_ribbonpanel.RectangleToScreen(buttonBounds);
                    }
                    return base.Bounds;
                }
                return base.Bounds;
            }
        }

        public override string DefaultAction
        {
            get
            {
                return "Minimizes the Ribbon panel";
            }
        }
    }
}
