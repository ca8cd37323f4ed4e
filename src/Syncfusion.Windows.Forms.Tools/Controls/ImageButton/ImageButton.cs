using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A flat button that shows its image alone, as the navigation buttons of a backstage do.
    /// </summary>
    public class ImageButton : Button
    {
        public ImageButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextImageRelation = TextImageRelation.Overlay;
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new ImageButtonAccessibility(this);
        }
    }
}
