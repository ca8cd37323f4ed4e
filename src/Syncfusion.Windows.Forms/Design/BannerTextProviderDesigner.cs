using System;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Syncfusion.Windows.Forms.Design
{
    /// <summary>
    /// Design-time guard that keeps only one BannerTextProvider on the design surface. Any further
    /// instance is removed as soon as it is added.
    /// </summary>
    internal class BannerTextProviderDesigner : ComponentDesigner
    {
        #region Fields
        IComponentChangeService m_changeSvc;
        private delegate void DestroyComponentAsyncHandler(IComponent component);
        #endregion

        #region Methods

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            m_changeSvc = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));
            m_changeSvc.ComponentAdded += new ComponentEventHandler(ComponentAdded);
        }

        /// <summary>
        /// Releases the unmanaged resources that are used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unhooking from the change service keeps it from calling into this designer after
            // disposal. A new delegate removes the handler because delegates with the same target
            // and method compare equal.
            if (disposing)
            {
                this.m_changeSvc.ComponentAdded -= new ComponentEventHandler(ComponentAdded);
                this.m_changeSvc = null;
            }
        }

        /// <summary>
        /// Asynchoronously destroys an added BannerTextProvider when another instance already exists.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e"><see cref="ComponentEventArgs"/> instance containing component information.</param>
        private void ComponentAdded(object sender, ComponentEventArgs e)
        {
            IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));
            IComponent component = e.Component;
            // This designer's own component is skipped, so only other BannerTextProvider instances
            // are removed.
            if ((host != null) && (component is BannerTextProvider) && (component != this.Component))
            {
                MessageBox.Show("Multiple instances of BannerTextProvider are not allowed.\nThe new instance will be removed.", "Multiple BannerTextProvider instances warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DestroyComponentAsyncHandler destroy = new DestroyComponentAsyncHandler(host.DestroyComponent);
                // The destroy is posted to the designer's UI thread, so it does not run inside
                // this ComponentAdded notification.
                SynchronizationContext context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
                context.Post(delegate { destroy(component); }, null);
                ISelectionService service = (ISelectionService)this.GetService(typeof(ISelectionService));
                // Selecting the surviving provider keeps the selection off the instance being
                // destroyed.
                service.SetSelectedComponents(new object[] { Component });

            }
        }
        #endregion
    }
}
