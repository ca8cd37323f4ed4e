using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// The drop-down lists of the dialogs (formats of a rule, kinds of a validation): a flat combo
    /// box whose list is at least as wide as its longest item.
    /// </summary>
    public class ComboBoxExtn : ComboBox
    {
        public ComboBoxExtn()
        {
            FlatStyle = FlatStyle.Flat;
        }

        protected override void OnDropDown(System.EventArgs e)
        {
            int width = Width;
            using (Graphics g = CreateGraphics())
            {
                foreach (object item in Items)
                {
                    int itemWidth = (int)g.MeasureString(GetItemText(item), Font).Width + SystemInformation.VerticalScrollBarWidth;
                    if (itemWidth > width)
                        width = itemWidth;
                }
            }
            DropDownWidth = width;
            base.OnDropDown(e);
        }
    }
}
