using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Design;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Themes;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms
{
    #region Designer
    /// <summary>
    /// Represents an action list for the <see cref="RecordNavigationControl"/>.
    /// This class provides additional logic for the actionlist items of <see cref="RecordNavigationControl"/>.
    /// </summary>
    public class RecordNavigationControlActionList : SyncActionListBase<RecordNavigationControl>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordNavigationControlActionList"/> class.
        /// </summary>
        /// <param name="component">An <see cref="IComponent"/> that provides Designer behavior</param>
        public RecordNavigationControlActionList(IComponent component)
            : base(component)
        {
        }

        /// <summary>
        /// Overrides the <see cref="SyncActionListBase&lt;TControl&gt;.InitializeActionList"/>.
        /// </summary>
        protected override void InitializeActionList()
        {
            // The collection is fetched here but not read by any of the items added below.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(Component);

            // Items show in the smart-tag panel in the order they are added, so each header must
            // come before the properties it groups.
            AddDesignerActionHeaderItem("Essential Tools - RecordNavigationControl");
            // The first argument must match a public property name on this class, since the
            // designer binds each item to it by reflection.
            AddDesignerActionPropertyItem("Name", "Name", "Design", "Indicates the Name used in code to identify the Object.");

            AddDesignerActionHeaderItem("Appearance");
            AddDesignerActionPropertyItem("Style", "Style", "Appearance", "Specifies the style for the RecordNavigationControl");
            AddDesignerActionPropertyItem("GridOfficeScrollBars", "GridOfficeScrollBars", "Appearance", "Sets the Office like scroll bars");
            AddDesignerActionPropertyItem("NavigationButtons", "NavigationButtons", "Appearance", "Specifies arrow button to be shown in an arrow bar");
            AddDesignerActionPropertyItem("SplitBars", "SplitBars", "Appearance", "Specifies the splitter behavior of the control");

        }

        #region Properties

        /// <summary>
        /// Gets or sets the name of the <see cref="RecordNavigationControl"/>.
        /// </summary>
        public string Name
        {
            get
            {
                // A single space is returned while no control is attached, so the panel never
                // shows a null name.
                string name = " ";
                if (Control != null)
                {
                    name = Control.Name;
                }

                return name;
            }
            set
            {
                // SetValue routes the change through the designer's property descriptor, so undo
                // and code serialization see the new name.
                this.SetValue("Name", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the visual <see cref="Appearance"/> style that is used in the <see cref="RecordNavigationControl"/>.
        /// </summary>
        public Appearance Style
        {
            get
            {
                // Default is only a fallback for the time before a control is bound.
                Appearance style = Appearance.Default;
                if (Control != null)
                {
                    style = Control.Style;
                }
                return style;
            }
            set
            {
                // Setting through the descriptor rather than assigning Control.Style directly
                // keeps the designer aware of the change.
                this.SetValue("Style", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the appearance and functionality of the arrow buttons.
        /// </summary>
        public DisplayArrowButtons NavigationButtons
        {
            get
            {
                // All is only a fallback while no control is attached.
                DisplayArrowButtons barControlsPosition = DisplayArrowButtons.All;
                if (Control != null)
                {
                    barControlsPosition = Control.NavigationButtons;
                }

                return barControlsPosition;
            }
            set
            {
                this.SetValue("NavigationButtons", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the dynamic split bars
        /// </summary>
        public DynamicSplitBars SplitBars
        {
            get
            {
                // Both is only a fallback while no control is attached.
                DynamicSplitBars val = DynamicSplitBars.Both;
                if (Control != null)
                {
                    val = Control.SplitBars;
                }

                return val;
            }
            set
            {
                this.SetValue("SplitBars", value);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating the Office like scroll bars in Default RecordNavigationView.
        /// </summary>
        public OfficeScrollBars GridOfficeScrollBars
        {
            get
            {
                // None is only a fallback while no control is attached.
                OfficeScrollBars barControlsPosition = OfficeScrollBars.None;
                if (Control != null)
                {
                    barControlsPosition = Control.GridOfficeScrollBars;
                }

                return barControlsPosition;
            }
            set
            {
                this.SetValue("GridOfficeScrollBars", value);
            }
        }
        #endregion
    }
    /// <summary>
    /// Represents an designer for RecordNavigationControl.
    /// This class provides additional logic for the designer of RecordNavigationControl.
    /// </summary>
    internal class RecordNavigationControlDesigner : ParentControlDesigner
    {
        #region Private Members
        /// <summary>
        /// Represents the DesignerActionLists.
        /// </summary>
        private DesignerActionListCollection actionLists;
        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordNavigationControlDesigner"/> class.
        /// </summary>
        public RecordNavigationControlDesigner()
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Overrides the <see cref="ParentControlDesigner.Dispose"/>.
        /// </summary>
        /// <param name="disposing">If it <see langword="true"/>, dispose done.</param>
        protected override void Dispose(bool disposing)
        {
            // Unhooking only on explicit disposal keeps the control from calling into a designer
            // that is gone.
            if (disposing)
            {
                RecordNavigationControl control = this.Component as RecordNavigationControl;
                if (control != null)
                {
                    // This must remove the handler that Initialize attached, or each designer
                    // reload would add another.
                    control.Click -= new EventHandler(this.ControlClick);
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Overrides the <see cref="ParentControlDesigner.Initialize"/>.
        /// </summary>
        /// <param name="component">An <see cref="IComponent"/> that provides Designer behavior</param>
        public override void Initialize(IComponent component)
        {
            // The base designer must be set up first so that later calls such as GetService have a
            // site to work from.
            base.Initialize(component);

            RecordNavigationControl control = component as RecordNavigationControl;
            if (control != null)
            {
                // Clicking the control at design time would otherwise not select it, because a
                // parent designer lets child areas take the click.
                control.Click += new EventHandler(this.ControlClick);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Gets the designer action lists.
        /// </summary>
        /// <value>An <see cref="DesignerActionListCollection"/> that represents the Action list collection.</value>
        /// <remarks>A complete ActionLists property getter with lazy initialization.
        /// We should not add the DesignerActionList on every call to Get; because we have
        /// written a private variable to check if we have already done the job, we return.
        /// </remarks>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The list is built once and cached, so repeated reads by the smart-tag service do
                // not add duplicate items.
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add(new RecordNavigationControlActionList(this.Component));
                }

                return this.actionLists;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Selects the clicked control in the designer.
        /// </summary>
        /// <param name="sender">The clicked control.</param>
        /// <param name="e">An <see cref="EventArgs"/> event arguments.</param>
        private void ControlClick(object sender, EventArgs e)
        {
            // The service can be absent outside a designer host, so a null result is skipped and
            // the click does nothing.
            ISelectionService service = (ISelectionService)this.GetService(typeof(ISelectionService));
            if (service != null)
            {
                // Only the clicked component is selected, which replaces any existing selection.
                service.SetSelectedComponents(new object[] { sender });
            }
        }
        #endregion
    }
    #endregion
}
