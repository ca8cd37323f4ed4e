// Stand-ins for the item collection editor forms of the tools controls (not in these parts): a list of
// the collection's items with Add, Remove, OK and Cancel, which reports each added and removed item.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public delegate void CollectionItemEventHandler(object sender, object item);

    /// <summary>
    /// The common part of the item collection editors: the edited collection and its item events.
    /// </summary>
    public abstract class ItemCollectionEditorFormBase : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        private IList collection;

        protected ItemCollectionEditorFormBase(Control owner, IServiceProvider provider)
        {
            OwnerControl = owner;
            ServiceProvider = provider;
            Text = "Item Collection Editor";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            var add = new Button { Text = "Add" };
            add.Click += (sender, e) => AddItem(CreateItem());
            var remove = new Button { Text = "Remove" };
            remove.Click += (sender, e) => { if (list.SelectedItem != null) RemoveItem(list.SelectedItem); };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { add, remove, ok, cancel });
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public event CollectionItemEventHandler ItemAdded;

        public event CollectionItemEventHandler ItemRemoved;

        /// <summary>
        /// The control whose items are edited.
        /// </summary>
        public Control OwnerControl { get; }

        public IServiceProvider ServiceProvider { get; }

        public IList Collection
        {
            get { return collection; }
            set
            {
                collection = value;
                list.Items.Clear();
                if (value != null)
                    foreach (object item in value)
                        list.Items.Add(item);
            }
        }

        /// <summary>
        /// A new item for the Add button.
        /// </summary>
        protected abstract object CreateItem();

        public void AddItem(object item)
        {
            collection.Add(item);
            list.Items.Add(item);
            ItemAdded?.Invoke(this, item);
        }

        public void RemoveItem(object item)
        {
            collection.Remove(item);
            list.Items.Remove(item);
            ItemRemoved?.Invoke(this, item);
        }
    }

    public class ItemCollectionEditorForm : ItemCollectionEditorFormBase
    {
        public ItemCollectionEditorForm(TreeNavigator owner, IServiceProvider provider) : base(owner, provider)
        {
        }

        protected override object CreateItem() => new TreeMenuItem();
    }

    public class NavigationDrawerItemCollectionEditorForm : ItemCollectionEditorFormBase
    {
        public NavigationDrawerItemCollectionEditorForm(NavigationDrawer owner, IServiceProvider provider) : base(owner, provider)
        {
        }

        protected override object CreateItem() => new DrawerMenuItem();
    }
}
