using Microsoft.VisualStudio.DesignTools.Extensibility.Actions;
using System;
using System.Diagnostics;
using System.Windows.Controls;

namespace Syncfusion.SolnoDor.WPF.DesignTools
{
    /// <summary>
    /// This action has the support links
    /// </summary>
    internal class SupportAction : CustomAction
    {
        /// <summary>
        /// To get and set the documentation link
        /// </summary>
        public LinkAction DocumentationLinkAction
        {
            get;
            set;
        }
        /// <summary>
        /// To get and set the direct support link 
        /// </summary>
        public LinkAction DirectTracSupportLinkAction
        {
            get;
            set;
        }
        /// <summary>
        /// Each support action builds its own dictionary instance just to read one template from
        /// it.
        /// </summary>
        SuggestedActionsResources res = new SuggestedActionsResources();
        public SupportAction()
        {
            // The lookup yields null if the key is missing or the resource is not a
            // ControlTemplate, and the action then has no template.
            this.Template = res["SupportTemplate"] as ControlTemplate;
            // Each link opens its address through the shell's default handler when clicked in the
            // smart tag.
            this.DocumentationLinkAction = new LinkAction("Documentation", new Action(() =>
            {
                Process.Start("https://docs.vendor.example/wpf/welcome");
            }));
            // The provider is read here in the constructor, before the action is added to any
            // group, so whatever value it holds at this point is what the link gets.
            this.DocumentationLinkAction.SetActionProvider(this.ActionProvider);
            this.DirectTracSupportLinkAction=new LinkAction("Contact Support",new Action(()=>
            {
                Process.Start("https://support.vendor.example/incidents");
            }));
            this.DirectTracSupportLinkAction.SetActionProvider(this.ActionProvider);
        }
    }
}
