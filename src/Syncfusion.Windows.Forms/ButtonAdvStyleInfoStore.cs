namespace Syncfusion.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;
	using Syncfusion.Styles;


    /// <summary>
    /// Represents a store for ButtonAdvVisualStyle properties.
    /// </summary>
    [Serializable]
    public class ButtonAdvStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// These static initializers run in textual order. The first call to GetStaticData creates
        /// the shared StaticData, and every property registers on it. The staticData field is
        /// declared later without an initializer, so it keeps that object. Giving that declaration
        /// an initializer would make it run after these fields and replace the data they
        /// registered.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = 
            GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Defines the corner radius property.
        /// </summary>
        public static readonly StyleInfoProperty CornerRadiusProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Int32), "CornerRadius");

        /// <summary>
        /// Defines the borderthickness property.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Int32), "BorderThickness");

        /// <summary>
        /// Defines the border color property.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Defines the pressed border color property.
        /// </summary>
        public static readonly StyleInfoProperty PressedBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBorderColor");

        /// <summary>
        /// Defines the focused border color property.
        /// </summary>
        public static readonly StyleInfoProperty FocusedBorderColorProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");

        /// <summary>
        /// Defines the hover border color property.
        /// </summary>
        public static readonly StyleInfoProperty HoverBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");

        /// <summary>
        /// Defines the disabled border color property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Defines the backcolor property.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ButtonAdvBackColor");

        /// <summary>
        /// Defines the pressed backcolor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");

        /// <summary>
        /// Defines the focused backcolor property.
        /// </summary>
        public static readonly StyleInfoProperty FocusedBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBackColor");

        /// <summary>
        /// Defines the hover backcolor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverBackColorProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");

        /// <summary>
        /// Defines the disabled backcolor property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Defines the forecolor property.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Defines the hover forecolor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverForeColorProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");

        /// <summary>
        /// Defines the pressed forecolor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedForeColor");

        /// <summary>
        /// Defines the disabled forecolor property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty =
             GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");


        /// <summary>
        /// Represents the static data of the ButtonAdvStyleInfoStore class.
        /// </summary>
        private static StaticData staticData;

        
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvStyleInfoStore" /> class.
        /// </summary>
        public ButtonAdvStyleInfoStore()
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvStyleInfoStore" /> class.
        /// </summary>
        /// <param name="info">The SerializationInfo object, which is used to instantiate the <see cref="ButtonAdvStyleInfoStore" /> object.</param>
        /// <param name="context">The StremaingContext object, which provides the stream used to deserialize the properties stored in the SerializationInfo object.</param>
        protected ButtonAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { 
        }


        /// <summary>
        /// This returns the one StaticData that all ButtonAdvStyleInfoStore instances share, and
        /// the static initializers have already filled it.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get 
            {
                return staticData;
            }
        }


        /// <summary>
        /// Initializes the static data.
        /// </summary>
        /// <returns>The static data instance.</returns>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
               // Ties this store type to ButtonAdvVisualStyle. It is created once, on the first
               // property registration.
               staticData = new StaticData(typeof(ButtonAdvStyleInfoStore), typeof(ButtonAdvVisualStyle), false);
            }

            return staticData;
        }
    }
}
