/*
 * Builds the designer smart-tag panel for RangeSlider: appearance and behavior properties, plus
 * three commands that open support pages. InitializeActionList registers each item by string name,
 * and the panel then reads and writes the matching property of this class. Each getter reads the
 * designed control, or returns a fixed default when no control is attached. Each setter passes the
 * new value to the base class's SetValue under the same property name. Each command passes one of
 * the stored link fields to OnView.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using Syncfusion.Windows.Forms.Tools;
using System.Resources;
using Syncfusion.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Tools.Design;

namespace Syncfusion.Windows.Forms.Tools.Design
{
    /// <summary>
    /// The generic base ties this list to RangeSlider; its Control property is read here as the
    /// designed slider.
    /// </summary>
    internal class RangeSliderActionList : Syncfusion.Windows.Forms.Design.SyncActionListBase<RangeSlider>
    {
        /// <summary>
        /// These are the targets of the three support commands, and each is passed unchanged to
        /// OnView.
        /// </summary>
        string documentationLink = "https://help.vendor.example/windowsforms/overview";
        string forumLink = "https://www.vendor.example/forums/windowsforms";
        string directTracLink = "https://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac";

        internal RangeSliderActionList(IComponent component)
            : base(component)
        {

        }

        public RangeSlider.RangeSliderStyle VisualStyle
        {           
            get
            {
                // This default is returned when no control is attached, so the panel still has a
                // value to show.
                RangeSlider.RangeSliderStyle visualStyle = RangeSlider.RangeSliderStyle.Default;
                if (this.Control != null)
                    visualStyle = this.Control.VisualStyle;
                return visualStyle;
            }
            set
            {
                // The value is set through SetValue by name rather than assigned to Control
                // directly, so the string must match the slider's property name.
                this.SetValue("VisualStyle", value);
            }
        }

        public TickPlacement TickPlacement
        {          
            get
            {
                TickPlacement placement = TickPlacement.BottomRight;
                if (this.Control != null)
                    placement = this.Control.TickPlacement;
                return placement;
            }
            set
            {
                this.SetValue("TickPlacement", value);
            }
        }

        public int SliderMin
        {
            get 
            {
                // With no control attached, this and SliderMax's fallback of 10 make the panel
                // show a range of 0 to 10.
                int value = 0;
                if (this.Control != null)
                    value = this.Control.SliderMin;
                return value;
            }
            set
            {
                this.SetValue("SliderMin", value);
            }
        }

        public int SliderMax
        {
            get
            {                
                int value = 10;
                if (this.Control != null)
                    value = this.Control.SliderMax;
                return value;
            }
            set
            {
                this.SetValue("SliderMax", value);
            }
        }

        public bool ShowTicks
        {            
            get
            {
                bool value = true;
                if (this.Control != null)
                    value = this.Control.ShowTicks;
                return value;
            }
            set
            {
                this.SetValue("ShowTicks", value);
            }
        }

        /// <summary>
        /// The method items in InitializeActionList invoke this by name, so renaming it means
        /// updating that string too.
        /// </summary>
        private void OnViewForums()
        {
            this.OnView(forumLink);
        }
        private void OnViewDirectTrac()
        {
            this.OnView(directTracLink);
        }
        private void OnViewOnlineDocumentation()
        {
            this.OnView(documentationLink);
        }
        /// <summary>
        /// Opens the link with Process.Start and shows a wait cursor meanwhile. The finally block
        /// puts back the saved cursor even if starting the process throws.
        /// </summary>
        private void OnView(string link)
        {
            // Save current mouse cursor.
            Cursor cr = Cursor.Current;

            try
            {
                // Wait cursor.
                Cursor.Current = Cursors.WaitCursor;
                Process.Start(link);

            }
            finally
            {
                // Restore on exit.
                Cursor.Current = cr;
            }
        }

        /// <summary>
        /// Builds the panel in three groups, adding each header before its items. Every item's
        /// category string matches its header text, so it appears under that header. Property item
        /// names must match the public properties above, and method item names must match the
        /// private handlers.
        /// </summary>
        protected override void InitializeActionList()
        {
            this.AddDesignerActionHeaderItem("Appearance");
            this.AddDesignerActionPropertyItem("ShowTicks", "Show Ticks", "Appearance", "Gets or sets the bool value whether to show tick marks or not");
            this.AddDesignerActionPropertyItem("TickPlacement", "Tick Placement", "Appearance", "Gets or sets the placement of the tick marks.");
            this.AddDesignerActionPropertyItem("VisualStyle", "VisualStyle", "Appearance", "Gets or sets the visual style of RangeSlider");

            this.AddDesignerActionHeaderItem("Behavior");
            this.AddDesignerActionPropertyItem("SliderMin", "Range Start", "Behavior", "Gets or sets the values for slider minimum value.");
            this.AddDesignerActionPropertyItem("SliderMax", "Range End", "Behavior", "Gets or sets the values for slider maximum value.");

            this.AddDesignerActionHeaderItem("Documentation and Support Resource");

            this.AddDesignerActionMethodItem("OnViewOnlineDocumentation", "Online Documentation", "Documentation and Support Resource",
                                             "Hyperlink which directs to User Guide documentation for WindowsForms.");
            this.AddDesignerActionMethodItem("OnViewForums", "Forums Support", "Documentation and Support Resource",
                                             "Hyperlink which directs to Forums for WindowsForms.");
            this.AddDesignerActionMethodItem("OnViewDirectTrac", "Direct-Trac Support", "Documentation and Support Resource",
                                             "Hyperlink which directs to Direct-Trac login page");
        }
    }
}
