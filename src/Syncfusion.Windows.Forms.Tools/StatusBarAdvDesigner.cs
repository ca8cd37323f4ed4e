/*
 * Two parts: a style identity that repaints a SplitContainerAdv whenever one of its styles
 * changes, and a designer for StatusBarAdv. The designer subscribes in Initialize to the host's
 * component-add events and unsubscribes in Dispose. Each add is bracketed by LockRedraw on the
 * status bar before it and UnlockRedraw after it. It also supplies a cached smart-tag action list.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    public class SplitContainerAdvStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {
        private SplitContainerAdv splitContainerAdv;

        public SplitContainerAdvStyleInfoIdentity(SplitContainerAdv splitContainer)
            : base(null, null)
        {
            this.splitContainerAdv = splitContainer;
        }

        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Refreshes the owning container before the base notification runs; a null container skips
        /// the refresh only.
        /// </summary>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            if (this.splitContainerAdv != null)
                this.splitContainerAdv.Refresh();

            base.OnStyleChanged(style, sip);
        }
    }

    public class StatusBarAdvDesigner : System.Windows.Forms.Design.ParentControlDesigner
    {
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			// Both services can be missing, for example outside a design surface; then no handlers
			// are attached and the designer still works.
			IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
			if(host != null)
			{
				IComponentChangeService change = host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if(change != null)
				{
					change.ComponentAdding += new ComponentEventHandler(OnComponentAdding);
					change.ComponentAdded	+= new ComponentEventHandler(ComponentChangeService_ComponentAdded);
				}
			}		
		}

		/// <summary>
		/// Fires for every component added to the host, not only children of this status bar, so
		/// each ComponentAdding/ComponentAdded pair locks and unlocks once.
		/// </summary>
		public void ComponentChangeService_ComponentAdded(object sender, ComponentEventArgs e)
		{
			StatusBarAdv status = this.Component as StatusBarAdv;
			
			if(status != null)
			{
				status.UnlockRedraw();
			}
		}

		private void OnComponentAdding(object sender,ComponentEventArgs e)
		{
			StatusBarAdv status = this.Component as StatusBarAdv;
			
			if(status != null)
			{
				status.LockRedraw();
			}
		}

        DesignerActionListCollection actionLists;

        /// <summary>
        /// Built on first access and reused afterwards, so the same StatusBarAdvActionList instance
        /// serves every request.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new StatusBarAdvActionList(this.Component));
                }
                return actionLists;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (host != null)
                {
                    IComponentChangeService change = host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                    if (change != null)
                    {
                        // Removing a fresh delegate works because delegates compare equal by
                        // target and method, matching the ones added in Initialize.
                        change.ComponentAdding -= new ComponentEventHandler(OnComponentAdding);
                        change.ComponentAdded -= new ComponentEventHandler(ComponentChangeService_ComponentAdded);
                    }
                }
            }
            base.Dispose(disposing);
        }
    }  
}
