/*
 * An empty event-argument type that carries no data beyond EventArgs.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
   public class HelpButtonClickEventArgs : EventArgs
    {
        public HelpButtonClickEventArgs()
        {

        }

    }
}
