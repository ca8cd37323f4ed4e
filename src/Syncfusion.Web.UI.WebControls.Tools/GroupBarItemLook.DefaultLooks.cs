/*
 * Supplies the built-in look of group bar items and the CSS class names each item state starts
 * with. GroupBarItemLookDefault exposes its four per-state data objects under their concrete types
 * and, through CreateStateData, builds the matching object for an ItemState. Its Reset runs the
 * base reset first and then overwrites the image sizes and text paddings.
 * GroupBarItemLookCollection stamps each default look with its look type and, if it has no ID, an
 * ID taken by state from a static table. DefaultGroupBarItemLookStateDataDefault sets eleven class
 * names in Reset. The hover, pushed, expanded and disabled classes derive from it and replace only
 * the item class, keeping the other ten.
 */
using System;
using System.Drawing.Design;

using System.Web.UI;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools
{
    #region public class GroupBarItemLookDefault : GroupBarItemLookBase

    /// <summary>
    /// Represents default item look.
    /// </summary>
    [Serializable]
    public class GroupBarItemLookDefault : GroupBarItemLookBase
    {
        #region public DefaultGroupBarItemLookStateDataDefault StateDataDefault

        /// <summary>
        /// Item look default state data. Visual properties of this object are applied to item in it's default state.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [System.ComponentModel.Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." )]
        [Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance )]
        [Browsable( true )]
        [DefaultValue( typeof( Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataDefault ), "(Expand to edit CSS set properties)" )]
        [Bindable( true )]
        public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataDefault StateDataDefault
        {
            get
            {
                // The cast uses as, so when the base holds state data of another type this returns
                // null instead of throwing. CreateStateData builds a
                // DefaultGroupBarItemLookStateDataDefault for ItemState.Default, which passes this
                // cast.
                return base.StateDataDefault as Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataDefault;
            }
            set
            {
                // The value goes to the base property unchanged. Only the parameter type of this
                // setter limits what lands in the slot, so assigning through base.StateDataDefault
                // elsewhere can store another type that the getter above would then report as
                // null.
                base.StateDataDefault = value;
            }
        }
        #endregion

        #region public DefaultGroupBarItemLookStateDataHover StateDataHover

        /// <summary>
        /// Item look hover state data. Visual properties of this object are applied to item in it's hover state.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [System.ComponentModel.Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." )]
        [Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance )]
        [Browsable( true )]
        [DefaultValue( typeof( Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataHover ), "(Expand to edit CSS set properties)" )]
        [Bindable( true )]
        public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataHover StateDataHover
        {
            get
            {
                // Same pattern as StateDataDefault: a null result means the base holds no hover
                // data or hover data of some other type. CreateStateData makes
                // DefaultGroupBarItemLookStateDataHover for ItemState.Hover.
                return base.StateDataHover as Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataHover;
            }
            set
            {
                base.StateDataHover = value;
            }
        }
        #endregion

        #region public DefaultGroupBarItemLookStateDataExpanded StateDataExpanded

        /// <summary>
        /// Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [System.ComponentModel.Description( "Item look expanded state data. Visual properties of this object are applied to item in it's expanded state." )]
        [Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance )]
        [Browsable( true )]
        [DefaultValue( typeof( Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataExpanded ), "(Expand to edit CSS set properties)" )]
        [Bindable( true )]
        public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataExpanded StateDataExpanded
        {
            get
            {
                // Returns null unless the base holds a DefaultGroupBarItemLookStateDataExpanded,
                // which is the type CreateStateData makes for ItemState.Expanded.
                return base.StateDataExpanded as Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataExpanded;
            }
            set
            {
                base.StateDataExpanded = value;
            }
        }
        #endregion

        #region public DefaultGroupBarItemLookStateDataPushed StateDataPushed

        /// <summary>
        /// Item look pushed state data. Visual properties of this object are applied to item in it's pushed state.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [System.ComponentModel.Description( "Item look expanded state data. Visual properties of this object are applied to item in it's expanded state." )]
        [Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.Appearance )]
        [Browsable( true )]
        [DefaultValue( typeof( Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataPushed ), "(Expand to edit CSS set properties)" )]
        [Bindable( true )]
        public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataPushed StateDataPushed
        {
            get
            {
                // The pushed data is what CreateStateData builds for ItemState.Active; the switch
                // has no case named Pushed. This property and the Active case have to change
                // together, or the getter starts returning null.
                return base.StateDataPushed as
                    Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataPushed;
            }
            set
            {
                base.StateDataPushed = value;
            }
        }
        #endregion

        #region protected override Syncfusion.Web.UI.WebControls.Tools.Common.ICommonItemCSSSet CreateStateData( Syncfusion.Web.UI.WebControls.Tools.Common.ItemState state )

        /// <summary>
        /// Create visual look set data according to item's current state.
        /// </summary>
        /// <param name="state">Item's current state.</param>
        /// <returns>Return visual look set data.</returns>
        protected override Syncfusion.Web.UI.WebControls.Tools.Common.ICommonItemCSSSet CreateStateData( Syncfusion.Web.UI.WebControls.Tools.Common.ItemState state )
        {
            // Starts as null so that a state not listed in the switch falls through and the method
            // returns null. GroupBarItemLookStateData is the common base of all four classes
            // created here.
            Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookStateData stateData = null;

            // Each case constructs a fresh object, so two calls for the same state return two
            // separate instances, never a shared one.
            switch ( state )
            {
                case Syncfusion.Web.UI.WebControls.Tools.Common.ItemState.Default:
                    stateData = new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataDefault( );
                    break;
                case Syncfusion.Web.UI.WebControls.Tools.Common.ItemState.Hover:
                    stateData = new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataHover( );
                    break;
                // Active maps to the pushed class, whose Reset sets the item class to
                // groupBarItemPushed.
                case Syncfusion.Web.UI.WebControls.Tools.Common.ItemState.Active:
                    stateData = new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataPushed( );
                    break;
                case Syncfusion.Web.UI.WebControls.Tools.Common.ItemState.Expanded:
                    stateData = new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DefaultGroupBarItemLookStateDataExpanded( );
                    break;
            }
            // Returns null for any state other than Default, Hover, Active and Expanded.
            // CreateStateData does not create DisabledGroupBarItemLookStateDataDefault for any
            // ItemState, so a caller that passes another state must handle the null.
            return stateData;
        }
        #endregion

        #region public override void Reset()

        /// <summary>
        /// Reset current look to default.
        /// </summary>
        public override void Reset()
        {
            // The base reset runs first so the eight assignments below are the final values for
            // image sizes and paddings. With the order swapped, whatever base.Reset leaves in
            // these properties would stand.
            base.Reset( );
            // Each size and padding gets the Unit that ConvertStringToUnit returns for an empty
            // string. All eight get that same value, and each is assigned through its public
            // setter rather than a field.
            LeftImageHeight = Utilities.ConvertStringToUnit( "" );
            LeftImageWidth = Utilities.ConvertStringToUnit( "" );
            RightImageHeight = Utilities.ConvertStringToUnit( "" );
            RightImageWidth = Utilities.ConvertStringToUnit( "" );
            TextPaddingLeft = Utilities.ConvertStringToUnit( "" );
            TextPaddingRight = Utilities.ConvertStringToUnit( "" );
            TextPaddingBottom = Utilities.ConvertStringToUnit( "" );
            TextPaddingTop = Utilities.ConvertStringToUnit( "" );
        }
        #endregion
    }
    #endregion
}

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    #region public class GroupBarItemLookCollection : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemLookCollection, Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection

    /// <summary>
    /// Collection of item looks.
    /// </summary>
    [Serializable]
    public class GroupBarItemLookCollection : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemLookCollection, Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection
    {
        #region public GroupBarItemLookCollection( Syncfusion.Web.UI.WebControls.Tools.Common.IFactory iFactory )

        /// <summary>
        /// Constructor. Create a new instance of <see cref="Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookCollection"/>.
        /// </summary>
        /// <param name="iFactory">Factory used by the collection.</param>
        public GroupBarItemLookCollection( Syncfusion.Web.UI.WebControls.Tools.Common.IFactory iFactory )
            : base( iFactory )
        {
        }
        #endregion

        #region protected override void InitDefaultLook( Syncfusion.Web.UI.WebControls.Tools.Common.IItemLook ilLook, Syncfusion.Web.UI.WebControls.Tools.Common.DefaultLookItemState eItemState )

        /// <summary>
        /// Initialize default look items.
        /// </summary>
        /// <param name="ilLook">Item look to initialize.</param>
        /// <param name="eItemState">Default look state of the item look.</param>
        protected override void InitDefaultLook( Syncfusion.Web.UI.WebControls.Tools.Common.IItemLook ilLook, Syncfusion.Web.UI.WebControls.Tools.Common.DefaultLookItemState eItemState )
        {
            // The ID is read from the shared table by the enum's integer value before the type
            // check. An eItemState whose integer lies outside the table throws
            // IndexOutOfRangeException, even when ilLook is not a GroupBarItemLookBase.
            string sLookID = Syncfusion.Web.UI.WebControls.Tools.Common.ItemLookCollectionBase.c_asDefaultLookItemStates[( int )eItemState];

            // Looks of any other type pass through unchanged; only GroupBarItemLookBase instances
            // are touched.
            GroupBarItemLookBase tbLook = ilLook as GroupBarItemLookBase;
            if ( tbLook != null )
            {
                // LookType is always overwritten with the state being initialized, whatever it
                // held before.
                tbLook.LookType = eItemState;
                // The table ID fills in only an ID that IsStringEmpty reports as empty. An ID set
                // on the look before this call survives initialization.
                if ( Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty( tbLook.ID ) )
                    tbLook.ID = sLookID;
            }
        }
        #endregion
    }
    #endregion
}

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    #region public class DefaultGroupBarItemLookStateDataDefault : GroupBarItemLookStateData

    /// <summary>
    /// Default item look state data.
    /// </summary>
    [Serializable]
    [TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ItemLookStateDataTypeConverter ) )]
    public class DefaultGroupBarItemLookStateDataDefault : GroupBarItemLookStateData
    {
        #region public override void Reset()

        /// <summary>
        /// Reset back to default values.
        /// </summary>
        public override void Reset()
        {
            // base.Reset runs first so that these eleven assignments are the final values. The
            // derived state classes in turn call this Reset and then change only ItemCSSClass.
            base.Reset( );
            // Each literal here has to match the DefaultValue attribute on the same property
            // below. A designer then sees a freshly reset value as the default and does not
            // persist it. If the two drift apart, reset values get written out or edited values
            // get dropped.
            this.ImageContainerCSSClass = "groupBarImgCont";
            this.ImageCSSClass = "groupBarImgCSS";
            this.LeftImageCellCSSClass = "groupBarImgLeftCell";
            this.TextCellCSSClass = "groupBarTextCell";
            this.RightImageCellCSSClass = "groupBarImgRightCell";
            this.TextContainerCSSClass = "groupBarTextCont";
            this.LeftImageContainerCSSClass = "groupBarImgLeftCont";
            this.RightImageContainerCSSClass = "groupBarImgRightCont";
            this.LeftImageCSSClass = "groupBarImgLeftCSS";
            this.RightImageCSSClass = "groupBarImgRightCSS";
            // ItemCSSClass is assigned through the virtual property. In a derived class this line
            // goes through that class's override, which forwards to the base, before the derived
            // Reset replaces the value.
            this.ItemCSSClass = "groupBarItemDef";
        }
        #endregion

        #region public override string ImageContainerCSSClass

        /// <summary>
        /// Gets or sets image container css class.
        /// </summary>
        [DefaultValue( "groupBarImgCont" )]
        public override string ImageContainerCSSClass
        {
            get
            {
                // The override adds nothing but the DefaultValue attribute groupBarImgCont,
                // matching Reset; get and set forward to the base unchanged.
                return base.ImageContainerCSSClass;
            }
            set
            {
                base.ImageContainerCSSClass = value;
            }
        }
        #endregion

        #region public override string ImageCSSClass

        /// <summary>
        /// Gets or sets image css class.
        /// </summary>
        [DefaultValue( "groupBarImgCSS" )]
        public override string ImageCSSClass
        {
            get
            {
                // Same forwarding pattern; the attribute value groupBarImgCSS tracks the literal
                // in Reset.
                return base.ImageCSSClass;
            }
            set
            {
                base.ImageCSSClass = value;
            }
        }
        #endregion

        #region public override string ItemCSSClass

        /// <summary>
        /// Gets or sets GroupBar item css class.
        /// </summary>
        [DefaultValue( "groupBarItemDef" )]
        public override string ItemCSSClass
        {
            get
            {
                // The derived state classes override this property again with their own
                // DefaultValue, because each of their Reset methods leaves a different item class.
                return base.ItemCSSClass;
            }
            set
            {
                base.ItemCSSClass = value;
            }
        }
        #endregion

        #region public override string LeftImageCellCSSClass
        /// <summary>
        /// Gets or sets GroupBar item left image cell css class.
        /// </summary>
        [DefaultValue( "groupBarImgLeftCell" )]
        public override string LeftImageCellCSSClass
        {
            get
            {
                // Forwards to the base; groupBarImgLeftCell stays the default in every derived
                // state, since none of them overrides this property.
                return base.LeftImageCellCSSClass;
            }
            set
            {
                base.LeftImageCellCSSClass = value;
            }
        }
        #endregion

        #region public override string LeftImageContainerCSSClass

        /// <summary>
        /// Gets or sets GroupBar item left image container css class.
        /// </summary>
        [DefaultValue( "groupBarImgLeftCont" )]
        public override string LeftImageContainerCSSClass
        {
            get
            {
                // Forwards to the base; the attribute value matches the groupBarImgLeftCont set in
                // Reset.
                return base.LeftImageContainerCSSClass;
            }
            set
            {
                base.LeftImageContainerCSSClass = value;
            }
        }
        #endregion

        #region public override string LeftImageCSSClass

        /// <summary>
        /// Gets or sets GroupBar item left image css class.
        /// </summary>
        [DefaultValue( "groupBarImgLeftCSS" )]
        public override string LeftImageCSSClass
        {
            get
            {
                // The left and right image classes are set separately from ImageCSSClass in Reset,
                // and the derived states keep all three as set there.
                return base.LeftImageCSSClass;
            }
            set
            {
                base.LeftImageCSSClass = value;
            }
        }
        #endregion

        #region public override string RightImageCellCSSClass

        /// <summary>
        /// Gets or sets GroupBar item right image cell css class.
        /// </summary>
        [DefaultValue( "groupBarImgRightCell" )]
        public override string RightImageCellCSSClass
        {
            get
            {
                // Forwards to the base; the right-side cell, container and image classes mirror
                // the left-side ones with their own literals.
                return base.RightImageCellCSSClass;
            }
            set
            {
                base.RightImageCellCSSClass = value;
            }
        }
        #endregion

        #region public override string RightImageContainerCSSClass

        /// <summary>
        /// Gets or sets GroupBar item right image container css class.
        /// </summary>
        [DefaultValue( "groupBarImgRightCont" )]
        public override string RightImageContainerCSSClass
        {
            get
            {
                // Forwards to the base; groupBarImgRightCont is both the Reset value and the
                // attribute default.
                return base.RightImageContainerCSSClass;
            }
            set
            {
                base.RightImageContainerCSSClass = value;
            }
        }
        #endregion

        #region public override string RightImageCSSClass

        /// <summary>
        /// Gets or sets GroupBar item right image css class.
        /// </summary>
        [DefaultValue( "groupBarImgRightCSS" )]
        public override string RightImageCSSClass
        {
            get
            {
                // Forwards to the base; the attribute must follow any change to
                // groupBarImgRightCSS in Reset.
                return base.RightImageCSSClass;
            }
            set
            {
                base.RightImageCSSClass = value;
            }
        }
        #endregion

        #region public override string TextCellCSSClass

        /// <summary>
        /// Gets or sets GroupBar item text cell css class.
        /// </summary>
        [DefaultValue( "groupBarTextCell" )]
        public override string TextCellCSSClass
        {
            get
            {
                // TextCellCSSClass stays groupBarTextCell in every derived state class, since none
                // of them overrides it or changes it in Reset.
                return base.TextCellCSSClass;
            }
            set
            {
                base.TextCellCSSClass = value;
            }
        }
        #endregion

        #region public override string TextContainerCSSClass

        /// <summary>
        /// Gets or sets GroupBar item text container css class.
        /// </summary>
        [DefaultValue( "groupBarTextCont" )]
        public override string TextContainerCSSClass
        {
            get
            {
                // Forwards to the base; groupBarTextCont is shared by all the state classes in
                // this file.
                return base.TextContainerCSSClass;
            }
            set
            {
                base.TextContainerCSSClass = value;
            }
        }
        #endregion
    }
    #endregion
}

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    #region public class DefaultGroupBarItemLookStateDataHover : DefaultGroupBarItemLookStateDataDefault

    /// <summary>
    /// Hover item look state data.
    /// </summary>
    [Serializable]
    [TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ItemLookStateDataTypeConverter ) )]
    public class DefaultGroupBarItemLookStateDataHover : DefaultGroupBarItemLookStateDataDefault
    {
        #region public override void Reset()

        /// <summary>
        /// Reset back to default values.
        /// </summary>
        public override void Reset()
        {
            // Calls the default-state Reset for the ten shared class names, then replaces only the
            // item class. If the assignment came before base.Reset, it would be overwritten with
            // groupBarItemDef.
            base.Reset( );
            this.ItemCSSClass = "groupBarItemHover";
        }
        #endregion

        #region public override string ItemCSSClass

        /// <summary>
        /// Gets or sets GroupBar item css class.
        /// </summary>
        [DefaultValue( "groupBarItemHover" )]
        public override string ItemCSSClass
        {
            get
            {
                return base.ItemCSSClass;
            }
            // Forwards to the base; the DefaultValue groupBarItemHover matches the Reset above, so
            // a reset hover look persists no item class.
            set
            {
                base.ItemCSSClass = value;
            }
        }
        #endregion
    }
    #endregion
}

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    #region public class DefaultGroupBarItemLookStateDataPushed : DefaultGroupBarItemLookStateDataDefault

    /// <summary>
    /// Pushed item look state data.
    /// </summary>
    [Serializable]
    [TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ItemLookStateDataTypeConverter ) )]
    public class DefaultGroupBarItemLookStateDataPushed : DefaultGroupBarItemLookStateDataDefault
    {
        #region public override void Reset()

        /// <summary>
        /// Reset back to default values.
        /// </summary>
        public override void Reset()
        {
            // Pushed data is what CreateStateData uses for ItemState.Active. Apart from the item
            // class, it is identical to the default-state data after Reset.
            base.Reset( );
            this.ItemCSSClass = "groupBarItemPushed";
        }
        #endregion

        #region public override string ItemCSSClass

        /// <summary>
        /// Gets or sets GroupBar item css class.
        /// </summary>
        [DefaultValue( "groupBarItemPushed" )]
        public override string ItemCSSClass
        {
            get
            {
                return base.ItemCSSClass;
            }
            set
            {
                // Forwards to the base; the attribute value must track the groupBarItemPushed
                // literal in Reset.
                base.ItemCSSClass = value;
            }
        }
        #endregion
    }
    #endregion
}


namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    #region public class DefaultGroupBarItemLookStateDataExpanded : DefaultGroupBarItemLookStateDataDefault

    /// <summary>
    /// Expanded item look state data.
    /// </summary>
    [Serializable]
    [TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ItemLookStateDataTypeConverter ) )]
    public class DefaultGroupBarItemLookStateDataExpanded : DefaultGroupBarItemLookStateDataDefault
    {
        #region public override void Reset()

        /// <summary>
        /// Reset back to default values.
        /// </summary>
        public override void Reset()
        {
            // Expanded data differs from the default only in its item class. The assignment comes
            // after base.Reset for the same reason as in the hover class.
            base.Reset( );
            this.ItemCSSClass = "groupBarItemExp";
        }
        #endregion

        #region public override string ItemCSSClass

        /// <summary>
        /// Gets or sets GroupBar item css class.
        /// </summary>
        [DefaultValue( "groupBarItemExp" )]
        public override string ItemCSSClass
        {
            get
            {
                return base.ItemCSSClass;
            }
            set
            {
                // Forwards to the base; groupBarItemExp is both the Reset value and the attribute
                // default.
                base.ItemCSSClass = value;
            }
        }
        #endregion
    }
    #endregion
}


namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    #region public class DisabledGroupBarItemLookStateDataDefault : DefaultGroupBarItemLookStateDataDefault

    /// <summary>
    /// Disabled item look state data.
    /// </summary>
    [Serializable]
    [TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ItemLookStateDataTypeConverter ) )]
    public class DisabledGroupBarItemLookStateDataDefault : DefaultGroupBarItemLookStateDataDefault
    {
        #region public override void Reset()

        /// <summary>
        /// Reset back to default values.
        /// </summary>
        public override void Reset()
        {
            // Follows the same order as the other state classes: shared names from the default
            // Reset, then its own item class groupBarItemDisabled.
            base.Reset( );
            this.ItemCSSClass = "groupBarItemDisabled";
        }
        #endregion

        #region public override string ItemCSSClass

        /// <summary>
        /// Gets or sets GroupBar item css class.
        /// </summary>
        [DefaultValue( "groupBarItemDisabled" )]
        public override string ItemCSSClass
        {
            get
            {
                return base.ItemCSSClass;
            }
            set
            {
                // Forwards to the base; the DefaultValue has to stay equal to the literal in Reset
                // for a reset disabled look to count as unchanged.
                base.ItemCSSClass = value;
            }
        }
        #endregion
    }
    #endregion
}
