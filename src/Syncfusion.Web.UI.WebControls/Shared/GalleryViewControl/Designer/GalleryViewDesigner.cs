using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Web.UI;
namespace Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl.Designer
{
    /// <summary>
    /// GalleryView Designer
    /// </summary>
    public class GalleryViewDesigner : ControlDesigner
    {
        #region Private Variables
        /// <summary>
        /// Action List
        /// </summary>
        private DesignerActionListCollection actionList;
        #endregion        
        #region Public
        /// <summary>
        /// Initializes a new instance of the GalleryViewDesigner class. 
        /// </summary>
        public GalleryViewDesigner()
            : base()
        { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the <see cref="GalleryView"/> component being designed.
        /// </summary>
        public GalleryView Gallery
        {
            get
            {
                // Returns null instead of throwing when the component is some other type.
                return this.Component as GalleryView;
            }
        }
        /// <summary>
        /// Gets designer action lists
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get 
            {
                // Built lazily and cached, so the gallery action list is added only once; without
                // the null check each read would append another copy to the base collection.
                if (this.actionList == null)
                {
                    this.actionList = base.ActionLists;
                    this.actionList.Add(new GalleryViewActionLists(this));
                }
                return this.actionList; 
            }
        }
        #endregion
    }      
}
