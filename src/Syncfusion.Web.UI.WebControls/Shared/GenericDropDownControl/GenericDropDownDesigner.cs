using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;

using System.Reflection;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl
{
    /// <summary>
    /// Designer class for <see cref="GenericDropDown"/> web control.
    /// </summary>
    public class GenericDropDownDesigner : ContainerControlDesigner
    {
        #region Variables

        private const string c_sDescriptionRegion = "To edit this Popup, click here and type text or drag a control from the Toolbox";

        private const string c_sVerbEndEditPopup = "End P&opup editing";
        private const string c_sVerbStartEditPopup = "Edit P&opup...";
        private bool m_bIsPopupEditing;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GenericDropDownDesigner()
        {
        }

        #endregion

        #region Properties        
        /// <summary>
        /// Casts the Component to <see cref="GenericDropDown"/>
        /// </summary>
        public GenericDropDown DropDownControl
        {
            get
            {
                return Component as GenericDropDown;
            }
        }

        /// <summary>
        /// Gets or sets if the designer is in popup edit mode.
        /// </summary>
        public bool IsPopupEditing
        {
            get
            {
                return m_bIsPopupEditing;
            }
            set
            {
                m_bIsPopupEditing = value;
            }
        }

        /// <summary>
        /// Gets list of AutoFormats available in designer
        /// </summary>
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                return DropDownControl.OwnAutoFormatImpl.GetDesignerAutoFormats();
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called by the designer in order to generate design-time HTML markup. In popup
        /// editing mode the popup region is rendered below the control.
        /// </summary>
        /// <param name="regions">A collection of System.Web.UI.Design.DesignerRegion instances that define the editable regions for the control.</param>
        public override String GetDesignTimeHtml(DesignerRegionCollection regions)
        {
            // Stays empty only if the base call below does; both branches assign it before
            // returning.
            string sHTML = "";
            if(IsPopupEditing)
            {
                // The region is registered before the HTML is built so the designer can match it
                // to the element marked as region 0 in BuildDesignTimeRegionControl.
                EditableDesignerRegion popupRegion = CreatePopupRegion();
                regions.Add(popupRegion);

                // The table's properties must be the DDC's Left, Min and Position
                HtmlTableEx theTable = new HtmlTableEx();
                
                // Copy the Position of this DDC to the theTable
                CopyStylePosition(theTable, DropDownControl);
                // Remove the Position from this DDC
                CopyStylePosition(DropDownControl, null);
                
                // Build the HTML of this DDC
                BuildDesignTimeRegionControl(theTable, base.GetDesignTimeHtml());
                
                // Restore the Position of this DDC
                CopyStylePosition(DropDownControl, theTable);
                
                // The table wraps both the control's own design-time HTML and the popup region, so
                // the positioned table moves them as one block.
                sHTML = Common.Utilities.GetControlHtml(theTable);
            }
            else
            {
                sHTML = base.GetDesignTimeHtml();
            }

            return sHTML;
        }

        /// <summary>
        ///  Called when the state of the underlying component is changed; 
        /// override to supply additional code to handle this event.  Update 
        /// the PopupHeight and PopupWidth.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
        public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            // Outside popup editing, Width and Height changes pass through unchanged to the base
            // designer.
            if (ce.Member != null && IsPopupEditing == true)
            {
                if (ce.Member.Name == "Width")
                {
                    // In popup editing a Width edit is redirected: the control keeps its old width
                    // and the new value becomes the popup width.
                    DropDownControl.Width = (Unit)ce.OldValue;
                    DropDownControl.PopupWidth = (Unit)ce.NewValue;
                    
                    // Update the designer
                    PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(DropDownControl);
                    PropertyDescriptor pd = pdc.Find("PopupWidth", false);
                    // The change is re-raised as a PopupWidth change so the property grid and
                    // serialization record the property that really changed.
                    ce = new ComponentChangedEventArgs(DropDownControl, pd, DropDownControl.PopupWidth, ce.NewValue);
                }
                else if (ce.Member.Name == "Height")
                {
                    // As with Width, the control keeps its old height and the new value becomes
                    // the popup height.
                    DropDownControl.Height = (Unit)ce.OldValue;
                    Unit height = (Unit)ce.NewValue;
                    DropDownControl.PopupHeight = height;

                    // Update the designer
                    PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(DropDownControl);
                    PropertyDescriptor pd = pdc.Find("PopupHeight", false);
                    ce = new ComponentChangedEventArgs(DropDownControl, pd, DropDownControl.PopupHeight, ce.NewValue);
                }
            }

            // Every path ends here, with either the original event or the rewritten one.
            base.OnComponentChanged(sender, ce);
        }

        /// <summary>
        /// This function is overridden to return the DesignerVerb. 
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = null;
                /////////////////////////////////////
                string phraseToDisplay = (IsPopupEditing == true) ? c_sVerbEndEditPopup : c_sVerbStartEditPopup;

                // The single verb toggles popup editing; its caption is chosen on each read, so it
                // always matches the current mode.
                DesignerVerb[] verbCollecton = new DesignerVerb[] {
                     new DesignerVerb(phraseToDisplay, new EventHandler(OnPopupEdit))
                    };

                verbs = new DesignerVerbCollection(verbCollecton);
                /////////////////////////////////////
                return verbs;
            }
        }

        private void OnPopupEdit(Object sender, EventArgs e)
        {
            // The flag alone selects the branch in GetDesignTimeHtml; the refresh makes the
            // designer surface show the switch at once.
            IsPopupEditing = !IsPopupEditing;
            UpdateDesignTimeHtml();
        }

        /// <summary>
        /// Create the popup region.
        /// </summary>
        /// <returns>Returns the popup region</returns>
        private EditableDesignerRegion CreatePopupRegion()
        {
            // "Content" is the name of the region
            EditableDesignerRegion popupRegion = new EditableDesignerRegion(this, "Content");
            // The description is the hint text shown inside the empty region.
            popupRegion.Description = c_sDescriptionRegion;
            // Links the region to the drop-down so content dropped into it is added to that
            // control.
            popupRegion.Properties[typeof(System.Web.UI.Control)] = DropDownControl;
            
            // This is needed to ensure that the text box is wide enough to click inside it at design time.
            popupRegion.EnsureSize = true;
            return popupRegion;
        }

        /// <summary>
        /// The DDC in design-time has a popup with the size defined in popup width and height
        /// </summary>
        /// <param name="htTable"></param>
        /// <param name="sDropDownHTML"></param>
        private void BuildDesignTimeRegionControl(HtmlTable htTable, string sDropDownHTML)
        {
            // The layout is a two-row table: the drop-down's markup in the first row, the editable
            // popup region in the second.
            HtmlTableRow trDropDown = new HtmlTableRow();
            HtmlTableCell tdDropDownHTML = new HtmlTableCell();

            // The row to render the region is the second
            HtmlTableRow trRegion = new HtmlTableRow();
            HtmlTableCell tdRegion = new HtmlTableCell();

            ///////////////////

            // Add the DDC's HTML to the table
            htTable.Controls.Add(trDropDown);
            trDropDown.Controls.Add(tdDropDownHTML);
            tdDropDownHTML.InnerHtml = sDropDownHTML;

            // Add the Popup region's container
            htTable.Controls.Add(trRegion);
            trRegion.Controls.Add(tdRegion);
            // Remove white space because we are surely going to resize the region, and this white space will appear bulky incorrectly.
            HtmlGenericControlEx.SetCustomAttribute(tdRegion, "nowrap", (false).ToString());

            // This is the div that must be clicable
            HtmlBlockElement divPopupRegion = new HtmlBlockElement();
            tdRegion.Controls.Add(divPopupRegion);
            
            // This is the inner div that must contain the region text. 
            HtmlBlockElement divPopupContent = new HtmlBlockElement();
            divPopupRegion.Controls.Add(divPopupContent);
            ///////////////////
            string sClassName = "";
            
            // A popup CSS class is applied only when auto-format is on; otherwise the region has
            // no class.
            if(DropDownControl.UseAutoFormat)
            {
                GenericDropDownAutoFormatSettingBase autoFormat = DropDownControl.OwnAutoFormatImpl.GetCurrentAutoFormat();
                sClassName = autoFormat.PopupCssClass;
            }
            
            // Set the className on divPopupRegin to Popup AutoFormat
            if (Utilities.IsStringEmpty(sClassName) == false)
            {
                HtmlGenericControlEx.SetClassName(divPopupRegion, sClassName);
            }

            // Get here the size from DDC's properties popupHeight popupWidth
            string sHeight = (((DropDownControl.PopupHeight.IsEmpty == false) ? DropDownControl.PopupHeight.ToString() : "50px"));
            // Render the height of the containar as the popup height
            HtmlGenericControlEx.SetStyle(tdRegion, CSSManager.CSSStyle.Height, sHeight);
            // Use the popup height as the height of this div.
            HtmlGenericControlEx.SetStyle(divPopupRegion, CSSManager.CSSStyle.Height, sHeight);
            // In addition, the popup which is navegatable must LOOK like a button. That's why it's height is
            // the same as the whole region
            HtmlGenericControlEx.SetStyle(divPopupContent, CSSManager.CSSStyle.Height, "100%");
            
            // Get the width from DDC's popup width
            // The popup must have at least the width of the DDC, otherwise is rendered buggy
            string sWidth = ((DropDownControl.PopupWidth.IsEmpty == false) ? DropDownControl.PopupWidth.ToString() : DropDownControl.Width.ToString());
            // Render at least the width of this control
            if (Utilities.IsStringEmpty(sWidth))
            {
                // Default value in case an empty width was provided.
                sWidth = "125px";
            }
            // Example: PopupWidth empty and Width 100px gives "100px"; if both are empty the width
            // falls back to "125px".
            HtmlGenericControlEx.SetStyle(tdRegion, CSSManager.CSSStyle.Width, sWidth);
            HtmlGenericControlEx.SetStyle(divPopupRegion, CSSManager.CSSStyle.Width, sWidth);
            // Give the inner div the same width as the table cell containing it, so the region is visible
            HtmlGenericControlEx.SetStyle(divPopupContent, CSSManager.CSSStyle.Width, "100%");
            
            // this will allow designer to render this control.
            HtmlGenericControlEx.SetCustomAttribute(divPopupContent, DesignerRegion.DesignerRegionAttributeName, 0);
        }

        /// <summary>
        /// Copy the position of he source control to the target control. 
        /// This method is used to retreve the position of the Source control, and pass it to the Target.
        /// </summary>
        /// <param name="ctrlTarget"></param>
        /// <param name="ctrlSource"></param>
        private void CopyStylePosition(Control ctrlTarget, Control ctrlSource)
        {
            
            // With a null source, each style is set to an empty string, which clears Position, Min
            // and Left on the target.
            string sPosition = (ctrlSource == null ? "" : HtmlGenericControlEx.GetStyle(ctrlSource, CSSManager.CSSStyle.Position));
            HtmlGenericControlEx.SetStyle(ctrlTarget, CSSManager.CSSStyle.Position, sPosition);

            
            string sMin = (ctrlSource == null ? "" : HtmlGenericControlEx.GetStyle(ctrlSource, CSSManager.CSSStyle.Min));
            HtmlGenericControlEx.SetStyle(ctrlTarget, CSSManager.CSSStyle.Min, sMin);

                    
            // Order matters in the caller: the table copies first, the control is cleared, and the
            // control is restored from the table afterwards.
            string sLeft = (ctrlSource == null ? "" : HtmlGenericControlEx.GetStyle(ctrlSource, CSSManager.CSSStyle.Left));
            HtmlGenericControlEx.SetStyle(ctrlTarget, CSSManager.CSSStyle.Left, sLeft);
        }
        
        #endregion
    }
}
