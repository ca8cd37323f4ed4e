/*
 * When a ScrollersFrame is initialized in the designer, its vertical and horizontal scrollers are
 * registered in the host's nested container.
 */
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms
{
    public class ScrollersFrameDesigner:ComponentDesigner
    {
        public override void Initialize(IComponent component)
        {
            // Runs first so the designer knows its component before services are requested.
            base.Initialize(component);
            INestedContainer container = GetService(typeof(INestedContainer)) as INestedContainer;
            // Without a nested container or a ScrollersFrame, nothing is added.
            if (container != null)
            {
                ScrollersFrame scrollersFrame = component as ScrollersFrame;
                if (scrollersFrame != null)
                {
                    container.Add(scrollersFrame.VerticalScroller);
                    container.Add(scrollersFrame.HorizontalScroller);
                }
            }
        }
    }
}
