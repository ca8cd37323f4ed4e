namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
    using System;
    using System.Web.UI;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;

    /// <summary>
    /// Base class of type editors that edit a Web control with a WinForms form.
    /// </summary>
    public abstract class UITypeEditorBase : UITypeEditor
    {
        #region UITypeEditorBase Members

        #region UITypeEditorBase::c_sTransactionName_... Members

        /// <summary>
        /// The label of the designer transaction, shown as the undo unit.
        /// </summary>
        private const string c_sTransactionName_Build = "Build";
        #endregion

        #region UITypeEditorBase::Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UITypeEditorBase()
        {
        }
        #endregion

        #region UITypeEditorBase::Protected::Methods

        /// <summary>
        /// Edit the control value with a WinForms form.
        /// </summary>
        /// <param name="ctrlControl">Associated <see cref="Control" /> instance.</param>
        /// <returns>True if the control must be refresh, false otherwise.</returns>
        protected abstract bool ShowDesignerEditorForm(Control ctrlControl);
        #endregion

        #region UITypeEditorBase::Public::Methods

        /// <summary>
        /// Edit the properties of an object..
        /// </summary>
        /// <param name="provider">A service provider object through which editing services may be obtained.</param>
        /// <param name="oContext">An ITypeDescriptorContext instance that can be used to gain additional context information.</param>
        /// <param name="oValue">An instance of the value being edited.</param>
        /// <returns>The new value of the object. If the value of the object has not changed, 
        /// this should return the same object it was passed.</returns>
        public override object EditValue(ITypeDescriptorContext oContext, System.IServiceProvider provider, object oValue)
        {
            // Get the control
            Control ctrlControl = oContext.Instance as Control;
            // The context instance must be a Control. Site is null outside a design surface; in
            // that case the form is shown with no transaction and no change notifications.
            IServiceProvider serviceProvider = ctrlControl.Site; ;

            IComponentChangeService notifyChange = null;
            DesignerTransaction transaction = null;
            bool bChanged = false;
            // Starts true so that the form also opens when there is no designer. It becomes false
            // only when checkout is canceled.
            bool bTransactionSettedUp = true;
            try
            {
                // Setup transaction session ?
                if (serviceProvider != null)
                {
                    // Open a code serialization session
                    IDesignerHost host = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
                    // The transaction is opened before OnComponentChanging, so the whole edit
                    // becomes one undoable unit.
                    transaction = host.CreateTransaction(c_sTransactionName_Build);

                    // Retrieve change service
                    notifyChange = (IComponentChangeService)serviceProvider.GetService(typeof(IComponentChangeService));
                    if (notifyChange != null)
                    {
                        // Retrieve control owner and notify change
                        try
                        {
                            notifyChange.OnComponentChanging(ctrlControl, null);
                        }
                        catch (CheckoutException coex)
                        {
                            // Canceled is a shared static instance, so a canceled checkout is
                            // detected by reference. In that case the form is never shown.
                            if (CheckoutException.Canceled == coex)
                            {
                                // Ignore cancel checkout
                                bTransactionSettedUp = false;
                            }
                            else
                            {
                                throw coex;
                            }
                        }
                    }
                }

                // Show the editor form
                if (bTransactionSettedUp && ShowDesignerEditorForm(ctrlControl))
                {
                    bChanged = true;
                    // Notify change
                    if (notifyChange != null)
                    {
                        // OnComponentChanged is raised only when the form reports a change,
                        // pairing it with the OnComponentChanging raised above.
                        notifyChange.OnComponentChanged(ctrlControl, null, null, null);
                    }
                }
            }
            finally
            {
                // A reported change commits the transaction; anything else, including an exception
                // from the form, cancels it.
                if (transaction != null)
                {
                    if (bChanged)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Cancel();
                    }
                }
            }
            // The value returned is the object that was passed in.
            return oValue;
        }

        /// <summary>
        /// Edit the properties of an object..
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // With Modal, the property grid shows an ellipsis button that opens the form.
            return UITypeEditorEditStyle.Modal;
        }
        #endregion
        #endregion
    }
}
