using Syncfusion.Web.UI.WebControls.Shared.Common;
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;
using System.Xml.Serialization;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers;
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared
{
 /// <summary>
 /// Renders as a div that wraps one table. Only LayoutTableRow children are accepted, because
 /// CreateControlCollection supplies RowControlCollection.
 /// </summary>
 [ClientControlType("Syncfusion.Web.UI.LayoutTable")]
	[Designer(typeof(LayoutTableDesigner)), PersistChildren(true), ParseChildren(true,"Rows"), ToolboxData("<{0}:LayoutTable runat=\"server\" Width=\"200px\"><{0}:LayoutTableRow runat=\"server\"><{0}:LayoutTableCell runat=\"server\"></{0}:LayoutTableCell></{0}:LayoutTableRow></{0}:LayoutTable>")]
  	 [ToolboxBitmap(typeof(LayoutTable), "ToolboxIcons.LayoutTable.bmp")]
	public class LayoutTable : LayoutControl.LayoutControlBase
	{
        

				
		#region Private Members

		/// <summary>
		/// Holds no items of its own. It is a view over this control's Controls, so rows added
		/// through either path are the same rows.
		/// </summary>
		private LayoutTableRowCollection m_Rows;

		#endregion

		#region Constructor

		/// <summary>
		/// Initialize a new instance for the LayoutTable class.
		/// </summary>
		public LayoutTable()
		{
		}

		#endregion

		#region Public Control Properties

		/// <summary>
		/// Gets the collection of LayoutTableRow objects contained in the LayoutTable.
		/// </summary>
		/// <value>A LayoutTableRowCollection that contains the collection of LayoutTableRow objects in the LayoutTable.</value>
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		[Browsable(true), Description("The collection of LayoutTableRow controls in the LayoutTable.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LayoutTableRowCollection Rows
		{
			get
			{
				// Created on first access, so a table that never touches Rows never allocates the
				// wrapper.
				if ( m_Rows == null )
				{
					m_Rows = new LayoutTableRowCollection(this);
				}
				return m_Rows;
			}
		}

	    /// <summary>
	    /// Gets the LayoutTableCell controls for the LayoutTable by specific row and column index.
		/// </summary>
        /// <param name="row">A zero-based index of the row containing the cell to retrieve. </param>
        /// <param name="column">A zero-based index of the column containing the cell to retrieve.</param>
		/// <value>The LayoutTableCell at specified row and column position.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), Description("The LayoutTableCell controls in the LayoutTable by specific row and column index.")]
		public LayoutTableCell this[int row, int column]
		{
			get
			{
				// Column is the cell's position within that row's Cells, not a visual column after
				// spans. An out-of-range row or column throws from the underlying control
				// collection.
				return Rows[row].Cells[column];
			}
		}

		/// <summary>
		/// Gets or sets the amount of space between the contents of a cell and the cell's border. 		    
		/// </summary>
		/// <value>
		/// The amount of space in pixels between the contents of a cell and the cell's border.
		/// </value>
		[DefaultValue(0), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true), Description("Gets or sets the amount of space between the contents of a cell and the cell's border.")]
		[Browsable(true)]
		public int CellPadding
		{
			get
			{
				return GetViewStateValue("CellPadding", 0);
			}
			set
			{
				// Negative padding is clamped to zero rather than rejected, so setting -5 stores
				// 0.
				if ( value < 0 )
				{
					value = 0;
				}
				// The default 0 passed here matches the default the getter reads back.
				SetViewStateValue("CellPadding", value, 0);
			}
		}
		
		/// <summary>
		/// Gets or sets the amount of space between cells.		    
		/// </summary>
		/// <value>
		/// The amount of space between cells. 
		/// </value>
		[DefaultValue(0), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[Bindable(true), Description("Gets or sets the amount of space between cells.")]
		[Browsable(true)]
		public int CellSpacing
		{
			get
			{
				return GetViewStateValue("CellSpacing", 0);
			}
			set
			{
				// Negative spacing is clamped to zero rather than rejected, so setting -3 stores
				// 0.
				if ( value < 0 )
				{
					value = 0;
				}
				SetViewStateValue("CellSpacing", value, 0);
			}
		}			

		#endregion

		#region Public Control Methods

		/// <summary>
		/// Creates a row, adds it to the control collection, and returns a reference to the row control.
		/// </summary>
		/// <returns>A reference to the newly created LayoutTableRow.</returns>
		public LayoutTableRow AddRow()
		{
			// Goes through Rows, and so through Controls, so the row gets the same type check as
			// markup-parsed rows.
			LayoutTableRow row = new LayoutTableRow();
			Rows.Add(row);
			return row;
		}

		/// <summary>
		/// Get global index of a LayoutTableCell control from the current LayoutTable.
		/// </summary>
		/// <param name="cell">The LayoutTableCell control to get global index for.</param>
		/// <returns>Returns the global index of the control if it's contained in an LayoutTable control; otherwise, -1.</returns>
		internal int GetCellIndex(LayoutTableCell cell)
		{
			// Stays -1 when the cell is not directly inside a row, or the row is not in this
			// table.
			int iGlobalIndex = -1;
			LayoutTableRow row = cell.Parent as LayoutTableRow;
			if ( row != null )
			{
				int iRowIndex = Rows.GetRowIndex(row);
				if ( iRowIndex != -1 )
				{
					// Counts cells row by row. Example: rows holding 3 and 2 cells, with the
					// target at index 1 of the third row, gives 3 + 2 + 1 = 6. This matches the
					// order in which LayoutTableDesigner creates editable regions.
					iGlobalIndex = 0;
					// Iterate previous rows to add their cell count to current global index.
					for ( int iIndex = 0 ; iIndex < iRowIndex ; iIndex ++ )
					{
						iGlobalIndex += Rows[iIndex].Cells.Count;
					}
					int iCellIndex = row.Cells.GetCellIndex(cell);
					// Calculate the global index.
					iGlobalIndex += iCellIndex;
				}
			}
			return iGlobalIndex;
		}


		#endregion

        #region Public Overridden Properties

		/// <summary>
		/// Gets or sets the Height of the Layout Control 
		/// </summary>
	
		public override Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				// Validates before assigning, so a rejected unit leaves the previous Height in
				// place.
				CheckTableUnitType(this, value,"Height");
				base.Height = value;
			}
		}

		/// <summary>
		///  Gets or sets the Width Property of LayOut Control 
		/// </summary>
		
		public override Unit Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				// Validates before assigning, so a rejected unit leaves the previous Width in
				// place.
				CheckTableUnitType(this, value,"Width");
				base.Width = value;
			}
		}
		#endregion
        #region Protected Overridden Properties
        /// <summary>
        /// The outer element is a div. The table element is written inside it by RenderContents.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }
		#endregion
        #region Protected Overridden Methods
        /// <summary>
        /// Spacing and padding must be added before RenderBeginTag, because HtmlTextWriter applies
        /// pending attributes to the next tag it opens. The rows render between the table's begin
        /// and end tags.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer) {
            // render root table tage
            writer.AddAttribute("cellspacing", CellSpacing.ToString());
            writer.AddAttribute("cellpadding", CellPadding.ToString());
            writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, "LayoutRootTable");
            writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Table);
            base.RenderContents(writer);
            writer.RenderEndTag();
        }

		/// <summary>
		/// Replacing the default collection means every add path, whether markup parsing, Rows or
		/// Controls, is limited to LayoutTableRow.
		/// </summary>
		protected override ControlCollection CreateControlCollection()
		{
			return new RowControlCollection(this);
		}

		/// <summary>
		/// Helper function to detect invalid Width / Height for Layout Table 
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="unit"></param>
		/// <param name="sPropName"></param>
		internal static void CheckTableUnitType(Control ctrl, System.Web.UI.WebControls.Unit unit, string sPropName)
		{
			// check control Width and Height for table
			if (!unit.IsEmpty && unit.Type != UnitType.Pixel && unit.Type != UnitType.Percentage)
				throw new InvalidCastException(string.Format("The Unit Type for the {0} {1} property must be of Type 'Pixel' or 'Percentage'.", ctrl.ID, sPropName));
		}


		/// <summary>
		/// Takes care of generating the control script.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnLayoutScriptDescribed(object sender, CommonControlBaseImpl<LayoutControl.LayoutControlBase>.DescribeComponentEventArgs e)
		{
			// call base class first
			base.OnLayoutScriptDescribed(sender, e);

			IScriptDescriptor descriptor  = e.Descriptor;

		}

        #endregion

        /// <summary>
        /// Defines a row control collection for LayoutTable control.
        /// </summary>
        private class RowControlCollection : ControlCollection
        {
            private LayoutTable m_parent;

            /// <summary>
            /// Initializes a new instance of the RowControlCollection class.
            /// </summary>
            /// <param name="owner">The owner LayoutTable for the collection.</param>
            /// <exception cref="ArgumentNullException">If the owner parameter is null.</exception>
            public RowControlCollection(LayoutTable owner): base(owner)
            {
				// The base collection has already been given the owner. This check only guards the
				// stored reference.
				if ( owner == null )
				{
					throw new ArgumentNullException("owner");
				}
				m_parent = owner;
            }

			/// <summary>
			/// See <see cref="ControlCollection.Add"/>.
			/// </summary>
			/// <param name="child"></param>
			/// <exception cref="ArgumentException">If the control is not LayoutTableRow.</exception>
			public override void Add(Control child)
			{
				// Checks first, so a rejected control never joins the control tree.
				CheckChildControl(child);
				base.Add(child);
			}

			/// <summary>
			/// See <see cref="ControlCollection.AddAt"/>.
			/// </summary>
			/// <param name="index"></param>
			/// <param name="child"></param>
			/// <exception cref="ArgumentException">If the control is not LayoutTableRow.</exception>
			public override void AddAt(int index, Control child)
			{
				// Same check as Add, so inserting at an index cannot bypass the row-only rule.
				CheckChildControl(child);
				base.AddAt(index, child);
			}

			/// <summary>
			/// Detects if the control can be added to the collection.
			/// </summary>
			/// <param name="child">The control to check.</param>
			/// <exception cref="ArgumentException">If the control is not LayoutTableRow.</exception>
			internal void CheckChildControl(Control child)
			{
				// Anything other than a LayoutTableRow, including a LayoutTableCell, is refused
				// with an ArgumentException.
				if ( !(child is LayoutTableRow) )
				{
					throw new ArgumentException(string.Format("'{0}' cannot have children of type '{1}'", "LayoutTable", child.GetType().Name));
				}
			}
        }

     }
}
