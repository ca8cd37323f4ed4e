using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Hosting;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Common;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Represents a model class that contains properties of waiting popup
    /// </summary>
    public class WaitingPopupModel
    {
        private string _targetId;

        private string _imageUrl;

        private bool _showImage;

        private bool _showPanel;

        /// <summary>
        /// Left at the default Color (empty) unless set, as the constructor never assigns it.
        /// </summary>
        private Color _backgroundColor;

        private double _transparency;

        private bool _autoDisplay;

        private Skins _skin;

        private bool _enableHTML5;

        /// <summary>
        /// Null unless set; the constructor gives no default shape colour.
        /// </summary>
        private string _shapeColor;

        private WaitingPopupShape _shape;

        private double _shapeWidth;

        private double _shapeHeight;

        /// <summary>
        /// Constructor only sets default value. 
        /// </summary>
        public WaitingPopupModel()
        {
            ShowImage = true;
            // Reads the application settings once per model so the default skin follows the
            // site-wide setting; the cast assumes a "Skin" entry of type Skins, otherwise
            // construction throws.
            Dictionary<string, object> AppSettings = Common.Utils.ReadAppSettings();
            // A missing "Skin" key throws KeyNotFoundException here, so every page creating this
            // model depends on that setting existing.
            Skin = (Skins)AppSettings["Skin"];
            // Default transparency is 4; the value is passed through unchanged, with no range
            // check on this side.
            Transparency = 4;
            // Off by default, so the popup stays hidden until client code shows it, unless
            // AutoDisplay is set.
            AutoDisplay = false;
            ShowPanel = true;
            // The shape defaults to a 50 by 50 box; width and height are independent, so changing
            // one leaves the other at 50.
            ShapeWidth = 50;
            ShapeHeight = 50;
        }

        /// <summary>
        ///  Gets or sets the Id of the target element. 
        /// </summary>
        public string TargetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        /// <summary>
        /// Gets or sets the image to display in the waiting popup panel. 
        /// </summary>
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating whether an image should be shown in the panel.
        /// </summary>
        public bool ShowImage
        {
            get { return _showImage; }
            set { _showImage = value; }
        }

        /// <summary>
        ///  Gets or sets the value indicating whether a background panel should be shown
        /// </summary>
        public bool ShowPanel
        {
            get { return _showPanel; }
            set { _showPanel = value; }
        }

        /// <summary>
        /// Sets the background color of the panel 
        /// </summary>
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        /// <summary>
        /// Gets or sets the transparency of the element below the waiting popup panel 
        /// </summary>
        public double Transparency
        {
            get { return _transparency; }
            set { _transparency = value; }
        }

        /// <summary>
        ///  Gets or sets the value indicating whether to show the waitingpopup on page load 
        /// </summary>
        public bool AutoDisplay
        {
            get { return _autoDisplay; }
            set { _autoDisplay = value; }
        }

        /// <summary>
        /// Gets or sets the the skin property of the control. 
        /// </summary>
        public Skins Skin
        {
            get { return _skin; }
            set { _skin = value; }
        }

        /// <summary>
        /// Gets or sets the value which indicates, whether HTML5 based animation should be used in canvas.
        /// </summary>
        public bool EnableHTML5
        {
            get { return _enableHTML5; }
            set { _enableHTML5 = value; }
        }

        /// <summary>
        /// Sets the color of the shape drawn on the Canvas. 
        /// </summary>
        public string ShapeColor
        {
            get { return _shapeColor; }
            set { _shapeColor = value; }
        }

        /// <summary>
        /// Gets or sets the shape which is rendered in the canvas. 
        /// </summary>
        public WaitingPopupShape Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }

        /// <summary>
        /// Gets or sets the Width of the shape blockage in the HTML Canvas.
        /// </summary>
        public double ShapeWidth
        {
            get { return _shapeWidth; }
            set { _shapeWidth = value; }
        }

        /// <summary>
        ///  Gets or sets the Height of the shape hosted in the HTML Canvas.
        /// </summary>
        public double ShapeHeight
        {
            get { return _shapeHeight; }
            set { _shapeHeight = value; }
        }
    }
}
