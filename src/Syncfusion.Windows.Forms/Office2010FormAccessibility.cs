/*
 * Presents an Office2010Form to accessibility clients as a window whose children are the form's
 * own controls. Bounds report the client area in screen coordinates, and hit testing returns the
 * accessible object of the child control under a point, falling back to the base lookup.
 */
namespace Syncfusion.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

public class Office2010FormAccessibility : Control.ControlAccessibleObject
{
    private Office2010Form m_Office2010Form;

    public Office2010FormAccessibility(Office2010Form Office2010Form)
        : base(Office2010Form)
    {
        m_Office2010Form = Office2010Form;
    }



    public override Rectangle Bounds
    {
        get
        {
            return m_Office2010Form.RectangleToScreen(m_Office2010Form.ClientRectangle);
        }
    }

    public override AccessibleRole Role
    {
        get
        {
            return AccessibleRole.Window;
        }
    }

    public override string Name
    {
        get
        {
            return m_Office2010Form.Name + "\t\t\t," + m_Office2010Form.Text + "," +
                   m_Office2010Form.CaptionAlign.ToString();
        }
    }

    public override string Description
    {
        get
        {
            return "Office2010Form";
        }
    }

    public override int GetChildCount()
    {
        return m_Office2010Form.Controls.Count;
    }

    public override AccessibleObject GetChild(int index)
    {
        // An index of Controls.Count or more returns null instead of reaching the collection
        // indexer.
        if (index < GetChildCount())
            return m_Office2010Form.Controls[index].AccessibilityObject;
        return null;
    }




    public override AccessibleObject HitTest(int x, int y)
    {
        // Hit-test points arrive in screen coordinates, so they are converted to client
        // coordinates before the child lookup.
        Control p = m_Office2010Form.GetChildAtPoint(m_Office2010Form.PointToClient(new Point(x, y)));

        if (p != null)
            return p.AccessibilityObject;

        return base.HitTest(x, y);
    }

}
