using System;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    #region NavigationBarStyleInfoStore

    /// <summary>
    /// Store class for <see cref="NavigationBarStyleInfo"/>.
    /// </summary>
    /// <remarks>
    /// This class holds all properties for a <see cref="NavigationBarStyleInfo"/> instance.
    /// </remarks>
    /// <seealso cref="NavigationBarStyleInfo"/>
    [Serializable]
    public class NavigationBarStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Constructor for the <see cref="NavigationBarStyleInfoStore"/> class.</summary>
        public NavigationBarStyleInfoStore()
        {
        }

        /// <summary>
        /// Protected constructor that takes serialization state.
        /// </summary>
        /// <remarks>
        /// Store classes are <see cref="System.Runtime.Serialization.ISerializable"/> because they may be cloned or persisted or passed
        /// through .NET Remoting. Classes that inherit from this class should override this constructor
        /// as well. Classes should also have a corresponding <see cref="GetObjectData"/> function that
        /// should be overriden to save state. Failure to override both of these methods will result
        /// in errors.
        /// </remarks>
        protected NavigationBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            new NavigationBarStyleInfoStore();
        }

        /// <summary>
        /// The <see cref="StaticData"/> object for this class.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Reading sd makes the runtime run this type's static initializers first. The
                // property fields below are therefore registered before the base store looks them
                // up through this property.
                return sd;
            }
        }

        /// <summary>
        /// No initializer here. A static initializer runs in textual order, so one placed after the
        /// property fields would run after them and replace the StaticData they had already
        /// registered on.
        /// </summary>
        private static StaticData sd;

        /// <summary>
        /// Clones a <see cref="NavigationBarStyleInfoStore"/>.
        /// </summary>
        /// <returns>The cloned object</returns>
        public override object Clone()
        {
            // The copy is created as this concrete store type. Its StaticDataStore is then the
            // same sd, and the values CopyTo transfers resolve against the same set of properties.
            StyleInfoStore store = new NavigationBarStyleInfoStore();
            this.CopyTo(store);
            return store;
        }

        /// <summary>
        /// Every StyleInfoProperty field below calls this from its own static initializer. The
        /// first call creates the StaticData, and every later call registers on that same instance
        /// in declaration order. The runtime runs a type's static initializers only once, so this
        /// needs no lock.
        /// </summary>
        private static StaticData GetStaticData()
        {
            // The null check, rather than an initializer on the declaration, means it does not
            // matter which field initializer reaches this first.
            if (sd == null)
            {
                sd = new StaticData(typeof(NavigationBarStyleInfoStore), typeof(NavigationBarStyleInfo), false);
            }

            return sd;
        }

        /// <summary>
        /// Specifies the icon of the down navigation button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DownNavigationIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DownNavigationIcon");
        /// <summary>
        /// Specifies the icon of a right navigation button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty RightNavigationIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "RightNavigationIcon");
        /// <summary>
        /// Specifies the icon of a right navigation button of NavigationView in hover state.
        /// </summary>
        public static readonly StyleInfoProperty RightNavigationHoverIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "RightNavigationHoverIcon");
        /// <summary>
        /// Specifies the icon of a right navigation button of NavigationView in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledRightNavigationIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DisabledRightNavigationIcon");
        /// <summary>
        /// Specifies the icon of the dropdown button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DropDownIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DropDownIcon");
        /// <summary>
        /// Specifies the hover icon of the dropdown button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DropDownHoverIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DropDownHoverIcon");
        /// <summary>
        /// Specifies the pressed icon of the dropdown button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty PressedDropDownIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "PressedDropDownIcon");
        /// <summary>
        /// Specifies the disabled icon of the dropdown button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DisabledDropDownIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DisabledDropDownIcon");
        /// <summary>
        /// Specifies the icon of a forward navigation button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty ForwardIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "ForwardIcon");
        /// <summary>
        /// Specifies the icon of a forward navigation button of NavigationView in hover state.
        /// </summary>
        public static readonly StyleInfoProperty ForwardHoverIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "ForwardHoverIcon");
        /// <summary>
        /// Specifies the icon of a forward navigation button of NavigationView in pressed state.
        /// </summary>
        public static readonly StyleInfoProperty PressedForwardIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "PressedForwardIcon");
        /// <summary>
        /// Specifies the icon of a forward navigation button of NavigationView in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForwardIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DisabledForwardIcon");
        /// <summary>
        /// Specifies the icon of a backward navigation button of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty BackwardIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "BackwardIcon");
        /// <summary>
        /// Specifies the icon of a backward navigation button of NavigationView in hover state.
        /// </summary>
        public static readonly StyleInfoProperty BackwardHoverIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "BackwardHoverIcon");
        /// <summary>
        /// Specifies the icon of a backward navigation button of NavigationView in pressed state.
        /// </summary>
        public static readonly StyleInfoProperty PressedBackwardIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "PressedBackwardIcon");
        /// <summary>
        /// Specifies the icon of a backward navigation button of NavigationView in disabled state.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackwardIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Bitmap), "DisabledBackwardIcon");


        /// <summary>
        /// Specifies the hover background color of a navigation button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty ButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ButtonHoverBackColor");

        /// <summary>
        /// Specifies the pressed background color of a navigation button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty PressedButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedButtonBackColor");

        /// <summary>
        /// Specifies the hover background color of the folder item of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty ItemHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ItemHoverBackColor");

        /// <summary>
        /// Specifies the pressed background color of the folder item of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty PressedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedItemBackColor");

        /// <summary>
        /// Specifies the fore color of the folder item of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty ItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ItemForeColor");

        /// <summary>
        /// Specifies the hover fore color of the folder item of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty ItemHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ItemHoverForeColor");

        /// <summary>
        /// Specifies the pressed fore color of the folder item of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty PressedItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedItemForeColor");

        /// <summary>
        /// Specifies the disabled fore color of the folder item of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty DisabledItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledItemForeColor");

        /// <summary>
        /// Specifies the normal back color of the up button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty UpButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "UpButtonBackColor");

        /// <summary>
        /// Specifies the hover back color of the up button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty UpButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "UpButtonHoverBackColor");

        /// <summary>
        /// Specifies the pressed back color of the up button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty PressedUpButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedUpButtonBackColor");

        /// <summary>
        /// Specifies the fore color of the up button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty UpButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "UpButtonForeColor");

        /// <summary>
        ///Specifies the hover fore color of the up button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty UpButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "UpButtonHoverForeColor");

        /// <summary>
        /// Specifies the pressed fore color of the up button  of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty PressedUpButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedUpButtonForeColor");

        /// <summary>
        /// Specifies the disabled fore color of the up button of NavigationView. 
        /// </summary>
        public static readonly StyleInfoProperty DisabledUpButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledUpButtonForeColor");
    }
    #endregion
}
