using System;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Design
{
    /// <summary>
    /// Windows Forms UI Type Editor for the DataBindings of a windows form control.
    /// </summary>
    internal class AdvancedBindingEditor : UITypeEditor
    {
        private AdvancedBindingPicker advancedBindingPicker;
        /// <summary>
        /// Gets the edit style of the Edit value method.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that can be used to gain additional context information.</param>
        /// <returns>The Edit Style Used.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the property grid show a button that opens the picker through
            // ShowDialog.
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// Edits the specified object's value using the editor style indicated by the <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle"></see> method.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that can be used to gain additional context information.</param>
        /// <param name="provider">An <see cref="T:System.IServiceProvider"></see> that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>The new value of the object. If the value of the object has not changed, this should return the same object it was passed.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (editorService != null)
                {
                    // The picker is created once and reused for later edits. The context passed on
                    // the first edit is the one it keeps.
                    if (advancedBindingPicker == null)
                        advancedBindingPicker = new AdvancedBindingPicker(context);
                    IComponentChangeService changeService = (IComponentChangeService)provider.GetService(typeof(IComponentChangeService));
                    // context.Instance must be a ControlBindingsCollection, or this cast throws.
                    Control ctrl = ((ControlBindingsCollection)context.Instance).Control;

                    // The DataBindings change is announced before the dialog opens, so the
                    // designer can record the state before edits.
                    if (changeService != null)
                        changeService.OnComponentChanging(ctrl, TypeDescriptor.GetProperties(ctrl)["DataBindings"]);

                    AdvancedBindingObject objValue = (AdvancedBindingObject)value;
                    // Clearing the flag makes Changed reflect only this dialog session.
                    objValue.Changed = false;
                    advancedBindingPicker.Value = objValue;
                    editorService.ShowDialog(advancedBindingPicker);
                    advancedBindingPicker.End();
                    if (objValue.Changed)
                    {
                        // Edited bindings change the control's properties, so cached property
                        // descriptors are refreshed. The change is then reported only when
                        // something was actually edited.
                        TypeDescriptor.Refresh(((ControlBindingsCollection)context.Instance).Control);
                        if (changeService != null)
                            changeService.OnComponentChanged(ctrl, TypeDescriptor.GetProperties(ctrl)["DataBindings"], null, null);
                    }
                }
            }
            // Edits are made on the passed object itself, so the same instance is returned.
            return value;
        }
    }
}
