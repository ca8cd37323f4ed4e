using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TreeViewControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    //
    //****************************************************************************************************
    //
    /// <summary>
    /// A class holding DisabledTreeViewItemLook properties, that is applied to the disabled nodes for various states.
    /// </summary>
    //
    //
    [Serializable()]
    public class TreeViewItemLookDisabled : TreeViewItemLookBase
    {
        //
        #region Public Properties
        
        /// <summary>
        /// Gets or sets the default state parameters that shall be exhibited by the disabled node.
        /// </summary>
        /// <value>A DisabledTreeViewItemLookStateDataDefault object that contains the various parameters/values 
        /// that shall be used when rendering the disabled node in it's default state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(CommonItemLookStateData), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look default state data. Visual properties of this object are applied to the nodes in default state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new DisabledTreeViewItemLookStateDataDefault StateDataDefault
        {
            // This class hides StateDataActive without replacing it, so disabled nodes have no
            // typed active state of their own.
            get { return base.StateDataDefault as DisabledTreeViewItemLookStateDataDefault; }
            set { base.StateDataDefault = value; }
        }

        /// <summary>
        /// Gets or sets the hover state parameters that shall be exhibited by the disabled node.
        /// </summary>
        /// <value>A DisabledTreeViewItemLookStateDataDefault object that contains the various parameters/values 
        /// that shall be used when rendering the disabled node in it's hover state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(DisabledTreeViewItemLookStateDataDefault), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look hover state data. Visual properties of this object are applied to the nodes in hover state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new DisabledTreeViewItemLookStateDataDefault StateDataHover
        {
            // The hover state reads as null unless the stored object is a
            // DisabledTreeViewItemLookStateDataDefault.
            get { return base.StateDataHover as DisabledTreeViewItemLookStateDataDefault; }
            set { base.StateDataHover = value; }
        }

        /// <summary>
        /// Gets or sets the expanded state parameters that shall be exhibited by the disabled node. 
        /// </summary>
        /// <value>A DisabledTreeViewItemLookStateDataDefault object that contains the various parameters/values 
        /// that shall be used when rendering the disabled node in it's expanded state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(DisabledTreeViewItemLookStateDataDefault), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look expanded state data. Visual properties of this object are applied to the nodes in expanded state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new DisabledTreeViewItemLookStateDataDefault StateDataExpanded
        {
            // The expanded state reads as null unless the stored object is a
            // DisabledTreeViewItemLookStateDataDefault.
            get { return base.StateDataExpanded as DisabledTreeViewItemLookStateDataDefault; }
            set { base.StateDataExpanded = value; }
        }
        #endregion Public Properties
        //
        #region Implementation
        protected override ICommonItemCSSSet CreateStateData(ItemState state)
        {
            // Every state gets a DisabledTreeViewItemLookStateDataDefault, which matches the typed
            // getters above; the local is typed as its base class.
            TreeViewItemLookStateData stateData = new DisabledTreeViewItemLookStateDataDefault();
            return stateData;
        }
        
        /// <summary>
        /// Resets the image adapter properties.
        /// </summary>
        public override void Reset()
        {
            // The base reset runs first, then the image sizes and text padding are cleared in the
            // same way as for normal nodes.
            base.Reset();

            LeftImageHeight = Utilities.ConvertStringToUnit("");
            LeftImageWidth = Utilities.ConvertStringToUnit("");

            RightImageHeight = Utilities.ConvertStringToUnit("");
            RightImageWidth = Utilities.ConvertStringToUnit("");

            TextPaddingLeft = Utilities.ConvertStringToUnit("");
            TextPaddingRight = Utilities.ConvertStringToUnit("");
            TextPaddingBottom = Utilities.ConvertStringToUnit("");
            TextPaddingTop = Utilities.ConvertStringToUnit("");
        }
        #endregion Implementation
    }
}
