using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Defines an object model for storing visual styles used to draw elements in a <b>Carousel</b> control.
    /// </summary>
    [Serializable]
    public class DorbeRoStyleInfoStore : VisualStyleInfoStore
    {
        #region StyleInfo Properties

        /// <summary>
        /// Identifies the border color used to highlight the hovered image in the Carousel.
        /// HoverImageBorderColor Property
        /// </summary>
        public static readonly StyleInfoProperty HoverImageBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverImageBorderColor");

        /// <summary>
        /// Identifies the border thickness used to highlight the hovered image in the Carousel.
        /// HoverImageBorderThickness Property
        /// </summary>
        public static readonly StyleInfoProperty HoverImageBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "HoverImageBorderThickness");

        /// <summary>
        /// Identifies the color used to shade the images in view of the Carousel.
        /// ImageShadeColor Property
        /// </summary>
        public static readonly StyleInfoProperty ImageShadeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ImageShadeColor");

        /// <summary>
        /// Identifies the Font of the text in Carousel. This Property can be used to set font of the text in Carousel.
        /// Font Property
        /// </summary>
        
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Identifies the text color of the label in Carousel. This Property can be used to set color for the fonts in Carousel.
        /// ForeColor Property
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Identifies the back color of the Carousel. This Property can be used to set the background color of the Carousel.
        /// BackColor Property
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
                
        #endregion

        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DorbeRoStyleInfoStore() : base()
        {
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected DorbeRoStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

        #region StaticDataStore

        /// <summary>
        /// Get store
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // Returns the shared instance that was filled while the property fields were
            // registered. Every store instance therefore shares one property table.
            get { return sd; }
        }

        #endregion

        #region StaticData

        /// <summary>
        /// Creates static data
        /// </summary>
        /// <returns></returns>
        private static StaticData GetStaticData()
        {
            // Each property field below is initialised by calling this method, so the first call
            // creates the StaticData that all six properties register with.
            if (sd == null)
            {
                // The third argument is passed as false when the static data is created.
                sd =
                    new StaticData(typeof(DorbeRoStyleInfoStore), typeof(DorbeRoVisualStyle), false);
            }

            return sd;
        }

        /// <summary>
        /// Static fields are initialised in text order, so this field runs its (empty) initialiser
        /// after the property fields have already assigned it through GetStaticData. Giving it an
        /// initialiser would discard the registered properties.
        /// </summary>
        private static StaticData sd;

        #endregion
    }
}
