/*
 * Supplies the default appearance of a tab panel. It sets the drawing direction and ellipsis,
 * takes colors and fonts mostly from the hosting control or system colors, reports zero tab
 * overlap, and paints the panel background. Every member is virtual, so a tab style can override
 * single pieces while keeping the rest. Background painting fills the bounds when the requested
 * color differs from the control's own back color. It then adds docking-specific fills for
 * auto-hide and docked tab controls under the Office2010 and Office2013 visual styles.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	public class TabUIDefaultProperties : ITabDefaultProperties
	{
		/// <summary>
		/// Both flags are fixed to true for this default style.
		/// </summary>
		public virtual bool DrawLeftToRight
		{
			get{ return true;}
		}

		public virtual bool DrawEllipsis
		{
			get{ return true;}
		}

		public virtual System.Drawing.Color DefaultTabPanelBackgroundColor(ITabPanelData panelData, ITabControl tabControl)
		{
			// Panel, active and inactive tab colors all default to the control's BackColor, so
			// tabs blend with the control until a style overrides them.
			return tabControl.GetControl().BackColor;
		}

		public virtual System.Drawing.Color DefaultTabForeColor(ITabPanelData panelData, ITabControl tabControl)
		{
			// Text and the single border both default to the system WindowText color.
			return SystemColors.WindowText;
		}

		public virtual Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
		{
			return tabControl.GetControl().BackColor;
		}

		public virtual Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
		{
			return tabControl.GetControl().BackColor;
		}

		public virtual Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl)
		{
			return SystemColors.WindowText;
		}

		public virtual System.Drawing.Font DefaultTabPanelFont(ITabPanelData panelData, ITabControl tabControl)
		{
			// The control's font is the last fallback of the font chain below.
			return tabControl.GetControl().Font;
		}

		/// <summary>
		/// The font is chosen in order: the DockingManager theme's auto-hide font for an auto-hide
		/// tab control under a visual-style theme with a ThemeStyle, then panelData.Font when set,
		/// then the control font.
		/// </summary>
		public virtual System.Drawing.Font DefaultInactiveTabFont(ITabPanelData panelData, ITabControl tabControl)
		{
            // Bug 948468 - [SyncDockingManager] - Auto Hide Textbox header customization feature is not working.
            if (tabControl != null && tabControl is AHTabControl && ThemeHelper.IsVisualStyleBasedTheme((tabControl as AHTabControl).DockingManager) && (tabControl as AHTabControl).DockingManager.ThemeStyle != null)
            {
                return (tabControl as AHTabControl).DockingManager.ThemeStyle.AutoHideStyle.Font;
            }
            else if (panelData.Font != null)
            {
                return panelData.Font;
            }
            else
            {
                return DefaultTabPanelFont(panelData, tabControl);
            }
        }

		public virtual System.Drawing.Font DefaultActiveTabFont(ITabPanelData panelData, ITabControl tabControl)
		{
			// Active tabs use the same font chain as inactive ones.
			return DefaultInactiveTabFont(panelData, tabControl);
		}

		public virtual System.Drawing.SizeF GetOverlapSize(SizeF tabSize)
		{
			// Zero overlap means the multiline layout adds no row margin and no extra height for
			// this style.
			return new SizeF(0,0);
		}

		public virtual bool ShowInDesignMode
		{
			get{ return true; }
		}

		public virtual void OnPaintPanelBackground(ITabControl tabControl, System.Drawing.Graphics g, System.Drawing.Color bgColor, System.Drawing.Rectangle bounds)
		{
            // The fill happens only when bgColor differs from the control's BackColor; otherwise
            // the control's own background is left showing.
            if (tabControl.GetControl().BackColor != bgColor)
            {
                g.FillRectangle(new SolidBrush(bgColor), bounds);
            }

            // For an auto-hide tab control under Office2010, the whole bounds are filled with the
            // theme's panel color and a one-pixel border is drawn on the edge given by the tab
            // alignment. Silver and Black replace only the fill color; the border pen keeps the
            // default table's color.
            if (tabControl is AHTabControl && ((AHTabControl)tabControl).DockingManager != null
                && ((AHTabControl)tabControl).DockingManager.VisualStyle == VisualStyle.Office2010
            && tabControl.Renderer != null && tabControl.Renderer.Renderers != null )
            {
                if (tabControl.Renderer.Renderers.Count > 0)
                    _ = tabControl.Renderer.Renderers[0];

                Brush panelbrush = new SolidBrush(Office2010Colors.Default.TabPanelColor);
                Pen borderpen = new Pen(Office2010Colors.Default.TabPanelBorderColor, 1);
                if (((AHTabControl)tabControl).DockingManager.Office2010Theme == Office2010Theme.Silver)
                {
                    panelbrush = new SolidBrush(Office2010Colors.GetColorTable(Office2010Theme.Silver).TabPanelBackColor);
                    borderpen = new Pen(Office2010Colors.Default.TabPanelBorderColor, 1);
                }
                else if (((AHTabControl)tabControl).DockingManager.Office2010Theme == Office2010Theme.Black)
                {
                    panelbrush = new SolidBrush(Office2010Colors.GetColorTable(Office2010Theme.Black).TabPanelBackColor);
                    borderpen = new Pen(Office2010Colors.Default.TabPanelBorderColor, 1);
                }

                TabAlignment alignment = tabControl.Renderer.TabPanelData.Alignment;

                Point borderstart = Point.Empty;
                Point borderend = Point.Empty;

                // Bottom and Right use Bottom - 1 and Right - 1 because those bounds are one past
                // the last pixel. An alignment outside these four leaves both points empty.
                if (alignment == TabAlignment.Bottom)
                {
                    borderstart = new Point(bounds.Left, bounds.Bottom - 1);
                    borderend = new Point(bounds.Right, bounds.Bottom - 1);
                }
                else if (alignment == TabAlignment.Top)
                {
                    borderstart = new Point(bounds.Left, bounds.Top);
                    borderend = new Point(bounds.Right, bounds.Top);
                }
                else if (alignment == TabAlignment.Right)
                {
                    borderstart = new Point(bounds.Right - 1, bounds.Top);
                    borderend = new Point(bounds.Right - 1, bounds.Bottom);
                }
                else if (alignment == TabAlignment.Left)
                {
                    borderstart = bounds.Location;
                    borderend = new Point(bounds.Left, bounds.Bottom); //bug 901389
                }

                g.FillRectangle(panelbrush, bounds);
                g.DrawLine(borderpen, borderstart, borderend);
            }

            else if (tabControl != null && tabControl is DockTabControl && (tabControl as DockTabControl).DockingManager != null
            && ((tabControl as DockTabControl).DockingManager.VisualStyle == VisualStyle.Office2010))
            {
                // For a docked tab control under Office2010, the default fill is painted only when
                // the first renderer is a TabRenderer2D. A non-empty DockTabPanelBackColor always
                // wins over the theme color.
                TabRenderer2D tabRenderer2D = null;
                if (tabControl.Renderer != null && tabControl.Renderer.Renderers != null && tabControl.Renderer.Renderers.Count > 0)
                {
                    if (tabControl.Renderer.Renderers[0] is TabRenderer2D)
                        tabRenderer2D = tabControl.Renderer.Renderers[0] as TabRenderer2D;
                }

                Pen pen = null;
                if (tabRenderer2D != null)
                {
                    if ((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor != Color.Empty)
                    {
                        g.FillRectangle(new SolidBrush((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor), bounds);
                    }
                    else
                        g.FillRectangle(new SolidBrush(Office2010Colors.Default.DockTabBackgroundColor), bounds);

                    pen = new Pen(Office2010Colors.Default.TabDefaultBorderColor);
                }

                // Black and Silver fill again whatever the renderer type, painting over the
                // default fill and choosing their own border color.
                if ((tabControl as DockTabControl).DockingManager.Office2010Theme == Office2010Theme.Black)
                {
                    if ((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor != Color.Empty)
                    {
                        g.FillRectangle(new SolidBrush((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor), bounds);
                    }
                    else
                        g.FillRectangle(new SolidBrush(Office2010Colors.GetColorTable(Office2010Theme.Black).DockTabBackgroundColor), bounds);

                    pen = new Pen(Office2010Colors.GetColorTable(Office2010Theme.Black).TabDefaultBorderColor);
                }
                else if ((tabControl as DockTabControl).DockingManager.Office2010Theme == Office2010Theme.Silver)
                {
                    if ((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor != Color.Empty)
                    {
                        g.FillRectangle(new SolidBrush((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor), bounds);
                    }
                    else
                        g.FillRectangle(new SolidBrush(Office2010Colors.GetColorTable(Office2010Theme.Silver).DockTabBackgroundColor), bounds);

                    pen = new Pen(Office2010Colors.GetColorTable(Office2010Theme.Silver).TabDefaultBorderColor);
                }

                // The bottom line is drawn only when one of the branches above picked a pen.
                if (pen != null)
                    g.DrawLine(pen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
            }

            else if (tabControl != null && tabControl is DockTabControl && (tabControl as DockTabControl).DockingManager != null
            && ((tabControl as DockTabControl).DockingManager.VisualStyle == VisualStyle.Office2013))
            {
                // Under Office2013, a docked tab control is filled only when its first renderer is
                // a TabRenderer2D, using DockTabPanelBackColor when set and a fixed HTML color
                // otherwise.
                TabRenderer2D tabRenderer2D = null;
                if (tabControl.Renderer != null && tabControl.Renderer.Renderers != null && tabControl.Renderer.Renderers.Count > 0)
                {
                    tabRenderer2D = tabControl.Renderer.Renderers[0] as TabRenderer2D;
                }

                if (tabRenderer2D != null)
                {
                    if ((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor != Color.Empty)
                    {
                        g.FillRectangle(new SolidBrush((tabControl as DockTabControl).DockingManager.DockTabPanelBackColor), bounds);
                    }
                    else
                        g.FillRectangle(new SolidBrush(ColorTranslator.FromHtml("#2b3c59")), bounds);
                }
            }
        }

		public virtual bool IsBackgroundSolid()
		{
			// Reports a solid background for this default style.
			return true;
		}
	}
}
