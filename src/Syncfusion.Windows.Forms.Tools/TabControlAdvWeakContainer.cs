using System;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Defines event handler delegates used for registering handlers for conditions in various controls.
    /// </summary>
    public class TabControlAdvWeakContainer : WeakReference
    {
        /// <summary>
        /// Initializes a new instance of the TabControlAdvWeakContainer class.
        /// </summary>
        /// <param name="target">Specifies InnerTabControl</param>
        public TabControlAdvWeakContainer(TabControlAdv target)
            : base(target)
        {
        }

        /// <summary>
        ///  MenuColorsChangedWeakEventHandler. 
        /// </summary>
        /// <param name="sender">Specifies sender</param>
        /// <param name="args">Specifies Event Args</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        public void MenuColorsChangedWeakEventHandler(object sender, System.EventArgs args)
        {
            // Target is null once the tab control has been collected, because this object holds
            // only a weak reference to it.
            TabControlAdv tabControl = (TabControlAdv)this.Target;
            if (tabControl != null)
            {
                tabControl.MenuColorsChanged(sender, args);
            }
            else
            {
                // The static event would otherwise keep this container alive and keep calling it;
                // unsubscribing on the first call after collection ends that.
                MenuColors.MenuColorsChanged -= new EventHandler(this.MenuColorsChangedWeakEventHandler);
            }
        }

        /// <summary>
        ///  WeakEventHandler for Office2003Colorschanged. 
        /// </summary>
        /// <param name="sender">Specifies sender</param>
        /// <param name="args">Specifies Event Args</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        public void Office2003ColorsChangedWeakEventHandler(object sender, System.EventArgs args)
        {
            TabControlAdv tabControl = (TabControlAdv)this.Target;
            if (tabControl != null)
            {
                // Both color sources are routed to the same MenuColorsChanged handler on the tab
                // control.
                tabControl.MenuColorsChanged(sender, args);
            }
            else
            {
                // Unsubscribes only from the Office2003Colors event; the MenuColors subscription
                // is handled separately by its own handler.
                Office2003Colors.MenuColorsChanged -= new EventHandler(this.Office2003ColorsChangedWeakEventHandler);
            }
        }
    }
}
