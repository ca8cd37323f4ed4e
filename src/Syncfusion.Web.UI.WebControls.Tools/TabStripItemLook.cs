/*
 * Describes how a tab strip item looks in its default, hover, active and pushed states. The four
 * state properties hide the base-class members with new and pass every read and write straight to
 * them, so the values are stored in the base while this type adds designer category, description,
 * default text and inner-property persistence. The CreateStateData override supplies a
 * TabStripItemLookStateData object for any requested state. Reset clears the base settings first,
 * then sets the image sizes and text paddings.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;


namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// The tabstrip item's visual properties for different states
    /// </summary>
    [Serializable]
    public class TabStripItemLook : Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookBase
    {

        #region State Data properties

        /// <summary>
        /// Gets or sets the normal tab
        /// </summary>
        [Shared.Common.Designers.CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Style)]
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData), "(Expand to edit CSS set properties)")]
        [Description("Item look default state data. Visual properties of this object are applied to item in it's default state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public new Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData StateDataDefault
        {
            // Both accessors forward to base, so code holding a base-class reference and code
            // holding this type read and write the same stored value.
            get
            {
                return base.StateDataDefault;
            }
            set
            {
                base.StateDataDefault = value;
            }
        }

        /// <summary>
        /// Gets or sets the hover tab
        /// </summary>
        [Shared.Common.Designers.CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Style)]
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData), "(Expand to edit CSS set properties)")]
        [Description("Item look hover state data. Visual properties of this object are applied to item in it's hover state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public new Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData StateDataHover
        {
            // Forwards to base.StateDataHover in the same way as the default state, so no separate
            // hover value is kept here.
            get
            {
                return base.StateDataHover;
            }
            set
            {
                base.StateDataHover = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected tab
        /// </summary>
        [Shared.Common.Designers.CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Style)]
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData), "(Expand to edit CSS set properties)")]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public new Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData StateDataActive
        {
            // Forwards to base.StateDataActive, the member this property's summary ties to the
            // selected tab.
            get
            {
                return base.StateDataActive;
            }
            set
            {
                base.StateDataActive = value;
            }
        }

        /// <summary>
        /// Gets or sets the pushed tab
        /// </summary>
        [Shared.Common.Designers.CategoryEx(Shared.Common.Designers.CategoryExAttribute.ECategory.Style)]
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData), "(Expand to edit CSS set properties)")]
        [Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public new Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData StateDataPushed
        {
            // Forwards to base.StateDataPushed; its designer description matches the active
            // state's text, but the value is still its own base member.
            get
            {
                return base.StateDataPushed;
            }
            set
            {
                base.StateDataPushed = value;
            }
        }

        #endregion

        /// <summary>
        /// creates the state data.
        /// </summary>
        protected override Tools.Common.ICommonItemCSSSet CreateStateData(Tools.Common.ItemState state)
        {
            // The state argument is never read, so each state gets its own new
            // TabStripItemLookStateData, with whatever starting values its constructor sets.
            Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData tabLookData = new Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData(); 

            return tabLookData;
        }

        /// <summary>
        /// Resets the properties values 
        /// </summary>
        public override void Reset()
        {
            // The base reset runs first, so if it sets any of the sizes or paddings below, the
            // assignments that follow replace those values.
            base.Reset();

            // Each image dimension is converted from an empty string, so the left and right images
            // end up with the same height and width Unit.
            this.LeftImageHeight = Shared.Common.Utilities.ConvertStringToUnit("");
            this.LeftImageWidth = Shared.Common.Utilities.ConvertStringToUnit("");
            this.RightImageHeight = Shared.Common.Utilities.ConvertStringToUnit("");
            this.RightImageWidth = Shared.Common.Utilities.ConvertStringToUnit("");

            // All four text paddings are converted from the same empty string, so after Reset they
            // hold the same Unit as the image sizes above.
            this.TextPaddingLeft = Shared.Common.Utilities.ConvertStringToUnit("");
            this.TextPaddingRight = Shared.Common.Utilities.ConvertStringToUnit("");
            this.TextPaddingBottom = Shared.Common.Utilities.ConvertStringToUnit("");
            this.TextPaddingTop = Shared.Common.Utilities.ConvertStringToUnit("");

        }
    }
}
