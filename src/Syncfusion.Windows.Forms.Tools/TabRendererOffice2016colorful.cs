/*
 * Paints tab items in the Office2016Colorful style on top of TabRenderer2D, with a fixed palette
 * exposed through virtual color properties that derived styles can override. A static constructor
 * registers the style name, this type and a shared panel renderer with TabRendererFactory. When
 * painting, DrawText replaces colors still set to WindowText with palette colors and then defers
 * to the base class. DrawBackground fills the item and draws separator strokes when ShowSeparator
 * is on. DrawBorders stores the transformed panel bounds in m_panelBounds, which
 * GetLowerTabBorderPath, GetBorderPathFromBounds and GetBorderPathForBottom read, so they depend
 * on DrawBorders having set it first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	public class TabRendererOffice2016Colorful : TabRenderer2D
	{
		/// <summary>
		/// Set by the static constructor and replaced by each call to RegisterTabType, so
		/// TabPanelPropertyExtender always returns the most recently registered instance.
		/// </summary>
		private static TabPanelRendererOffice2016Colorful tabPanelPropertyExtender;

		/// <summary>
		/// Each palette getter parses its hex string on every access and returns a new Color value.
		/// The getters are virtual so a subclass can override any one color and keep the rest.
		/// </summary>
		internal virtual Color NormalTabBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#e1e1e1");
			}
		}

		internal virtual Color ActiveTabBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#0173c7");
			}
		}

		internal virtual Color NormalTabForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#444444");
			}
		}

		internal virtual Color ActiveTabForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ffffff");
			}
		}

		internal virtual Color HoverTabForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#262626");
			}
		}

		internal virtual Color TabPanelBackColor
		{
			get
			{

				return ColorTranslator.FromHtml("#e1e1e1");
			}
		}

		internal virtual Color TabPageBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ffffff");
			}
		}

		internal virtual Color TabPageForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#262626");
			}
		}

		internal virtual Color CloseButtonActiveForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ffffff");
			}
		}

		internal virtual Color CloseButtonNormalForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#444444");
			}
		}

		internal virtual Color CloseButtonHoverForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#e1e1e1");
			}
		}

		internal virtual Color CloseButtonPressedForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#e1e1e1");
			}
		}

		internal virtual Color TabPrimitivesForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#444444");
			}
		}

		internal virtual Color TabPrimitivesDisabledForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#bbbbbb");
			}
		}

		internal virtual Color TabPrimitivesPressedBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#969696");
			}
		}

		internal virtual Color TabPrimitivesHoverBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		internal virtual Color BorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		internal virtual Color SplitterBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		internal virtual Color SplitterBorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		internal virtual Color DropDownButtonForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#505050");
			}
		}

		internal virtual Color DropDownButtonPressedBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#969696");
			}
		}

		internal virtual Color DropDownButtonHoverBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		internal virtual Color CloseButtonForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#505050");
			}
		}

		internal virtual Color CloseButtonHoverBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		internal virtual Color CloseButtonPressedBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#969696");
			}
		}

		internal virtual Color ToolTipBackColor
		{
			get
			{
				return ColorTranslator.FromHtml("#ffffff");
			}
		}

		internal virtual Color ToolTipForeColor
		{
			get
			{
				return ColorTranslator.FromHtml("#727272");
			}
		}

		internal virtual Color ToolTipBorderColor
		{
			get
			{
				return ColorTranslator.FromHtml("#c5c5c5");
			}
		}

		public static string TabStyleName
		{
			get
			{
				// Key under which this renderer is registered with TabRendererFactory, in both the
				// static constructor and RegisterTabType.
				return "Office2016Colorful";
			}
		}

		public static TabPanelRendererOffice2016Colorful TabPanelPropertyExtender
		{
			get
			{
				return tabPanelPropertyExtender;
			}
		}

		/// <summary>
		/// Panel bounds after the tab-alignment transform, written by DrawBorders only when
		/// ShowSeparator is on. The border path builders read the value left by the latest such
		/// call, and it stays Empty until the first one.
		/// </summary>
		private RectangleF m_panelBounds = RectangleF.Empty;
		/// <summary>
		/// Threshold for the separator strip's Y in DrawBackground: the strip is moved down by the
		/// parent panel's bottom margin only while its Y is below this value.
		/// </summary>
		private int TabControlRectBorderY = 20;

		public TabRendererOffice2016Colorful(ITabControl parent, ITabPanelRenderer panelRenderer) :
			base(parent, panelRenderer)
		{
		}

		protected override void DrawFocusRect(Graphics g, RectangleF focusRect, Color fore, Color back)
		{
			// ControlPaint expects an integer Rectangle, so each coordinate of the float rectangle
			// is rounded first.
			ControlPaint.DrawFocusRectangle(g, Rectangle.Round(focusRect), fore, back);
		}

		//drawing the text inside TabItem
		protected override void DrawText(Graphics g, RectangleF rectText, string text, StringFormat format, DrawTabEventArgs e)
		{
			// A foreground still equal to SystemColors.WindowText is treated as unset and replaced
			// with a palette color; any other color the caller chose is left alone. Hot-tracked
			// unselected tabs skip both branches and keep whatever colors they arrive with.
			if (IsSelectedState(e.State))
			{
				if (e.ForeColor == SystemColors.WindowText)
					e.ForeColor = this.ActiveTabForeColor;

				if (e.ActiveTabForeColor == SystemColors.WindowText)
				{
					e.ActiveTabForeColor = this.ActiveTabForeColor;
				}
			}
			else if (!this.HotTrack)
			{
				if (e.ForeColor == SystemColors.WindowText)
					e.ForeColor = this.NormalTabForeColor;

				if (e.InActiveTabForeColor == SystemColors.WindowText)
				{
					e.InActiveTabForeColor = this.NormalTabForeColor;
				}
			}
			// The base class draws the text with the colors just adjusted on e, so the
			// replacements must happen before this call.
			base.DrawText(g, rectText, text, format, e);
		}

		//drawing the Background of the tabcontrol
		protected override void DrawBackground(DrawTabEventArgs drawItemInfo)
		{
			// Nothing is painted when a panel renderer exists with a solid background and either
			// has no panel data or uses the same back color as this item.
			if (panelRenderer != null && (panelRenderer.TabPanelData == null || panelRenderer.TabPanelBackColor == drawItemInfo.BackColor) && panelRenderer.IsBackgroundSolid())
				return;

			Graphics g = drawItemInfo.Graphics;
			g.FillRectangle(new SolidBrush(drawItemInfo.BackColor), drawItemInfo.Bounds);

			// A 2-pixel strip along the bottom of the clip area. For example, clip Top 0 and
			// Height 30 give a strip at Y 28 with height 2.
			RectangleF backgroundRect = new RectangleF(0, g.ClipBounds.Top + g.ClipBounds.Height - 2, g.ClipBounds.Width, 2);


			// The strip fill and the separator lines below are drawn only for a TabControlAdv with
			// top alignment.
			if (parent != null && parent is TabControlAdv && (parent as TabControlAdv).Alignment == TabAlignment.Top)
			{

				// Without braces this condition covers only the next statement, which moves the
				// strip's left edge to 4. The margin logic after it runs whether or not
				// ShowSeparator is set.
				if ((parent as TabControlAdv).ShowSeparator)
					backgroundRect = new RectangleF(4, g.ClipBounds.Top + g.ClipBounds.Height - 2, g.ClipBounds.Width, 2);
					int extraMargin = 0;
					if ((parent as TabControlAdv).Parent != null)
					{
						if ((parent as TabControlAdv).Parent is GradientPanel || (parent as TabControlAdv).Parent is System.Windows.Forms.Panel)
						{
							extraMargin = ((parent as TabControlAdv).Parent is GradientPanel ? ((parent as TabControlAdv).Parent as GradientPanel).Margin.Bottom : ((parent as TabControlAdv).Parent as System.Windows.Forms.Panel).Margin.Bottom);
							// Applies only on OS version 6.1. For example, clip Height 20 puts the
							// strip at Y 18, which is under the threshold of 20, so a bottom
							// margin of 3 on the parent panel moves it to Y 21.
							if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1 && backgroundRect.Y < TabControlRectBorderY && extraMargin > 0)
							{
								backgroundRect.Y = backgroundRect.Y + extraMargin;
					}
				}
			}

			g.FillRectangle(new SolidBrush(drawItemInfo.BackColor), backgroundRect);
			
			if (parent != null && parent is TabControlAdv && (parent as TabControlAdv).ShowSeparator)
			{
				// A vertical line down the left edge, running 2 pixels past the clip height,
				// followed by a 2-pixel tick at the right edge near the bottom.
				g.DrawLine(new Pen((parent as TabControlAdv).BorderColor), new Point(0, 0),
					new Point(0, (int)g.ClipBounds.Height + 2));

				g.DrawLine(new Pen((parent as TabControlAdv).BorderColor), new Point((int)g.ClipBounds.Right - 1, (int)g.ClipBounds.Height - 2),
					new Point((int)g.ClipBounds.Right - 1, (int)(g.ClipBounds.Height)));
			}
			}

			// Short horizontal or vertical ticks in the border color at the panel-facing edge for
			// left, right and bottom alignment. Top alignment is handled in the block above.
			if (parent != null && parent is TabControlAdv && (parent as TabControlAdv).ShowSeparator && panelRenderer != null && panelRenderer.TabPanelData != null)
			{
				if (panelRenderer.TabPanelData.Alignment == TabAlignment.Left)
				{
					g.DrawLine(new Pen((parent as TabControlAdv).BorderColor), new Point((int)g.ClipBounds.Right - 2, 0),
						new Point((int)g.ClipBounds.Right + 4, 0));
				}
				else if (panelRenderer.TabPanelData.Alignment == TabAlignment.Right)
				{
					g.DrawLine(new Pen((parent as TabControlAdv).BorderColor), new Point((int)g.ClipBounds.Left - 2, 0),
						new Point((int)g.ClipBounds.Left + 4, 0));
				}
				else if (panelRenderer.TabPanelData.Alignment == TabAlignment.Bottom)
				{
					g.DrawLine(new Pen((parent as TabControlAdv).BorderColor), new Point((int)g.ClipBounds.Left, (int)g.ClipBounds.Top - 2),
						new Point((int)g.ClipBounds.Left, (int)g.ClipBounds.Top + 2));
				}
			}
		}

		protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
		{
			Graphics g = drawItemInfo.Graphics;
			// Maps the item bounds into the tab-alignment orientation. The transform is cleared
			// right away so nothing is drawn with it when ShowSeparator is off.
			RectangleF bounds = TabUtils.ApplyTransform(g, TabAlignment, (RectangleF)drawItemInfo.Bounds, true);
			ApplyTransform(g);
			g.ResetTransform();

			if (parent != null && parent is TabControlAdv && (parent as TabControlAdv).ShowSeparator)
			{

				// Stores the transformed panel bounds for the path builders and re-applies the
				// alignment transform for the drawing that follows. It is reset again at the end.
				m_panelBounds = TabUtils.ApplyTransform(g, TabAlignment, panelRenderer.Bounds, true);
				ApplyTransform(g);
				float x = 0;
				bool isMirrored = panelRenderer.IsMirrored;
				using (Pen borderPen = new Pen((parent as TabControlAdv).ActiveTabColor))
				{
					if ((drawItemInfo.State & TabItemState.Selected) > 0)
					{
						// Compares the panel bottom with the tab bottom. For example, a panel at Y
						// 20 with height 100 and a tab at Y 0 with height 24 give 120 - 24 = 96,
						// which is greater than zero, so the tab outline and the strip along the
						// panel bottom are drawn as two separate paths.
						if (m_panelBounds.Y + m_panelBounds.Height - bounds.Y - bounds.Height > 0)
						{
							using (GraphicsPath path = GetTabBorderPath(bounds))
								g.DrawPath(borderPen, path);
							using (GraphicsPath lowerTabPath = GetLowerTabBorderPath())
								g.DrawPath(borderPen, lowerTabPath);
						}
						else
						{
							// Otherwise one path joins the panel's bottom corners to the tab
							// outline. Bottom-aligned tabs use GetBorderPathForBottom and all
							// others use GetBorderPathFromBounds.
							if (TabAlignment != TabAlignment.Bottom)
							{
								using (GraphicsPath borderPath = GetBorderPathFromBounds(bounds))
								{
									g.DrawPath(borderPen, borderPath);

								}
							}
							else
							{
								using (GraphicsPath borderPath = GetBorderPathForBottom(bounds))
								{
									g.DrawPath(borderPen, borderPath);
								}
							}
						}
					}
					else
					{


						// An unselected tab gets one divider line on its right edge, or on its
						// left edge when the panel renderer is mirrored.
						x = (isMirrored) ? bounds.Left : (bounds.Right - 1);
						g.DrawLine(borderPen, x, bounds.Top, x, bounds.Bottom);
					}
				}
				g.ResetTransform();
			}
		}

		/// <summary>
		/// Both AddLines calls go into the same open figure, so the path runs up the left side,
		/// across the top and down the right side, leaving the bottom open. The repeated points add
		/// zero-length segments.
		/// </summary>
		protected virtual GraphicsPath GetTabBorderPath(RectangleF bounds)
		{
			GraphicsPath outlinePath = new GraphicsPath();

					PointF[] pts = null;
					pts = new PointF[]{
					new PointF(bounds.Left, bounds.Bottom),
					new PointF(bounds.Left, bounds.Top),
					new PointF(bounds.Left, bounds.Top)
			};
			outlinePath.AddLines(pts);

					pts = new PointF[]{
					new PointF(bounds.Right, bounds.Top),
					new PointF(bounds.Right, bounds.Top),
					new PointF(bounds.Right, bounds.Bottom)
			};
			outlinePath.AddLines(pts);

			return outlinePath;
		}

		/// <summary>
		/// Traces a closed strip 3 units tall along the panel bottom, starting 3 units left of the
		/// panel. CloseFigure draws its bottom edge. Uses m_panelBounds, so DrawBorders must set it
		/// first.
		/// </summary>
		protected virtual GraphicsPath GetLowerTabBorderPath()
		{
			GraphicsPath outlinePath = new GraphicsPath();

					PointF[] ptss = null;
					ptss = new PointF[]{
					new PointF(m_panelBounds.Left - 3, m_panelBounds.Bottom),
					new PointF(m_panelBounds.Left - 3, m_panelBounds.Bottom - 3),
			};
			outlinePath.AddLines(ptss);

					ptss = new PointF[]{
					new PointF(m_panelBounds.Right , m_panelBounds.Bottom - 3),
					
					new PointF(m_panelBounds.Right, m_panelBounds.Bottom)
			};

			outlinePath.AddLines(ptss);
			outlinePath.CloseFigure();
			return outlinePath;
		}

		/// <summary>
		/// Goes from the panel's lower-left corner up 3 units, across to the tab's left side 3
		/// units above its bottom, around the top of the tab, back down to the panel's right side
		/// and down to its bottom. CloseFigure then joins the two panel-bottom corners.
		/// </summary>
		protected virtual GraphicsPath GetBorderPathFromBounds(RectangleF bounds)
		{
			GraphicsPath outlinePath = new GraphicsPath();
					PointF[] pt = null;
					pt = new PointF[]{
					new PointF(m_panelBounds.Left - 3, m_panelBounds.Bottom),
					new PointF(m_panelBounds.Left - 3, m_panelBounds.Bottom - 3),
			};
			outlinePath.AddLines(pt);
					pt = new PointF[]{
					new PointF(bounds.Left, bounds.Bottom - 3),
					new PointF(bounds.Left, bounds.Top),
					new PointF(bounds.Left, bounds.Top)
			};
			outlinePath.AddLines(pt);
					pt = new PointF[]{
					new PointF(bounds.Right, bounds.Top),
					new PointF(bounds.Right, bounds.Top),
					new PointF(bounds.Right, bounds.Bottom - 3)
			};
			outlinePath.AddLines(pt);
					pt = new PointF[]{
					new PointF(m_panelBounds.Right, m_panelBounds.Bottom - 3),
					new PointF(m_panelBounds.Right, m_panelBounds.Bottom)
			};
			outlinePath.AddLines(pt);
			outlinePath.CloseFigure();
			return outlinePath;
		}

		/// <summary>
		/// Builds the same point sequence as GetBorderPathFromBounds. DrawBorders calls this one
		/// when TabAlignment is Bottom, so a subclass can override the bottom case on its own.
		/// </summary>
		protected virtual GraphicsPath GetBorderPathForBottom(RectangleF bounds)
		{
			GraphicsPath outlinePath = new GraphicsPath();
					PointF[] points = null;
					points = new PointF[]{
					new PointF(m_panelBounds.Left - 3, m_panelBounds.Bottom),
					new PointF(m_panelBounds.Left - 3, m_panelBounds.Bottom - 3),
			};

			outlinePath.AddLines(points);
					points = new PointF[]{
					new PointF(bounds.Left, bounds.Bottom - 3),
					new PointF(bounds.Left, bounds.Top),
					new PointF(bounds.Left, bounds.Top)
			};
			outlinePath.AddLines(points);
					points = new PointF[]{
					new PointF(bounds.Right, bounds.Top),
					new PointF(bounds.Right, bounds.Top),
					new PointF(bounds.Right, bounds.Bottom - 3)
			};
			outlinePath.AddLines(points);
					points = new PointF[]{
					new PointF(m_panelBounds.Right, m_panelBounds.Bottom - 3),
					new PointF(m_panelBounds.Right, m_panelBounds.Bottom)
			};
			outlinePath.AddLines(points);
			outlinePath.CloseFigure();
			return outlinePath;
		}

		/// <summary>
		/// Registration runs once, before the first use of this type, so the style name resolves
		/// through TabRendererFactory without an explicit call. buttonBorderColors is a static
		/// array on TabRenderer2D, so setting its first entry applies to every renderer that reads
		/// that array.
		/// </summary>
		static TabRendererOffice2016Colorful()
		{
			tabPanelPropertyExtender = new TabPanelRendererOffice2016Colorful();
			TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016Colorful), tabPanelPropertyExtender);
			TabRenderer2D.buttonBorderColors[0] = SystemColors.ControlDarkDark;
		}

		/// <summary>
		/// Repeats the static constructor's registration with a new panel renderer, replacing the
		/// one held in tabPanelPropertyExtender. It does not reset buttonBorderColors.
		/// </summary>
		public static void RegisterTabType()
		{
			tabPanelPropertyExtender = new TabPanelRendererOffice2016Colorful();
			TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2016Colorful), tabPanelPropertyExtender);
		}

		/// <summary>
		/// Matches on Type.Name, the simple name without namespace, and builds an instance with a
		/// null control and a null panel renderer, whose virtual colors can then be read as a
		/// palette. Any other name returns null.
		/// </summary>
		internal static TabRendererOffice2016Colorful GetColortable(Type tabStyle)
		{
			TabRendererOffice2016Colorful objTab = null;
			ITabControl objTabControl = null;
			ITabPanelRenderer objTabPanelRenderer = null;
			switch (tabStyle.Name)
			{
				case "TabRendererOffice2016Colorful":
					objTab = new TabRendererOffice2016Colorful(objTabControl, objTabPanelRenderer);
					break;
				case "TabRendererOffice2016White":
					objTab = new TabRendererOffice2016White(objTabControl, objTabPanelRenderer); 
					break;
				case "TabRendererOffice2016DarkGray":
					objTab = new TabRendererOffice2016DarkGray(objTabControl, objTabPanelRenderer);
					break;
				case "TabRendererOffice2016Black":
					objTab = new TabRendererOffice2016Black(objTabControl, objTabPanelRenderer);
					break;
				default: objTab = null;
					break;
			}

			return objTab;
		}
	}
}
