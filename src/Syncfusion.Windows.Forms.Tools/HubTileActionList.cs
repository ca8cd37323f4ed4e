using System;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides accessibility information for the HubTile control.
    /// </summary>
    public class HubTileAccessbility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Initializes a new instance of the HubTileAccessibility class.
        /// </summary>
        /// <param name="tile">Accepts the hub tile control.</param>
        public HubTileAccessbility(HubTile tile)
            : base(tile)
        {
            // Kept so Description can read the tile's type later.
            this.tile = tile;
        }

        HubTile tile;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public override string Name
        {
            get
            {
                // The reported name is always the fixed text, whatever the control's Name is.
                return ("HubTile");
            }
            // Assignments are discarded, so the fixed name always stays in effect.
            set
            {
            }
        }

        /// <summary>
        /// Gets the AccessibleRole.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ListItem;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get
            {
                // Reads the tile's current TileType on each query, so the description follows type
                // changes; the enum name is appended after the comma, e.g. "...,DefaultTile".
                return ("HubTile                                                 ," + tile.TileType.ToString());
            }
        }
    }

    /// <summary>
    /// Provides the designer action list (smart tag) for the HubTile control.
    /// </summary>
    public class HubTileActionList : Syncfusion.Windows.Forms.Design.SyncActionListBase<HubTile>
    {
        /// <summary>
        /// Initializes the HubTile actionlist and its properties.
        /// </summary>
        /// <param name="component">Refers the current component</param>
        public HubTileActionList(IComponent component)
            : base(component)
        {
        }

        /// <summary>
        ///  Specifies the customized property.
        /// </summary>
        protected override void InitializeActionList()
        {
            // Each category argument below matches the text of a header added before it, so
            // changing a header's text means changing the matching category strings too.
            AddDesignerActionHeaderItem("Essential Tools - HubTile");
            AddDesignerActionHeaderItem("Design");
            // The first argument matches a public property on this list.
            AddDesignerActionPropertyItem("Name", "Name", "Design", "The HubTile Name");
            AddDesignerActionPropertyItem("ImageSource", "ImageSource", "Design", "The HubTile ImageSource");
            AddDesignerActionHeaderItem("HubTile Type");
            AddDesignerActionPropertyItem("TileType", "TileType", "HubTile Type", "The HubTile TileType");
            AddDesignerActionHeaderItem("Transition Effects");
            AddDesignerActionPropertyItem("SlideTransition", "SlideTransition", "Transition Effects", "The HubTile ImageStreaming Direction");
            AddDesignerActionPropertyItem("RotationTransition", "RotationTransition", "Transition Effects", "The HubTile Rotation Transition Direction");
        }

        /// <summary>
        /// Gets or sets the ImageSource for HubTile. 
        /// </summary>
        public System.Drawing.Image ImageSource
        {
            get
            {
                // With no bound control the panel shows no image instead of failing.
                Image image = null;
                if (this.Control != null)
                    image = this.Control.ImageSource;
                return image;
            }
            set
            {
                // The string matches the HubTile property the getter reads, so rename both
                // together.
                SetValue("ImageSource", value);
            }
        }

        /// <summary>
        /// Gets or sets the Name for HubTile.
        /// </summary>
        public string Name
        {
            get
            {
                // With no bound control an empty name is shown.
                string name = string.Empty;
                if (this.Control != null)
                    name = this.Control.Name;
                return name;
            }
            set
            {
                SetValue("Name", value);
            }
        }

        /// <summary>
        /// Gets or sets the Tile Type for HubTile.
        /// </summary>
        public HubTileType TileType
        {
            get
            {
                // Falls back to DefaultTile when no control is bound.
                HubTileType tiletype = HubTileType.DefaultTile;
                if (this.Control != null)
                    tiletype = this.Control.TileType;
                return tiletype;
            }
            set
            {
                SetValue("TileType", value);
            }
        }

        /// <summary>
        /// Gets or sets the RotationTransition for HubTile.
        /// </summary>
        public TileFlipDirection RotationTransition
        {
            get
            {
                // Falls back to Horizontal when no control is bound.
                TileFlipDirection tiletype = TileFlipDirection.Horizontal;
                if (this.Control != null)
                    tiletype = this.Control.RotationTransition;
                return tiletype;
            }
            set
            {
                SetValue("RotationTransition", value);
            }
        }

        /// <summary>
        /// Gets or sets the SlideTransition for HubTile.
        /// </summary>
        public TransitionDirection SlideTransition
        {
            get
            {
                // Falls back to LeftToRight when no control is bound.
                TransitionDirection slidetransition = TransitionDirection.LeftToRight;
                if (this.Control != null)
                    slidetransition = this.Control.SlideTransition;
                return slidetransition;
            }
            set
            {
                SetValue("SlideTransition", value);
            }
        }       
    }
}
