using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of the radial menu, the ribbon and the docking manager.
    /// </summary>
    public partial class CheckScript
    {
        private void RunMenus()
        {
            RunRadialMenu();
        }

        private void RunRadialMenu()
        {
            var window = Open(new RadialMenuWindow());
            RadialMenu menu = window.RadialMenu;
            window.ShowMenu();
            Wait(200);
            bool popped = menu.IsShowing();
            Click(menu, new Point(menu.Width / 2, menu.Height / 2));
            bool opened = menu.MenuVisibility;
            Save(menu.PopupHost, "RadialMenu");
            Click(menu, WedgePoint(menu, 1, menu.Items.Count));
            string copy = window.Picked.Text;
            Click(menu, WedgePoint(menu, 5, menu.Items.Count));
            string level = menu.ItemOnLoad == null ? "first level" : menu.ItemOnLoad.Text + ": " + string.Join(", ", menu.ItemOnLoad.Items.Cast<Control>().Select(c => c.Text));
            Save(menu.PopupHost, "RadialMenu_Align");
            Click(menu, WedgePoint(menu, 1, menu.ItemOnLoad == null ? menu.Items.Count : menu.ItemOnLoad.Items.Count));
            string center = window.Picked.Text;
            bool centerChecked = menu.ItemOnLoad != null && ((RadialMenuItem)menu.ItemOnLoad.Items[1]).Checked;
            Click(menu, new Point(menu.Width / 2, menu.Height / 2));
            bool back = menu.ItemOnLoad == null;
            Click(menu, new Point(menu.Width / 2, menu.Height / 2));
            Report("radial menu", (popped ? "popped up" : "not shown") + ", " + (opened ? "opened" : "closed") + "; " + copy + "; Align opened " + level
                + "; " + center + (centerChecked ? " (checked)" : "") + "; back to the first level: " + back + "; closed: " + !menu.MenuVisibility);
            if (!popped || !opened || copy != "Picked: Copy" || center != "Picked: Center" || !centerChecked || !back || menu.MenuVisibility)
            {
                failures++;
            }
            menu.HidePopup(Syncfusion.Windows.Forms.PopupCloseType.Done);
            window.Close();
        }

        /// <summary>
        /// The middle of the wedge at the index, on a ring of the given number of wedges.
        /// </summary>
        private static Point WedgePoint(RadialMenu menu, int index, int count)
        {
            double radians = index * 2 * Math.PI / count;
            double radius = (menu.CenterCircleRadiusFactor.Width / 2.0 + menu.Width / 2.0 - menu.OuterRimThickness) / 2;
            return new Point(menu.Width / 2 + (int)(radius * Math.Cos(radians)), menu.Height / 2 + (int)(radius * Math.Sin(radians)));
        }

        /// <summary>
        /// A click of the left button at the point: the control's mouse handlers run as for a real click.
        /// </summary>
        private static void Click(Control control, Point point)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(control, new object[] { args });
            }
            Application.DoEvents();
        }
    }
}
