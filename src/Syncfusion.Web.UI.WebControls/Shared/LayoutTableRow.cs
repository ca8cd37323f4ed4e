using Syncfusion.Web.UI.WebControls.Shared.Common;
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;
using System.Xml.Serialization;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers;


namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Renders as a tr. Its Cells collection is the default inner property for parsing.
	/// </summary>
	[ClientControlType("Syncfusion.Web.UI.LayoutTableRow")]
	[Designer(typeof(LayoutTableDesigner)), ToolboxItem(false)]
	[ToolboxBitmap(typeof(LayoutTableRow), "ToolboxIcons.Layout.bmp")]
	[ParseChildren(true,"Cells")]
	public class LayoutTableRow : LayoutControl.LayoutControlBase
	{
        
		#region Private Members
		/// <summary>
		/// Created lazily by Cells. It is a view over this row's Controls.
		/// </summary>
		private LayoutTableCellCollection m_Cells;
		#endregion

		#region Constructor

		///<summary>
		///Constructor
		///</summary>
		public LayoutTableRow()
		{
		}

		#endregion

		#region Public Control Properties
				
		/// <summary>
		/// Gets the collection of LayoutTableCell objects contained in the LayoutTableRow.
		/// </summary>
		/// <value>A LayoutTableCellCollection that contains the collection of LayoutTableCell objects in the LayoutTableRow.</value>
		[Browsable(true), Description("The collection of the LayoutControlCell controls in the LayoutTableRow.")]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LayoutTableCellCollection Cells
		{
			get
			{
				// Created on first access. All instances read and write the same Controls.
				if ( m_Cells == null )
				{
					m_Cells = new LayoutTableCellCollection(this);
				}
				return m_Cells;
			}
		}

		#endregion

		#region Public Control Methods
		/// <summary>
		/// Creates a table cell, adds it to the control collection, and returns a reference to the cell control.
		/// </summary>
		/// <returns>A reference to the newly created LayoutTableCell.</returns>
		public LayoutTableCell AddCell()
		{
			// Goes through Cells, and so through the cell-only check in CellControlCollection.
			LayoutTableCell cell = new LayoutTableCell();
			Cells.Add(cell);
			return cell;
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
				// Rows allow only pixel, percentage or empty heights, the same rule as the table
				// and its cells.
				LayoutTable.CheckTableUnitType(this, value,"Height");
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
				LayoutTable.CheckTableUnitType(this, value,"Width");
				base.Width = value;
			}
		}
		#endregion
        #region Protected Overridden Properties
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                // Renders as a tr. The parent table's RenderContents supplies the enclosing table
                // element.
                return HtmlTextWriterTag.Tr;
            }
        }
		#endregion
        #region Protected Overridden Methods

        /// <summary>
        /// Replacing the default collection limits every add path to LayoutTableCell.
        /// </summary>
        protected override ControlCollection CreateControlCollection()
		{
			return new CellControlCollection(this);
		}
		#endregion

		#region Private Internal Members

		[EditorBrowsable(EditorBrowsableState.Never), Bindable(false), Browsable(false)]
		public override string AutoFormat
		{
			get
			{
				string auto = "None";
				// Follows the parent table's auto-format. A detached row reports "None", and the
				// setter discards any value.
				if(this.Parent != null)
					auto = ((IAutoFormat) this.Parent).AutoFormat;
				return auto;
			}
			set
			{}
		}

		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Bindable(false)]
		public override string CustomCSS
		{
			get
			{
				// Always empty. The setter discards the value.
				return "";
			}
			set
			{
			}
		}
		#endregion
		#region Internal Protected Overridden Methods
		/// <summary>
		/// Hide the internal style for the control
		/// </summary>
		/// <param name="writer">A System.Web.UI.HtmlTextWriter for rendering the built-in style sheets.</param>
		internal override void LoadControlBuiltinStyle(HtmlTextWriter writer){}

        /// <summary>
        /// Takes care of generating the control script.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnLayoutScriptDescribed(object sender, CommonControlBaseImpl<LayoutControl.LayoutControlBase>.DescribeComponentEventArgs e)
        {
            // call base implementation first.
            base.OnLayoutScriptDescribed(sender, e);
            IScriptDescriptor descriptor = e.Descriptor;

        }

        #endregion
        /// <summary>
        /// Defines a cell control collection for LayoutTableRow control.
        /// </summary>
        private class CellControlCollection : ControlCollection
        {
            private LayoutTableRow m_parent;

            /// <summary>
            /// Initializes a new instance of the CellControlCollection class.
            /// </summary>
            /// <param name="owner">The owner LayoutTableRow for the collection.</param>
            /// <exception cref="ArgumentNullException">If the owner parameter is null.</exception>
            public CellControlCollection(LayoutTableRow owner)
                : base(owner)
            {
                if (owner == null)
                {
                    throw new ArgumentNullException("owner");
                }
                m_parent = owner;
            }

            /// <summary>
            /// See <see cref="ControlCollection.Add"/>.
            /// </summary>
            /// <param name="child"></param>
            /// <exception cref="ArgumentException">If the control is not LayoutTableCell.</exception>
            public override void Add(Control child)
            {
                // Checks first, so a rejected control never joins the row.
                CheckChildControl(child);
                base.Add(child);
            }

            /// <summary>
            /// See <see cref="ControlCollection.AddAt"/>.
            /// </summary>
            /// <param name="index"></param>
            /// <param name="child"></param>
            /// <exception cref="ArgumentException">If the control is not LayoutTableCell.</exception>
            public override void AddAt(int index, Control child)
            {
                // Same check as Add, so inserting at an index cannot bypass the cell-only rule.
                CheckChildControl(child);
                base.AddAt(index, child);
            }

            /// <summary>
            /// Detects if the control can be added to the collection.
            /// </summary>
            /// <param name="child">The control to check.</param>
            /// <exception cref="ArgumentException">If the control is not LayoutTableCell.</exception>
            internal void CheckChildControl(Control child)
            {
                // Anything other than a LayoutTableCell, including a nested row, is refused with
                // an ArgumentException.
                if (!(child is LayoutTableCell))
                {
                    throw new ArgumentException(string.Format("'{0}' cannot have children of type '{1}'", "LayoutTableRow", child.GetType().Name));
                }
            }
        }
	}
}
