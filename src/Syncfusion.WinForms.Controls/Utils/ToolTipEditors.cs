using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.WinForms.Controls.Utils
{
    /// <summary>
    /// Shows a <see cref="ToolTipInfo"/> in a property grid as its properties.
    /// </summary>
    public class ToolTipInfoTypeConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            ToolTipInfo info = value as ToolTipInfo;
            if (info != null && destinationType == typeof(string))
            {
                return info.Items.Count == 0 ? "(none)" : info.Items[0].Text;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Edits a <see cref="ToolTipInfo"/> in a dialog with a property grid, on a copy that
    /// replaces the value when the dialog is confirmed.
    /// </summary>
    public class ToolTipInfoUITypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
            {
                return value;
            }
            ToolTipInfo copy = new ToolTipInfo(value as ToolTipInfo);
            using (Form dialog = new Form())
            using (PropertyGrid grid = new PropertyGrid())
            using (Button ok = new Button())
            {
                dialog.Text = "ToolTipInfo";
                dialog.ClientSize = new Size(360, 420);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = copy;
                dialog.Controls.Add(grid);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                return service.ShowDialog(dialog) == DialogResult.OK ? copy : value;
            }
        }
    }
}

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// Picks the image of a tooltip item from a file.
    /// </summary>
    public class ToolTipItemImageUITypeEditor : ImageEditor
    {
    }
}
