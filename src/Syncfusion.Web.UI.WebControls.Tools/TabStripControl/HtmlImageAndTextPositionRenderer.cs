using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	#region HtmlRenderBase
	/// <summary>
	/// Basic class of image position in the tab
	/// <para>(ImagePosition: <b>Left</b>, <b>Right</b>, <b>Top</b>, <b>Bottom</b>, <b>Center</b>)</para>
	/// and text position in the tab
	/// <para>(<b>TextAndImage</b>, <b>ImageOverText</b>, <b>TextOverImage</b>, <b>ImageLeftTextRight</b>, <b>TextLeftImageRight</b>)</para>
	/// </summary>
	/// <remarks>
	/// This class is abstract.
	/// </remarks>
	public abstract class HtmlImageAndTextPositionRenderBase : HtmlRenderBase
	{
		#region Private fields
		/// <summary>
		/// Holds the cell where the item's text belongs; it stays null until a text cell is
		/// rendered, and the bottom-level RenderTableCells renders none.
		/// </summary>
		private HtmlControl m_hcItemsContainer = null;
		#endregion

		#region Protected attribs
		internal HtmlControl ItemsContainer
		{
			get { return m_hcItemsContainer; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public HtmlImageAndTextPositionRenderBase()
		{
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Main method rendering into element component corresponding contain.
		/// </summary>
		/// <param name="ctrlParent">Container for all TabStripItem controls.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties).</param>
		public void Render(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
			RenderTableElement(ctrlParent, iStripItem);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// The main method for generating inner HTML elements.
		/// </summary>
		/// <param name="ctrlParent">A parent element for a table that contains the structure of the TabStrip.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties).</param>
		protected void RenderTableElement(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
            // The item table is attached to the parent before its rows are built.
            HtmlTableEx htTab = new HtmlTableEx();

			ctrlParent.Controls.Add(htTab);

			RenderTableRows(htTab, iStripItem);
		}

		/// <summary>
		/// Generating inner elements for Image(Left, Right, Center,..) and Text(TextAndImage, ImageOverText, TextOverImage, ImageLeftTextRight, TextLeftImageRight)
		/// </summary>
		/// <param name="htTable">An element will contain this table, that will represent the TabItem.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
		protected virtual void RenderTableRows(HtmlTable htTable, ITabStripItemRenderingData iStripItem)
		{
			HtmlTableRow htrTableRow = new HtmlTableRow();
			htTable.Rows.Add(htrTableRow);

			RenderTableCells(htrTableRow, iStripItem);
		}
		
		/// <summary>
		/// Generates internal elements (cell) based on the relative positions of Image and Text.
		/// </summary>
		/// <param name="htrTableRow">Element will contain cell</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
		protected virtual void RenderTableCells(HtmlTableRow htrTableRow, ITabStripItemRenderingData iStripItem)
		{
		}
		
		/// <summary>
		/// Method generates the internal row element, which will contain a cell with a image element.
		/// </summary>
		/// <param name="htTable">An element will contain this row, that will represent the Image = Center.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
		protected void RenderImageRow(HtmlTable htTable, ITabStripItemRenderingData iStripItem)
		{
			HtmlTableRow htrTableRow = new HtmlTableRow();
			htTable.Rows.Add(htrTableRow);

			RenderImageCell(htrTableRow, iStripItem);
		}

		/// <summary>
		/// Method generates the internal row element, which will contain a cell with a text element.
		/// </summary>
		/// <param name="htTable">An element will contain this row, that will represent the TabItem's Text.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
		protected void RenderTextRow(HtmlTable htTable, ITabStripItemRenderingData iStripItem)
		{
			HtmlTableRow htrTableRow = new HtmlTableRow();
			htTable.Rows.Add(htrTableRow);

			RenderTextCell(htrTableRow, iStripItem);
		}

		/// <summary>
		/// Method generates the cell element, that will contain the text element.
		/// </summary>
		/// <param name="htrTableRow">Row element, that will contain this cell.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
		protected void RenderTextCell(HtmlTableRow htrTableRow, ITabStripItemRenderingData iStripItem)
		{
			HtmlTableCell htrTableCell = new HtmlTableCell();
			htrTableRow.Cells.Add(htrTableCell);

			// NoWrap keeps the tab text on one line.
			htrTableCell.NoWrap = true;
			RenderTextElement(htrTableCell, iStripItem);
		}
		
		/// <summary>
		/// Method generates the cell element, that will contain the image element.
		/// </summary>
		/// <param name="htrTableRow">Row element, that will contain this cell.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
		protected void RenderImageCell(HtmlTableRow htrTableRow, ITabStripItemRenderingData iStripItem)
		{
			// The item must be a TabNode; its Host chooses the rendering factory.
			TabNode tbItem = iStripItem as TabNode;
			HtmlRenderingFactory rfFactory = GetRenderingFactory(tbItem.Host);

			// The image is always placed with the Center position; the neighbouring text cells
			// decide where it appears relative to the text.
			HtmlImageRenderBase htImageCell = rfFactory.GetImagePositions(EImagePosition.Center);
			htImageCell.Render(htrTableRow, iStripItem);
		}
		
		/// <summary>
		/// Stores the given element as the container of the item's text.
		/// </summary>
		/// <param name="ctrlParent">A parent element.</param>
		/// <param name="iStripItem">An instance of an interface that provides rendering data (properties). Used here as pass it to intrst methods.</param>
        protected void RenderTextElement(HtmlControl ctrlParent, ITabStripItemRenderingData iStripItem)
		{
            // No text is written here; the cell is only stored, so ItemsContainer reflects the
            // last text cell rendered by this renderer instance.
            m_hcItemsContainer = ctrlParent;
		}
		#endregion
	}
	#endregion

	#region HtmlImageOverTextRenderer
	/// <summary>
	/// Provides the implementation of the layout for ImagePosition = Center and TextPosition = ImageOverText
	/// </summary>
	public class HtmlImageOverTextRenderer : HtmlImageAndTextPositionRenderBase
	{
		/// <summary>
		/// Generation cell elements
		/// </summary>
		/// <param name="htTable">Parent element.</param>
		/// <param name="iStripItem">An interface that provides properties of real Image and Text.</param>
		protected override void RenderTableRows(HtmlTable htTable, ITabStripItemRenderingData iStripItem)
		{
			// Stacked rows: the image row first, then the text row below it.
			RenderImageRow(htTable, iStripItem);
			RenderTextRow(htTable, iStripItem);
		}
	}
	#endregion

	#region HtmlTextOverImageRenderer
	/// <summary>
	/// Provides the implementation of the layout for ImagePosition = Center and TextPosition = TextOverImage
	/// <para>This class is inherited from the <see cref="HtmlImageAndTextPositionRenderBase"/> class</para>
	/// </summary>
	public class HtmlTextOverImageRenderer : HtmlImageAndTextPositionRenderBase
	{
		/// <summary>
		/// Generation cell elements
		/// </summary>
		/// <param name="htTable">Parent element.</param>
		/// <param name="iStripItem">An interface that provides properties of real Image and Text.</param>
		protected override void RenderTableRows(HtmlTable htTable, ITabStripItemRenderingData iStripItem)
		{
			// The reverse of the image-over-text renderer: the text row comes first.
			RenderTextRow(htTable, iStripItem);
			RenderImageRow(htTable, iStripItem);
		}
	}
	#endregion

	#region HtmlImageLeftTextRightRenderer
	/// <summary>
	/// Provides the implementation of the layout for ImagePosition = Center and TextPosition = HtmlImageLeftTextRight
	/// <para>This class is inherited from the <see cref="HtmlImageAndTextPositionRenderBase"/> class</para>
	/// </summary>
	public class HtmlImageLeftTextRightRenderer : HtmlImageAndTextPositionRenderBase
	{
		/// <summary>
		/// Generation cell elements
		/// </summary>
		/// <param name="htrTableRow">Parent element.</param>
		/// <param name="iStripItem">An interface that provides properties of real Image and Text.</param>
		protected override void RenderTableCells(HtmlTableRow htrTableRow, ITabStripItemRenderingData iStripItem)
		{
			// Both cells share one row; the image cell comes first, so it sits to the left.
			RenderImageCell(htrTableRow, iStripItem);
			RenderTextCell(htrTableRow, iStripItem);
		}
	}
	#endregion

	#region HtmlTextLeftImageRigthRenderer
	/// <summary>
	/// Provides the implementation of the layout for ImagePosition = Center and TextPosition = TextLeftImageRight
	/// <para>This class is inherited from the <see cref="HtmlImageAndTextPositionRenderBase"/> class</para>
	/// </summary>
	public class HtmlTextLeftImageRigthRenderer : HtmlImageAndTextPositionRenderBase
	{
		/// <summary>
		/// Generation cell elements
		/// </summary>
		/// <param name="htrTableRow">Parent element.</param>
		/// <param name="iStripItem">An interface that provides properties of real Image and Text.</param>
		protected override void RenderTableCells(HtmlTableRow htrTableRow, ITabStripItemRenderingData iStripItem)
		{
			// The text cell comes first, so the image sits to its right.
			RenderTextCell(htrTableRow, iStripItem);
			RenderImageCell(htrTableRow, iStripItem);
		}
	}
	#endregion
}
