using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Drawing;
using System.Drawing.Design;

namespace Syncfusion.Windows.Forms.Tools
{
	#region TabPanelPropertyWorkbookMode

	/// <summary>
	/// Default properties for workbook mode tab panel.
	/// </summary>
	public class TabPanelPropertyWorkbookMode : TabUIDefaultProperties
	{
		#region Public Methods
		/// <summary>
		/// DrawLeftToRight of TabPanelPropertyWorkbookMode.
		/// </summary>
		/// <returns></returns>
		public override bool DrawLeftToRight
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Get the Overlap size.
		/// </summary>
		/// <param name="tabSize">Size of the tab.</param>
		/// <returns></returns>
		public override SizeF GetOverlapSize(SizeF tabSize)
		{
			// Uses the workbook horizontal overlap with the 3D renderer's vertical overlap;
			// tabSize is ignored.
			return new SizeF(TabRendererWorkbookMode.OVERLAPX, TabRenderer3D.OVERLAPY);
		}

		/// <summary>
		/// DefaultActive color of tabpanel in workbook mode.
		/// </summary>
		/// <param name="panelData">The panel data.</param>
		/// <param name="tabControl">The tab control.</param>
		/// <returns></returns>
		public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
		{
			return Color.White;
		}


		/// <summary>
		/// DefaultActive font of tabpanel in workbook mode.
		/// </summary>
		/// <param name="panelData">The panel data.</param>
		/// <param name="tabControl">The tab control.</param>
		/// <returns></returns>
		public override Font DefaultActiveTabFont(ITabPanelData panelData, ITabControl tabControl)
		{
			// Derived from the inactive font, so the active tab keeps its family and size and only
			// adds bold.
			return FontUtil.CreateFont(DefaultInactiveTabFont(panelData, tabControl), FontStyle.Bold);
		}

		#endregion
	}
	#endregion

	#region TabPanelProperty2D
	/// <summary>
	/// Default properties for the flat 2D tab panel.
	/// </summary>
	public class TabPanelProperty2D : TabUIDefaultProperties
	{
		#region Public Methods
		/// <summary>
		/// DefaultTabPanelBackgroundColor of TabPanelProperty2D.
		/// </summary>
		/// <param name="panelData">The panel data.</param>
		/// <param name="tabControl">The tab control.</param>
		/// <returns></returns>
		public override Color DefaultTabPanelBackgroundColor(ITabPanelData panelData, ITabControl tabControl)
		{
			// The panel background follows the inactive tab colour, so overriding
			// DefaultInactiveTabColor changes both.
			return DefaultInactiveTabColor(panelData, tabControl);
		}
		/// <summary>
		/// Get the Overlap size.
		/// </summary>
		/// <param name="tabSize">Size of the tab.</param>
		/// <returns></returns>
		public override SizeF GetOverlapSize(SizeF tabSize)
		{
			// Tabs overlap only horizontally; the vertical overlap is always zero.
			return new SizeF(TabRenderer2D.OVERLAPX, 0);
		}

		/// <summary>
		/// DefaultInactive color of tabpanel in 2D mode.
		/// </summary>
		/// <param name="panelData">The panel data.</param>
		/// <param name="tabControl">The tab control.</param>
		/// <returns></returns>
		public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
		{
			// The active colour, or the default active colour when it is Empty, is used only by
			// the final ControlPaint.Light branch.
			Color color = panelData.ActiveTabColor;
			if (color == Color.Empty)
				color = DefaultActiveTabColor(panelData, tabControl);
			// Order matters: an Office 2016 dock renderer wins first, then any non-empty
			// ActiveDockTabBackColor, which yields White whatever its value.
			if (tabControl != null && tabControl is DockTabControl &&
				(tabControl as DockTabControl).DockingManager.RendererOffice2016 != null)
				return (tabControl as DockTabControl).DockingManager.RendererOffice2016.DockTabBackColor;
			else if (tabControl != null && tabControl is DockTabControl &&
				(tabControl as DockTabControl).DockingManager.ActiveDockTabBackColor != Color.Empty)				
				return Color.White;
			else if (tabControl != null && tabControl.Renderer != null && tabControl.Renderer.Renderers.Count > 0 && tabControl.Renderer.Renderers[0] is TabRendererOffice2007 && panelData.ActiveTabColor == Color.Transparent)
			{
				// Reached only when the first renderer is Office 2007 and the panel's own
				// ActiveTabColor, not the fallback, is Transparent.
				if (panelData.BackColor == (tabControl.Renderer.Renderers[0] as TabRendererOffice2007).ThemeColors.TabBackgroundColor)
					return (tabControl.Renderer.Renderers[0] as TabRendererOffice2007).ThemeColors.TabBackgroundColor;
				else
					return panelData.BackColor;
			}
			else
				return ControlPaint.Light(color);
		}



		/// <summary>
		/// DefaultActive font of tabpanel in 2D mode.
		/// </summary>
		/// <param name="panelData">The panel data.</param>
		/// <param name="tabControl">The tab control.</param>
		/// <returns></returns>
		public override Font DefaultActiveTabFont(ITabPanelData panelData, ITabControl tabControl)
		{
			return FontUtil.CreateFont(DefaultInactiveTabFont(panelData, tabControl), FontStyle.Bold);
		}
		#endregion
	}
	#endregion
}
