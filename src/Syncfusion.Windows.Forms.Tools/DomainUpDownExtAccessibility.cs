/*
 * Exposes a DomainUpDownExt control to accessibility clients as a spin button. The control passed
 * to the constructor is the source for every reported value. Bounds are its client area mapped to
 * screen coordinates. Name and Description are strings joined from its current state. Hit testing
 * returns a child control under the point before falling back to the base behavior. Each value is
 * read from the control when it is requested, so it follows the control's current state.
 */
#region Using Namespaces
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
#endregion
namespace Syncfusion.Windows.Forms.Tools
{ 
     public class DomainUpDownExtAccessibility : Control.ControlAccessibleObject
     {
         #region Private Variables
         private DomainUpDownExt m_DomainUpDownExt;
          #endregion
           #region Constructor
         public DomainUpDownExtAccessibility(DomainUpDownExt domainUpDownExt) : base(domainUpDownExt)
         {
             m_DomainUpDownExt = domainUpDownExt;
         }
         #endregion
           #region Properties
         public override Rectangle Bounds
         {
             get
             {
                 // These bounds are in screen coordinates, unlike the parent-relative Bounds
                 // fields that Description reports.
                 return m_DomainUpDownExt.RectangleToScreen(m_DomainUpDownExt.ClientRectangle);
             }
         }

         public override AccessibleRole Role
         {
             get
             {
                 return AccessibleRole.SpinButton;
             }
         }

         public override string Name
         {
             get
             {
                 // Three tab characters separate the control name from the comma-separated
                 // orientation and text.
                 return m_DomainUpDownExt.Name + "\t\t\t," + m_DomainUpDownExt.SpinOrientation.ToString()+","+m_DomainUpDownExt.Text.ToString();
             }

         }

         public override string Description
         {
             get
             {
                 // Description joins text, selected index and item, bounds relative to the parent,
                 // name, focus and enabled state with commas; a null SelectedItem yields an
                 // empty field.
                 return "DomainUpDownExt," + m_DomainUpDownExt.Text.ToString() + "," + m_DomainUpDownExt.SelectedIndex.ToString() + "," + m_DomainUpDownExt.SelectedItem + "," + m_DomainUpDownExt.Bounds.X.ToString() + "," + m_DomainUpDownExt.Bounds.Y.ToString() + "," + m_DomainUpDownExt.Bounds.Width.ToString() + "," + m_DomainUpDownExt.Bounds.Height.ToString() + "," + m_DomainUpDownExt.Name.ToString() + "," + m_DomainUpDownExt.ContainsFocus.ToString() + "," + m_DomainUpDownExt.Enabled.ToString();
             }
         }
         #endregion
           #region Methods

         public override AccessibleObject HitTest(int x, int y)
         {
             // HitTest receives screen coordinates, but GetChildAtPoint expects client-relative
             // points, so the point is converted first.
             Control childControl = m_DomainUpDownExt.GetChildAtPoint(m_DomainUpDownExt.PointToClient(new Point(x, y)));
             if (childControl != null)
                 return childControl.AccessibilityObject;

             // When no child control lies under the point, the base control accessibility object
             // decides the result.
             return base.HitTest(x, y);
         }
         #endregion
     }
}
