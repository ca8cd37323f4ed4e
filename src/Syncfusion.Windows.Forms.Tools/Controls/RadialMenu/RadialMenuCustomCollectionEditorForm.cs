using System;
using System.Collections;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The design-time editor of a radial menu's wedges (<see cref="RadialMenuItemCustomCollectionEditor"/>):
    /// the collection's items in a list with Add, Remove, OK and Cancel. Add appends a new
    /// <see cref="RadialMenuItem"/> and Remove takes the selected one out, both at once, and each
    /// is reported through <see cref="ItemAdded"/> or <see cref="ItemRemoved"/>.
    /// </summary>
    public class RadialMenuCustomCollectionEditorForm : Form
    {
        public delegate void InstanceEventHandler(object sender, object item);

        private readonly RadialMenu owner;
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        private IList collection;

        public RadialMenuCustomCollectionEditorForm(RadialMenu owner, IServiceProvider provider)
        {
            this.owner = owner;
            Text = "RadialMenuItem Collection Editor";
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            Button add = new Button { Text = "Add" };
            add.Click += (sender, e) => AddItem(new RadialMenuItem { Text = "RadialMenuItem" + (collection.Count + 1) });
            Button remove = new Button { Text = "Remove" };
            remove.Click += (sender, e) => { if (list.SelectedItem != null) RemoveItem(list.SelectedItem); };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { add, remove, ok, cancel });
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public event InstanceEventHandler ItemAdded;

        public event InstanceEventHandler ItemRemoved;

        /// <summary>
        /// Gets the menu whose wedges are edited.
        /// </summary>
        public RadialMenu RadialMenu
        {
            get { return owner; }
        }

        /// <summary>
        /// Gets or sets the edited collection; setting it lists its items.
        /// </summary>
        public IList Collection
        {
            get { return collection; }
            set
            {
                collection = value;
                list.Items.Clear();
                if (value != null)
                {
                    foreach (object item in value)
                    {
                        list.Items.Add(item);
                    }
                }
            }
        }

        public void AddItem(object item)
        {
            collection.Add(item);
            list.Items.Add(item);
            if (ItemAdded != null)
            {
                ItemAdded(this, item);
            }
        }

        public void RemoveItem(object item)
        {
            collection.Remove(item);
            list.Items.Remove(item);
            if (ItemRemoved != null)
            {
                ItemRemoved(this, item);
            }
        }
    }
}
