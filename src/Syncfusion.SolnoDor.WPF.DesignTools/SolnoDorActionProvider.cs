/*
 * Supplies the smart-tag panel for the tree view, which Metadata attaches to the control as a
 * feature. Header gives the panel its title, and Initialize fills two groups: one of property
 * editors and one holding a single support action. The group and property identifiers come from
 * SyncfusionActionProviderTokens.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Actions;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Syncfusion.SolnoDor.WPF.DesignTools
{
    internal class SolnoDorActionProvider : SuggestedActionProvider
    {
        /// <summary>
        /// This is to show support action in smart tag
        /// </summary>
        SupportAction supportAction = new SupportAction();
        /// <summary>
        /// Gets the header of the action provider
        /// </summary>
        public override string Header
        {
            get
            {
                return "Actions";
            }
            
        }
        /// <summary>
        /// To initialize the actions
        /// </summary>
        public override void Initialize()
        {
            // ShowNameProperty is set before base.Initialize is called, and both groups are added
            // only after that call returns.
            this.ShowNameProperty = true;
            base.Initialize();
            // Each PropertyAction pairs a token with the control's property name given as a
            // string, so a misspelled name compiles without error.
            this.AddGroup(new ActionGroup(SyncfusionActionProviderTokens.Token_Group_Mode, new ActionBase[]
        {
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_Nodes,"Nodes"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_AutoExpandMode,"AutoExpandMode"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_ExpandActionTrigger,"ExpandActionTrigger"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_SelectionMode,"SelectionMode"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_FullRowSelect,"FullRowSelect"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_ShowLines,"ShowLines"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_ShowRootLines,"ShowRootLines"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_FlowDirection,"FlowDirection"),
            new PropertyAction(SyncfusionActionProviderTokens.Token_Property_ItemTemplateDataContextType,"ItemTemplateDataContextType")
        }));
            // The support group reuses the one SupportAction created as a field with this
            // provider, so its link actions are built once per provider instance.
            this.AddGroup(new ActionGroup(SyncfusionActionProviderTokens.Token_Group_Support, new ActionBase[] { this.supportAction}));
        }
    }
}
