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
    /// A class holding NodeLook properties, that is applied to the nodes for various states.
    /// </summary>
    //
    //
    [Serializable()]
    public class TreeViewItemLook : TreeViewItemLookBase
    {
        //
        #region Public Properties
        
        /// <summary>
        /// Gets or sets the default state parameters that shall be exhibited by the node.
        /// </summary>
        /// <value>A TreeViewItemLookStateData object that contains the various parameters/values 
        /// that shall be used when rendering the node in it's default state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(CommonItemLookStateData), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look default state data. Visual properties of this object are applied to the nodes in default state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new TreeViewItemLookStateData StateDataDefault
        {
            // This public property re-exposes the internal typed property from
            // TreeViewItemLookBase; a state object of another type reads as null.
            get { return base.StateDataDefault; }
            set { base.StateDataDefault = value; }
        }

        /// <summary>
        /// Gets or sets the hover state parameters that shall be exhibited by the node.
        /// </summary>
        /// <value>A TreeViewItemLookStateData object that contains the various parameters/values 
        /// that shall be used when rendering the node in it's hover state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(TreeViewItemLookStateData), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look hover state data. Visual properties of this object are applied to the nodes in hover state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new TreeViewItemLookStateData StateDataHover
        {
            // The hover state reads as null when the stored object is not a
            // TreeViewItemLookStateData.
            get { return base.StateDataHover; }
            set { base.StateDataHover = value; }
        }

        /// <summary>
        /// Gets or sets the active state parameters that shall be exhibited by the node. 
        /// </summary>
        /// <value>A TreeViewItemLookStateData object that contains the various parameters/values 
        /// that shall be used when rendering the node in it's active state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(TreeViewItemLookStateData), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look active state data. Visual properties of this object are applied to the nodes in active state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new TreeViewItemLookStateData StateDataActive
        {
            // Unlike the base class, the active state is Browsable here, so it shows in the
            // property grid for normal nodes.
            get { return base.StateDataActive; }
            set { base.StateDataActive = value; }
        }

        /// <summary>
        /// Gets or sets the expanded state parameters that shall be exhibited by the node. 
        /// </summary>
        /// <value>A TreeViewItemLookStateData object that contains the various parameters/values 
        /// that shall be used when rendering the node in it's expanded state.</value>
        /// <remarks>Node$ $ $ Objects$ $StateData</remarks>
        [Browsable(true), Bindable(true)]
        [DefaultValue(typeof(TreeViewItemLookStateData), "(Expand to edit CSS set properties)")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Item look expanded state data. Visual properties of this object are applied to the nodes in expanded state.")]
        [CategoryEx(CategoryExAttribute.ECategory.CssClasses)]
        public new TreeViewItemLookStateData StateDataExpanded
        {
            // The expanded state reads as null when the stored object is not a
            // TreeViewItemLookStateData.
            get { return base.StateDataExpanded; }
            set { base.StateDataExpanded = value; }
        }

        #endregion Public Properties

        #region Implementation

        /// <summary>
        /// Every state gets the same type, so the typed getters above never read null for state
        /// objects created here.
        /// </summary>
        protected override ICommonItemCSSSet CreateStateData(ItemState state)
        {
            TreeViewItemLookStateData stateData = new TreeViewItemLookStateData();
            return stateData;
        }

        /// <summary>
        /// Resets the image adapter properties.
        /// </summary>
        public override void Reset()
        {
            // The base reset runs first, then the image sizes and text padding below are set from
            // an empty string.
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
