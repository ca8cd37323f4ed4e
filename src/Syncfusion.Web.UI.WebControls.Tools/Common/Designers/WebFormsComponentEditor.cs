namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;
	using System.Web.UI;

	#region class WebFormsComponentEditor
	/// <summary>
	/// Edit a Web Control with a WinForms form and refresh it if needed.
	/// </summary>
	public abstract class WebFormsComponentEditor : WindowsFormsComponentEditor
	{
		#region ComponentEditor Members
        #region ComponentEditor::Constants
        /// <summary>
        /// Default transaction label; derived editors replace it by overriding TransactionName.
        /// </summary>
        private const string c_sTransactionName = "Build";
        #endregion
        #region ComponentEditor::Protected::Methods


        /// <summary>
        /// Edit the control value with a WinForms form.
        /// </summary>
        /// <param name="ctrlControl">Associated <see cref="Control" /> instance.</param>
        /// <returns>True if the control must be refresh, false otherwise.</returns>
        protected abstract bool ShowDesignerEditorForm(Control ctrlControl);
        #endregion

        #region ComponentEditor::Protected::Properties

        /// <summary>
        /// Transaction name exposed to Visual Studio.
        /// Provide a localized text here.
        /// </summary>
        protected virtual string TransactionName
        {
            get
            {
                return c_sTransactionName;
            }
        }
        #endregion
		#region ComponentEditor::Public::Methods

        /// <summary>
        /// Edit the component with a WinForms form inside a designer transaction.
        /// </summary>
        /// <param name="iContext">Context information.</param>
        /// <param name="oComponent">The component to edit.</param>
        /// <returns>True if the component changed.</returns>
        public override bool EditComponent(ITypeDescriptorContext iContext, object oComponent)
		{
            // Can have a service provider if we are in the design environment
            Control ctrlControl = (Control)oComponent;
            // The component must be a Control or the cast throws. Site is null outside a design
            // surface; in that case the form is shown with no transaction and no change
            // notifications.
            IServiceProvider serviceProvider = ctrlControl.Site;
            IComponentChangeService notifyChange = null;
            DesignerTransaction transaction = null;
            bool bChanged = false;
            // Starts true so that the form also opens when there is no designer. It becomes false
            // only when checkout is canceled.
            bool bTransactionSettedUp = true;
			try
			{
                // Setup transaction session ?
                if(serviceProvider != null)
                {
                    // Open a code serialization session
                    IDesignerHost host = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
                    // The transaction is opened before OnComponentChanging, so the whole edit
                    // becomes one undoable unit named by TransactionName.
                    transaction = host.CreateTransaction(TransactionName);

                    // Retrieve change service
                    notifyChange = (IComponentChangeService)serviceProvider.GetService(typeof(IComponentChangeService));
                    if(notifyChange != null)
                    {
                        // Retrieve control owner and notify change
                        try
                        {
                            notifyChange.OnComponentChanging(oComponent, null);
                        }
                        catch(CheckoutException coex)
                        {
                            // Canceled is a shared static instance, so a canceled checkout is
                            // detected by reference. In that case the form is never shown.
                            if(CheckoutException.Canceled == coex)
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
                if(bTransactionSettedUp && ShowDesignerEditorForm(ctrlControl))
				{
                    bChanged = true;
				    // Notify change
                    if(notifyChange != null)
                    {
                        // Raised only when the form reports a change, pairing it with the
                        // OnComponentChanging raised above.
                        notifyChange.OnComponentChanged(ctrlControl,  null, null, null);
                    }
				}
			}
			finally
			{
                // A reported change commits the transaction; anything else, including an exception
                // from the form, cancels it.
                if(transaction != null)
                {
                    if(bChanged)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Cancel();
                    }
                }
			}
			return bChanged;
		}
		#endregion
		#endregion
	}
	#endregion
}
