using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Modal type editor for the items collection of a RadialMenu.
    /// </summary>
    public class RadialMenuItemCustomCollectionEditor : UITypeEditor
    {
        private ITypeDescriptorContext _context;
        private IWindowsFormsEditorService edSvc;

        public RadialMenuItemCustomCollectionEditor()
        {
        }

        /// <summary>
        /// Overrided the EditValue method.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The cast runs before any null check, so a value that is not a
            // RadialMenuItemCollection throws here rather than falling through to return it
            // unchanged.
            RadialMenu contrl = (value as RadialMenuItemCollection).container;
            if ((context != null && context.Instance != null)
            && provider != null)
            {
                _context = context;
                edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    RadialMenuCustomCollectionEditorForm frmCol = this.CreateForm(contrl, provider);
                    frmCol.ItemAdded += new RadialMenuCustomCollectionEditorForm.InstanceEventHandler(ItemAdded);
                    frmCol.ItemRemoved += new RadialMenuCustomCollectionEditorForm.InstanceEventHandler(ItemRemoved);
                    frmCol.Collection = (System.Collections.IList)value;
                    // Raised before the dialog opens so the designer can record the state ahead of
                    // any edits; adds and removals happen live while the dialog is up.
                    context.OnComponentChanging();
                    // Items added or removed during the dialog stay added to or removed from the
                    // container even when the dialog is cancelled, because the handlers act
                    // immediately; so the designer is notified either way.
                    if (edSvc.ShowDialog(frmCol) == DialogResult.OK)
                    {
                        // The event fires before OnComponentChanged, so subscribers see the new
                        // collection before the designer is notified.
                        this.OnCollectionChanged(context.Instance, value);
                    }
                    context.OnComponentChanged();
                }
            }
            // The same collection instance is always returned; edits are made in place.
            return value;
        }

        /// <summary>
        /// Overried the GetEditStyle method.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Without a context instance the base style applies, so no dialog button is shown.
            if ((context != null) && (context.Instance != null))
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }

        // design time hackery to make new and removeded item
        // appear in designer component tray
        private void ItemAdded(object sender, object item)
        {
            // _context is set only by EditValue, so these handlers do nothing until a dialog has
            // been opened through it.
            if ((_context != null) && (_context.Container != null))
            {
                IComponent inst = item as IComponent;
                if (inst != null)
                {
                    // Items that are not components are ignored and never reach the component
                    // tray.
                    _context.Container.Add(inst);
                }
            }
        }

        private void ItemRemoved(object sender, object item)
        {
            if ((_context != null) && (_context.Container != null))
            {
                IComponent inst = item as IComponent;
                if (inst != null)
                {
                    _context.Container.Remove(inst);
                }
            }
        }

        // a public event CollectionChanged
        // that fires when the collection has changed
        public event CollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Delegate to define the CollectionChangedEventHandler.
        /// </summary>
        public delegate void CollectionChangedEventHandler(object sender, object instance, object value);

        /// <summary>
        /// Overridden the OnCollectionChanged method.
        /// </summary>
        protected virtual void OnCollectionChanged(object instance, object value)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, instance, value);
            }
        }

        /// <summary>
        /// Overrided the CreateForm method.
        /// </summary>
        protected virtual RadialMenuCustomCollectionEditorForm CreateForm(RadialMenu owner, IServiceProvider provider)
        {
            return new RadialMenuCustomCollectionEditorForm(owner, provider);
        }
    }
}
