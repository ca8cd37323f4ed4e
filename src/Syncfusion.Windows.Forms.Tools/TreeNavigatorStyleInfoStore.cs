using Syncfusion.Styles;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a store with visual style information for the TreeNavigator.
    /// </summary>
    [Serializable]
    public class TreeNavigatorStyleInfoStore : VisualStyleInfoStore
    {
        #region Properties

        /// <summary>
        /// Specifies the TreeMenuItemStyleProperty
        /// </summary>
        public static readonly StyleInfoProperty TreeMenuItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TreeMenuItemStyleInfo), "TreeMenuItemStyle");

        /// <summary>
        /// Specifies the border thickness
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// Specifies the border color
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Specifies the disabled border color
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        
        /// <summary>
        /// Specifies the Normal Background Color
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColorProperty");
        
        /// <summary>
        /// Specifies the Normal Background Color under disabled state
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColorProperty");
        
        /// <summary>
        /// Specifies the Backbutton Arrow Color
        /// </summary>
        public static readonly StyleInfoProperty BackButtonArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackButtonArrowColor");

        /// <summary>
        /// Specifies the BackButton Arrow Color under hover state
        /// </summary>
        public static readonly StyleInfoProperty HoverBackButtonArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackButtonArrowColor");
        
        /// <summary>
        /// Specifies the BackButton Background color under Hover state
        /// </summary>
        public static readonly StyleInfoProperty BackButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackButtonHoverBackColor");
        
        /// <summary>
        /// Specifies the Font of header text
        /// </summary>
        public static readonly StyleInfoProperty HeaderFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "HeaderFont");
        
        /// <summary>
        /// Specifies the fore Color of header text
        /// </summary>
        public static readonly StyleInfoProperty HeaderForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderForeColor");
        
        /// <summary>
        /// Specifies the disabled color of header text
        /// </summary>
        public static readonly StyleInfoProperty HeaderDisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderDisabledForeColor");
        
        /// <summary>
        /// Specifies the Background color of Tree header
        /// </summary>
        public static readonly StyleInfoProperty HeaderBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderBackColor");
        
        /// <summary>
        /// Specifies the disabled Background color of Tree header
        /// </summary>
        public static readonly StyleInfoProperty HeaderDisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderDisabledBackColor");
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorStyleInfoStore"/> class with default values.
        /// </summary>
        public TreeNavigatorStyleInfoStore()
        {            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorStyleInfoStore"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected TreeNavigatorStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {           
        }
        #endregion

        #region Static

        /// <summary>
        /// Gets the store with static data such as properties or initial values.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // Every instance returns the same static property table, which is shared by the whole
            // type.
            get { return staticData; }
        }

        /// <summary>
        /// This field is filled by the first GetStaticData call during static field initialization.
        /// The property fields above then all register into this one table in declaration order.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Gets the <see cref="Syncfusion.Styles.StaticData"/>.
        /// </summary>
        /// <returns>The store with static data such as properties or initial values.</returns>
        private static StaticData GetStaticData()
        {
            // The null check is needed because each static readonly property initializer calls
            // GetStaticData in turn, and this field has no initializer of its own. Adding an
            // initializer to it would run after the property initializers above it and replace the
            // table they registered into, because C# runs static field initializers in textual
            // order.
            if (staticData == null)
            {
                // The table binds this store type to TreeNavigatorVisualStyle as its style type.
                // The false argument is passed through as is.
                staticData = new StaticData(typeof(TreeNavigatorStyleInfoStore), typeof(TreeNavigatorVisualStyle), false);
            }

            return staticData;
        }
        #endregion
    }
}
