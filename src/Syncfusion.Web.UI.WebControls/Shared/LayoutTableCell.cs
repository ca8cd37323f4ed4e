using Syncfusion.Web.UI.WebControls.Shared.Common;
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;
using System.Web.UI.Design;
using System.Xml.Serialization;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;


namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Renders as a td. ParseChildren(false) keeps the markup inside the cell as child controls
	/// instead of parsing it into properties.
	/// </summary>
	[ClientControlType("Syncfusion.Web.UI.LayoutTableCell")]
	[Designer(typeof(LayoutTableCellDesigner)), ControlBuilderAttribute(typeof(LayoutTableCellControlBuilder)), ToolboxItem(false), DefaultProperty("Text")]
	[ToolboxBitmap(typeof(LayoutTableCell), "ToolboxIcons.Layout.bmp")]
	[ParseChildren(false)]
	public class LayoutTableCell : LayoutControl.LayoutControlBase
	{

		
		
	
		#region Public Constructors

		/// <summary>
		/// The constructor of the LayoutTableCell class
		/// </summary>
		public LayoutTableCell()
		{
		}

		#endregion

		#region Public Control Properties
	
		/// <summary>
		/// Gets or sets the number of columns in the LayoutTable control that the cell spans.      
		/// </summary>
		/// <value>
		/// A positive number for the number of columns the cell spans.
		/// </value>
		[DefaultValue(0), CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true), Description("The number of columns in the LayoutTable control that the cell spans.")]
		[Browsable(true)]
		public int ColumnSpan
		{
			get
           {
				// 0 means unset. Only positive values are written as a colspan attribute.
				return GetViewStateValue("ColSpan", 0);
			}
            set
            {
				SetViewStateValue("ColSpan", value, 0);
			}
		}
		

		/// <summary>
		/// Gets or sets the number of rows in the parent LayoutTable control that the cell spans.	    
		/// </summary>
		/// <value>
		/// A positive number for the number of rows the cell spans.
		/// </value>
		[DefaultValue(0), CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[Bindable(true), Description("The number of rows in the parent LayoutTable control that the cell spans.")]
		[Browsable(true)]
		public int RowSpan
		{
			get
			{ 
				// 0 means unset. Only positive values are written as a rowspan attribute.
				return GetViewStateValue("RowSpan", 0);
			}
            set
            {
				SetViewStateValue("RowSpan", value, 0);
			}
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
				// Validates before assigning, so only pixel, percentage or empty heights are
				// stored.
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
				// Each cell renders as a td inside its row's tr.
				return HtmlTextWriterTag.Td;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never), Bindable(false), Browsable(false)]
		public override string AutoFormat
		{
			get
			{
				string auto = "None";
				// Follows the parent's auto-format, which requires the parent to implement
				// IAutoFormat. A detached cell reports "None", and the setter discards any value.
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
				// Always empty. The setter discards the value, so a cell never carries its own
				// custom CSS.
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

        #endregion
        #region Protected Overridden Methods
        // Call base method in overridden method.

        /// <summary>
        /// Adds the HTML attributes and styles that need to be rendered for control.
        /// </summary>
        /// <param name="writer">A System.Web.UI.HtmlTextWriter for rendering the built-in styles.</param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// call base method first
			base.AddAttributesToRender(writer);

            // Everything in this block is design-time only. At run time a cell gets only its own
            // attributes plus the spans.
            if (Utilities.IsDesignTime())
            {
                // ok in design time set a attribute for detecting the cell index, it's very important.
                LayoutTableRow row = Parent as LayoutTableRow;
                if (row != null)
                {
                    LayoutTable table = row.Parent as LayoutTable;
                    if (Utilities.IsDesignTime())
                    {
                        // This index must equal the region's position in the designer's
                        // collection, which is built row by row and cell by cell.
                        int iCellIndex = table.GetCellIndex(this);
                        // The designer extender need this attribute to detech the cell 
                        writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, iCellIndex.ToString());
                    }

                    // in design time set a suitable width/ height for designing easily, and must avoid conflict in real time
                    if (table != null)
                    {
                        // An explicit cell height always wins. Failing that, the row's height is
                        // used.
                        if (Height.IsEmpty)
                        {
                            // not specify cell's height, check specify row's height first
                            Unit heightSpecify = row.Height;
                            if (heightSpecify.IsEmpty)
                            {
                                // ok, row height is not specified, calculate a suitable percentage by my rowspan.
                                int iRowSpan = Math.Min(Math.Max(this.RowSpan, 1), table.Rows.Count);
                                heightSpecify = Unit.Percentage((iRowSpan * 100) / table.Rows.Count - 1);
                            }
                            // Written as an inline style, so the designer view gets a size without
                            // changing the cell's Height property.
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, heightSpecify.ToString());
                        }
                        // An explicit cell width always wins. Failing that, the row's width is
                        // used.
                        if (Width.IsEmpty)
                        {
                            // not specify cell's width, check specify row's width first
                            Unit widthSpecify = row.Width;
                            if (widthSpecify.IsEmpty)
                            {
                                int iColumnSpan = Math.Min(Math.Max(this.ColumnSpan, 1), row.Cells.Count);
                                widthSpecify = Unit.Percentage((iColumnSpan * 100) / row.Cells.Count - 1);
                            }
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, widthSpecify.ToString());
                        }
                    }
                }
            }
            // Zero or negative spans are omitted, so the browser default of 1 applies.
            if (ColumnSpan > 0) writer.AddAttribute(HtmlTextWriterAttribute.Colspan, ColumnSpan.ToString());
			if (RowSpan > 0) writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, RowSpan.ToString());
		}

		private LayoutTable GetParentLayoutTable()
		{
			LayoutTable layoutTable = null;
			// Returns null when the cell is not in a row, or the row is not in a LayoutTable.
			LayoutTableRow row = this.Parent as LayoutTableRow;
			if ( row != null )
			{
				layoutTable = row.Parent as LayoutTable;
			}
			return layoutTable;
		}

		/// <summary>
		/// Overridden. See standard implementation in <see cref="WebControl"/>.
		/// </summary>
		/// <param name="writer">A System.Web.UI.HtmlTextWriter for rendering the built-in styles.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// now render my self
			if (!Utilities.IsDesignTime())
			{				
				//Added class and child div elements to hide HTML content in Cell
				writer.AddAttribute(HtmlTextWriterAttribute.Class,"ContentElement");
				// Hidden overflow clips child content to the cell's size, so it does not stretch
				// the table.
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow,"hidden"); 
				writer.RenderBeginTag(HtmlTextWriterTag.Div);

			 // render cell contents
				if (this.HasControls())
				{
					// With no child controls, a non-breaking space is written so the empty cell
					// keeps its box.
					base.RenderContents(writer);
				}
				else
				{
					// this is an empty cell
					writer.Write("&nbsp;");
				}
				//Close the above div tag(ContentElement)
                writer.RenderEndTag();
			}
		}

        #endregion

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
	}
}
