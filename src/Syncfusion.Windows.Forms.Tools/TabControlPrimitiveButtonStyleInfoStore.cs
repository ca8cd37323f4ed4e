using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Specifies the style information for TabControlPrimitiveButtonStyleInfo at run time.
    /// </summary>
    [Serializable]
    public class TabControlPrimitiveButtonStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Constructs a new instance of <see cref="TabControlPrimitiveButtonStyleInfoStore"/>.
        /// </summary>
        public TabControlPrimitiveButtonStyleInfoStore(): base()
        {

        }

        #region Protected Deserialization Constructor

        /// <summary>
        /// Constructs a new instance of the TabControlPrimitiveButtonStyleInfoStore class with the serialization data.
        /// </summary>
        /// <param name="info">The SerializationInfo instance containing the serialized object data.</param>
        /// <param name="context">The StreamingContext instance for the serialization.</param>
        /// <remarks>This constructor is protected for the sake of deserialization.</remarks>
        /// <seealso cref="System.Runtime.Serialization.ISerializable" />
        protected TabControlPrimitiveButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The newly created instance is not kept; only the side effects of constructing it
            // take place here.
            new TabControlPrimitiveButtonStyleInfo();
        }

        #endregion
        #region StaticDataStore & Types

        /// <summary>
        /// Gets style info static properties.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // This returns the shared field without initializing it. It is non-null once any of
            // the static property fields below has been initialized, because each of them calls
            // GetStaticData.
            get
            {
                return sd;
            }
        }
       

        /// <summary>
        /// Performs a deep copy of the TabControlPrimitiveButtonStyleInfoStore object.
        /// </summary>
        /// <returns>A deep copy of the TabControlPrimitiveButtonStyleInfoStore object.</returns>
        /// <seealso cref="StyleInfoBase.CreateSubObjectIdentity"/>
        /// <seealso cref="StyleInfoBase.Clone"/>
        public override object Clone()
        {
            // The copy starts as an empty store of this same type, so a clone is still a
            // TabControlPrimitiveButtonStyleInfoStore and not just a plain StyleInfoStore.
            StyleInfoStore storeCopy = new TabControlPrimitiveButtonStyleInfoStore();
            // CopyTo fills the empty copy from this store. A value that was never set here stays
            // unset in the copy.
            CopyTo(storeCopy);
            return storeCopy;
        }

        /// <summary>
        /// This field has no initializer on purpose. Static field initializers run in textual
        /// order, and the property fields below call GetStaticData while the type initializes. An
        /// explicit "= null" placed after them would wipe out the registered data.
        /// </summary>
        private static StaticData sd;
        /// <summary>
        /// Lazily creates the one StaticData instance that every property of this store registers
        /// with. Every caller gets the same instance back.
        /// </summary>
        private static StaticData GetStaticData()
        {
            // The first property field to initialize creates the data, and every later field
            // reuses it. All properties therefore end up on a single registry.
            if (sd == null)
            {
                // This links the store type to TabControlPrimitiveButtonStyleInfo, the style type
                // whose properties these fields back. The third argument is passed as false.
                sd = new StaticData(typeof(TabControlPrimitiveButtonStyleInfoStore), typeof(TabControlPrimitiveButtonStyleInfo), false/*deep*/);
            }
            return sd;
        }

        #endregion

        #region Dynamic Properties

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.PressedBackColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedBackColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.HoverBackColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverBackColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.FirstTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty FirstTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "FirstTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.LastTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty LastTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "LastTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.PreviousPageImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty PreviousPageImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "PreviousPageImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.NextPageImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty NextPageImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "NextPageImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.PreviousTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty PreviousTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "PreviousTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.NextTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty NextTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "NextTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DropDownImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DropDownImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DropDownImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.OverFlowDropDownImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty OverFlowDropDownImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "OverFlowDropDownImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.CloseButtonImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "CloseButtonImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledFirstTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledFirstTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledFirstTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledLastTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledLastTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledLastTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledPreviousPageImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledPreviousPageImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledPreviousPageImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledNextPageImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledNextPageImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledNextPageImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledPreviousTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledPreviousTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledPreviousTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledNextTabImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledNextTabImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledNextTabImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledDropDownImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledDropDownImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledDropDownImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledOverFlowDropDownImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledOverFlowDropDownImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledOverFlowDropDownImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DisabledCloseButtonImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledCloseButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DisabledCloseButtonImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.FirstTabHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty FirstTabHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "FirstTabHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.LastTabHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty LastTabHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "LastTabHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.PreviousPageHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty PreviousPageHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "PreviousPageHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.NextPageHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty NextPageHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "NextPageHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.PreviousTabHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty PreviousTabHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "PreviousTabHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.NextTabHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty NextTabHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "NextTabHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.DropDownHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DropDownHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "DropDownHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.OverFlowDropDownHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty OverFlowDropDownHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "OverFlowDropDownHoverImage");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlPrimitiveButtonStyleInfo.CloseButtonHoverImage"/> property.
        /// </summary>
        public static readonly StyleInfoProperty CloseButtonHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Image), "CloseButtonHoverImage");

        #endregion

        /// <summary>
        /// This colour property is internal, so only code in this assembly can reach it. It is
        /// still registered on the same static data as the public properties above it.
        /// </summary>
        internal static readonly StyleInfoProperty IconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "IconForeColor");

        /// <summary>
        /// This is registered in the same way as IconForeColorProperty. It uses the same Color type
        /// but a different property name.
        /// </summary>
        internal static readonly StyleInfoProperty HoverIconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverIconForeColor");

        /// <summary>
        /// Each name passed to CreateStyleInfoProperty must stay distinct within this store,
        /// because the style properties are looked up by these entries.
        /// </summary>
        internal static readonly StyleInfoProperty DisabledIconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledIconForeColor");
    }

    /// <summary>
    /// Specifies the additional style information for the TabControlPrimitiveButtonStyleInfo. 
    /// </summary>
    public class TabControlPrimitiveButtonStyleInfoIdentity: StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Constructs a new instance of <see cref="TabControlPrimitiveButtonStyleInfoIdentity"/>.
        /// </summary>
        public TabControlPrimitiveButtonStyleInfoIdentity(): base(null, null)
        {
            
        }

        /// <summary>
        /// Retrieves all the base styles that have been calculated for the specified style info.
        /// </summary>
        /// <param name="thisStyleInfo">The style info to retrieve the base styles for.</param>
        /// <returns>The <see cref="Syncfusion.Styles.IStyleInfo"/> instances that represent the base styles.</returns>
        /// <seealso cref="Syncfusion.Styles.IStyleInfo.BaseStyle"/>
        /// <seealso cref="Syncfusion.Styles.IStyleInfo.BaseReferences"/>
        /// <seealso cref="Syncfusion.Styles.IStyleInfo.BaseResolver"/>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null is returned for every style info, so this identity never reports any base
            // styles.
            return null;
        }

        /// <summary>
        /// Called when a property value has changed in the object that this instance belongs to.
        /// </summary>
        /// <param name="style">The StyleInfo object being observed.</param>
        /// <param name="sip">The property that has changed.</param>
        /// <seealso cref="Syncfusion.Styles.StyleInfoBase.OnStyleChanged"/>
        /// <seealso cref="Syncfusion.Styles.StyleInfoBase.RefreshIdentity"/>        
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // This only forwards to the base handler. No extra work is done for button style
            // changes.
            base.OnStyleChanged (style, sip);
        }        
    }
    
}
