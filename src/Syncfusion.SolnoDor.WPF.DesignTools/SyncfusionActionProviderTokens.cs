/*
 * Holds the action tokens that SolnoDorActionProvider uses to identify its two smart-tag groups
 * and its nine property actions.
 */
using Microsoft.VisualStudio.DesignTools.Extensibility.Actions;

namespace Syncfusion.SolnoDor.WPF.DesignTools
{
    internal class SyncfusionActionProviderTokens
    {
        public static ActionToken Token_Group_Mode = new ActionToken(3); //smart tags group 'Mode'
        public static ActionToken Token_Group_Support = new ActionToken(4); //smart tags group 'Support'
        /// <summary>
        /// Property tokens run consecutively from 0x100 (256) to 264, and the group tokens are 3
        /// and 4. Every value here is distinct, so a new token should take a value not already
        /// listed.
        /// </summary>
        public static ActionToken Token_Property_AutoExpandMode = new ActionToken(0x100);
        public static ActionToken Token_Property_ExpandActionTrigger = new ActionToken(0x101);
        public static ActionToken Token_Property_SelectionMode = new ActionToken(258);
        public static ActionToken Token_Property_FullRowSelect = new ActionToken(259);
        public static ActionToken Token_Property_ShowLines = new ActionToken(260);
        public static ActionToken Token_Property_ShowRootLines = new ActionToken(261);
        public static ActionToken Token_Property_FlowDirection = new ActionToken(262);
        public static ActionToken Token_Property_Nodes = new ActionToken(263);
        public static ActionToken Token_Property_ItemTemplateDataContextType = new ActionToken(264);
    }
}
