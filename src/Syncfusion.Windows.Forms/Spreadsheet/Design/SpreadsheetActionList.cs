using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Tools;
using System.ComponentModel.Design.Serialization;

namespace Syncfusion.Windows.Forms.Spreadsheet.Design
{
	/// <summary>
	/// This class represents the ActionList for the Spreadsheet class.
	/// </summary>
	public class SpreadsheetActionList : DesignerActionList
	{
		private Spreadsheet spreadsheet;
		private DesignerActionUIService designerActionUIService;
		private PropertyDescriptorCollection propertyDescriptorCollection;

		///<summary>
		/// Initializes a new instance of the <b>SpreadsheetActionList</b> class.
		///</summary>
        public SpreadsheetActionList(IComponent component) : base(component)
		{
			// The component must be a Spreadsheet. For any other type the field stays null and
			// every getter and setter here fails.
			this.spreadsheet = component as Spreadsheet;
			// The service may be absent, so each setter checks for null before refreshing.
			this.designerActionUIService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
			// The descriptors are read once here, and each setter looks up its own entry by name.
			this.propertyDescriptorCollection = TypeDescriptor.GetProperties(spreadsheet);			
		}

		/// <summary>
		/// Gets the collection of sorted ActionItems.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			// Each first argument must match a public property name on this class, because the
			// panel finds it by reflection. Each category must match one of the header names
			// above.
			return new DesignerActionItemCollection() { new DesignerActionHeaderItem("Appearance"),
				new DesignerActionHeaderItem("Behavior"),
				new DesignerActionPropertyItem("FormulaBarVisibility", "FormulaBarVisibility", "Behavior"),
				new DesignerActionPropertyItem("DefaultRowCount", "DefaultRowCount", "Appearance"),
				new DesignerActionPropertyItem("DefaultColumnCount", "DefaultColumnCount", "Appearance"),
				new DesignerActionPropertyItem("AllowExtendRowColumnCount", "AllowExtendRowColumnCount", "Behavior"),
				new DesignerActionPropertyItem("AllowFormulaRangeSelection", "AllowFormulaRangeSelection", "Behavior"),
				new DesignerActionPropertyItem("AllowTabItemContextMenu", "AllowTabItemContextMenu", "Behavior"),
				new DesignerActionPropertyItem("AllowCellContextMenu", "AllowCellContextMenu", "Behavior"),
				new DesignerActionPropertyItem("AllowZooming", "Allow Zooming", "Behavior")
			};
		}

		/// <summary>
		/// Gets or sets whether the AllowExtendRowColumnCount is true.
		/// </summary>
		public bool AllowExtendRowColumnCount
		{
			get
			{
				return spreadsheet.AllowExtendRowColumnCount;
			}
			set
			{
				// Setting through the property descriptor instead of directly lets the designer
				// see the change, so it is recorded for undo and written to the form's code.
				this.propertyDescriptorCollection["AllowExtendRowColumnCount"].SetValue(spreadsheet, value);
			}
		}

		/// <summary>
		/// Gets or sets whether the FormulaBarVisibility is true.
		/// </summary>
		public bool FormulaBarVisibility
		{
			get
			{
				return spreadsheet.FormulaBarVisibility;
			}
			set
			{
				this.propertyDescriptorCollection["FormulaBarVisibility"].SetValue(this.spreadsheet, value);
				if (this.designerActionUIService != null)
				{
                    // The refresh rebuilds the panel so its fields show the values now on the
                    // control.
                    this.designerActionUIService.Refresh(this.Component);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the DefaultRowCount is specified.
		/// </summary>
		public int DefaultRowCount
		{
			get
			{
				return spreadsheet.DefaultRowCount;
			}
			set
			{
				this.propertyDescriptorCollection["DefaultRowCount"].SetValue(this.spreadsheet, value);
				if (this.designerActionUIService != null)
				{
                    this.designerActionUIService.Refresh(this.Component);
				}
			}
		}

		/// <summary>
		/// Gets or sets the DefaultColumnCount
		/// </summary>
		public int DefaultColumnCount 
		{
			get
			{
				return spreadsheet.DefaultColumnCount;
			}
			set
			{
				this.propertyDescriptorCollection["DefaultColumnCount"].SetValue(this.spreadsheet, value);
				if (this.designerActionUIService != null)
				{
                    this.designerActionUIService.Refresh(this.Component);
				}
				// This runs after the value is stored, so the active grid repaints its cells with
				// the new column count.
				this.spreadsheet.ActiveGrid.InvalidateCells(true);
			}
		}

		/// <summary>
		/// Gets or sets whether the AllowTabItemContextMenu
		/// </summary>
		public bool AllowTabItemContextMenu
		{
			get
			{
				return spreadsheet.AllowTabItemContextMenu;
			}
			set
			{
				this.propertyDescriptorCollection["AllowTabItemContextMenu"].SetValue(spreadsheet, value);
			}
		}

		/// <summary>
		/// Gets or sets whether the AllowCellContextMenu
		/// </summary>
		public bool AllowCellContextMenu 
		{
			get
			{
				return spreadsheet.AllowCellContextMenu;
			}
			set
			{
				this.propertyDescriptorCollection["AllowCellContextMenu"].SetValue(spreadsheet, value);
			}
		}

		/// <summary>
		/// Gets or sets whether the AllowFormulaRangeSelection
		/// </summary>
		public bool AllowFormulaRangeSelection
		{
			get
			{
				return spreadsheet.AllowFormulaRangeSelection;
			}
			set
			{
				this.propertyDescriptorCollection["AllowFormulaRangeSelection"].SetValue(spreadsheet, value);
			}
		}

        /// <summary>
        /// Gets or sets whether the AllowZooming
        /// </summary>
        public bool AllowZooming
        {
            get
            {
                return spreadsheet.AllowZooming;
            }
            set
            {
                this.propertyDescriptorCollection["AllowZooming"].SetValue(spreadsheet, value);
            }
        }
	}
}
