/*
 * Paints the docked and floating windows of a DockingManager: borders, splitters, the caption
 * background, caption buttons drawn as icon-font glyphs, caption text and optional dotted lines
 * beside it. PaintDockedControl is the entry point. It refreshes layout info, builds the cached
 * pens and brushes once, paints borders, and then calls PaintCaption. PaintCaption fills the
 * caption, picks the font, then calls PaintButtons and DrawText and finally draws the caption
 * image. Most colors and fonts come from docking.ThemeStyle, split into DockWindowStyle for docked
 * windows and FloatWindowStyle for floating ones. Values supplied through
 * ProvideGraphicsItemsArgs, or manager overrides reached through the control's parent DockHost,
 * replace the theme values where they are set.
 */
namespace Syncfusion.Windows.Forms.Tools.Renderers
{
	using Syncfusion.Windows.Forms.Helper;
	using Syncfusion.Windows.Forms.Tools;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	internal class RendererOffice2019 : CustomRenderer
	{
		#region Check for floating state
		/// <summary>
		/// Floating state seen by the previous PaintCaption; a change here, like a change in
		/// captionHeight, triggers RefreshCaptionBrushes.
		/// </summary>
		bool m_PrevFloating;
		#endregion
		/// <summary>
		/// Manager whose ThemeStyle supplies nearly every color and font below; most painting and
		/// getter methods dereference it directly.
		/// </summary>
		DockingManager docking;
		/// <summary>
		/// Cached brushes and pens are built by CreateGraphicObjects and CreateCaptionBrushes and
		/// released by DisposeBrushes and DisposeCaptionBrushes, while the Get* methods below
		/// return new objects on each call.
		/// </summary>
		private Brush m_CaptionBrush;
		private Brush m_ActiveCaptionBrush;
		private Brush m_BorderBrush;
		private Brush m_InnerBorderBrush;
		private Pen m_ButtonBorderPen;
		private Pen m_ActiveButtonBorderPen;
		private Pen m_ButtonImagePen;
		private Pen m_ActiveButtonImagePen;

		private Brush m_ButtonBrush;
		private Brush m_ActiveButtonBrush;
		private Brush m_PushedButtonBrush;

		/// <summary>
		/// Guard so that CreateGraphicObjects(false) builds the cached objects only once;
		/// DisposeBrushes clears it so the next paint rebuilds them.
		/// </summary>
		private bool m_GraphicObjectsCreated;
		/// <summary>
		/// Last caption width seen by PaintCaption, seeded with the system tool-window caption
		/// height, so the first paint with a different width refreshes the caption brushes.
		/// </summary>
		private int captionHeight = SystemInformation.ToolWindowCaptionHeight;
		/// <summary>
		/// Point size of the icon font used for the default button glyphs in PaintButtonImage.
		/// </summary>
		private int imageWidth = 7;
		/// <summary>
		/// Compared against white in CreateGraphicObjects; any other value makes the active button
		/// image pen use ActiveButtonColor.
		/// </summary>
		internal Color ButtonColor = Color.FromArgb(255, 255, 255);
		DockLabelAlignmentStyle m_TextAlignment;
		internal Color BorderColor = Color.Empty;
		/// <summary>
		/// One pixel added to the font height when TextRectHeight is set, and to the vertical
		/// position of the dotted caption lines.
		/// </summary>
		private int DEF_CAPTION_OFFSET = 1;
		/// <summary>
		/// Fixed palette returned by the internal virtual color properties below; a subclass can
		/// restyle by overriding those getters rather than these fields.
		/// </summary>
		private Color m_ActiveCaptionBarColor = ColorTranslator.FromHtml("#0173c7");
		private Color m_InActiveCaptionBarColor = ColorTranslator.FromHtml("#e1e1e1");
		private Color m_InActiveCaptionForeColor = ColorTranslator.FromHtml("#444444");
		private Color m_ActiveCaptionForeColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_CaptionButtonFillColor = ColorTranslator.FromHtml("#c5c5c5");
		private Color m_HoverCaptionButtonFillColor = ColorTranslator.FromHtml("#2a8dd4");
		private Color m_PressedCaptionButtonFillColor = ColorTranslator.FromHtml("#015694");
		private Color m_PressedCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_HoverCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_ActiveButtonColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_InActiveButtonColor = ColorTranslator.FromHtml("#444444");
		private Color m_SplitterColor = ColorTranslator.FromHtml("#e1e1e1");
		private Color m_ActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#1883d7");
		private Color m_ActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#444444");
		private Color m_InActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#e2e4e7");
		private Color m_InActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
		private Color m_InActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
		private Color m_ActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
		private Color m_ActiveCaptionLinesColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_InActiveCaptionLinesColor = ColorTranslator.FromHtml("#444444");
		private Color m_MenuBackgroundColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_MenuItemHoverColor = ColorTranslator.FromHtml("#e1e1e1");
		private Color m_TabPanelBackColor = ColorTranslator.FromHtml("#666666");
		private Color m_DockTabBackColor = ColorTranslator.FromHtml("#ffffff");
		private Color m_DockTabForeColor = ColorTranslator.FromHtml("#444444");
		private Color m_DockTabActiveForeColor = ColorTranslator.FromHtml("#0173c7");
		private Color m_DockTabActiveBorderColor = ColorTranslator.FromHtml("#e2e4e7");
		private Color m_AHTabpanelColor = ColorTranslator.FromHtml("#e1e1e1");
		private Color m_AHTabpanelForeColor = ColorTranslator.FromHtml("#e1e1e1");
		private Color m_AHTabpanelLineColor = ColorTranslator.FromHtml("#727272");
		private Color m_AHTabpanelLineHoverColor = ColorTranslator.FromHtml("#969696");
		private Color m_AHTabpanelHoverForeColor = ColorTranslator.FromHtml("#e1e1e1");
		
		/// <summary>
		/// Installs a LayoutVS2012 before CreateGraphicObjects runs, because that method reads
		/// Layout.Table and Layout.CaptionBounds through the typed Layout property.
		/// </summary>
		internal RendererOffice2019(DockingManager dmgr)
		{
			docking = dmgr;
			Layout = new LayoutVS2012();
			
			CreateGraphicObjects(false);
		}
		#region Rendering


		#region Graphic Objects

		/// <summary>
		/// Returns a new brush on each call that the caller owns. An active caption picks the
		/// hover, pressed or active caption color. An inactive caption has only a hover case, so
		/// Pushed and Normal both get the plain caption back color.
		/// </summary>
		protected override Brush GetButtonBrush(CaptionState cpState, CaptionButtonState btnState)
		{ 

			if (cpState == CaptionState.Active)
			{
				if (btnState == CaptionButtonState.Active)
				{
					return new SolidBrush(docking.ThemeStyle.HoverActiveCaptionButtonBackColor);
				}
				else if (btnState == CaptionButtonState.Pushed)
				{
					return new SolidBrush(docking.ThemeStyle.PressedActiveCaptionButtonBackColor);
				}
				else
				{
					return new SolidBrush(docking.ThemeStyle.DockWindowStyle.ActiveCaptionBackColor);
				}
			}
			if (btnState == CaptionButtonState.Active)
			{				
					return new SolidBrush(docking.ThemeStyle.HoverCaptionButtonBackColor);			
			}
			else
			{
				return new SolidBrush(docking.ThemeStyle.DockWindowStyle.CaptionBackColor);
			}
			
		}

		internal virtual Color SplitterColor
		{
			get
			{
				return this.m_SplitterColor;
			}
		}

		/// <summary>
		/// Loops over args.Table.Buttons, skips any button whose layout bounds are empty, and picks
		/// a Normal, Active (hover) or Pushed state. It builds the paint rectangle, paints an
		/// optional extra floating pass, then the docked or floating background, then the glyph.
		/// </summary>
		protected override void PaintButtons(Graphics g, PaintDockControlArgs args)
		{
			if (Layout.CaptionEnabled)
			{
				Rectangle buttonRect = Rectangle.Empty;
				DockHost dh = null;
				// Parent DockHost used to read the manager's caption background overrides; it
				// stays null when the control has no DockHost parent, and every override test then
				// fails.
				if (args != null && args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.Control != null && args.ProvideGraphicsItemsArgs.Control.Parent != null)
				{
					dh = args.ProvideGraphicsItemsArgs.Control.Parent as DockHost;
				}
				for (int i = 0; i < args.Table.Buttons.Count; i++)
				{
					buttonRect = Layout.GetButtonBounds(i); // get the bounds of the button 

					// if the button bounds were not empty whilst the layout is computed 
					// then proceed to painting the button else no 
					if (buttonRect != Rectangle.Empty)
					{
						// Design mode keeps every button Normal. When one index is both hovered
						// and pushed, the hover test runs first, so Active wins.
						CaptionButtonState btnState = CaptionButtonState.Normal;
						if (!args.DesignMode)
						{
							if (Layout.ActiveButtonIndex == i)
							{
								btnState = CaptionButtonState.Active;
							}
							else if (Layout.PushedButtonIndex == i)
							{
								btnState = CaptionButtonState.Pushed;
							}
							// Records the hovered index in the base class field; this runs per
							// visible button outside design mode.
							this.m_HighlightButtonIndex = Layout.ActiveButtonIndex;
						}
						// Shrinks the bounds by one pixel per side, so a 16x16 button at (100,4)
						// becomes 14x14 at (101,5).
						buttonRect.Inflate(-1, -1);
						Rectangle extendedRec;
						// Above 96 DPI a floating button is centred vertically in the caption:
						// with CaptionBounds.Y 0 and height 30 and a button height of 20, Y
						// becomes 5. Otherwise Y moves up one and down by OuterBorderWidth (two
						// less when floating), width grows by one and height shrinks by one. For
						// example (101,5,14,14) docked with border 1 gives (101,5,15,13).
						if (Layout.Floating)
						{
							if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() > 96)
							{
								extendedRec = new Rectangle(buttonRect.X, CaptionBounds.Y + (CaptionBounds.Height - buttonRect.Height) / 2, buttonRect.Width, buttonRect.Height);
							}
							else
							{
								extendedRec = new Rectangle(buttonRect.X, buttonRect.Y - 1 + Layout.OuterBorderWidth - 2, buttonRect.Width + 1, buttonRect.Height - 1);
							}
						}
						else
						{
							extendedRec = new Rectangle(buttonRect.X, buttonRect.Y - 1 + Layout.OuterBorderWidth, buttonRect.Width + 1, buttonRect.Height - 1);
						}
						// Caption background used only as the outline color of the extra floating
						// pass below. ProvideGraphicsItemsArgs.CaptionBackground wins outright.
						// Otherwise the docked theme color is used, the float theme color replaces
						// it when floating, and the manager's caption overrides replace it last.
						Brush backColor = null;
						if (args != null && args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionBackground != null)
						{
							backColor = args.ProvideGraphicsItemsArgs.CaptionBackground;
						}
						else if (args != null && args.Caption != null)
						{
							backColor = GetCaptionBrush(args.Caption.CaptionState);

							if (args.Floating)
							{
								if (args.Caption.CaptionState == CaptionState.Inactive)
								{
									backColor = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.CaptionBackColor);
								}
								else
								{
									backColor = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.ActiveCaptionBackColor);
								}
							}
							// Under Office2019Colorful the inactive override counts only when it
							// differs from a fixed RGB color rather than SystemColors.Control. The
							// active override is also ignored while
							// IsMetroActiveCaptionColorChanged is set.
							if (dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.VisualStyle == Syncfusion.Windows.Forms.VisualStyle.Office2019Colorful)
							{
								if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Inactive && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.InActiveCaptionBackground != new Syncfusion.Drawing.BrushInfo(Color.FromArgb(209, 211, 212)))
								{
									var brush = dh.dcInternal.DockingManager.InActiveCaptionBackground;
									// BrushConverter turns the BrushInfo into a brush sized to the
									// layout's caption bounds, so gradient-style infos span the
									// whole caption.
									backColor = BrushConverter.GetBrush(Layout.CaptionBounds, brush);
								}
								if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.ActiveCaptionBackground != new Syncfusion.Drawing.BrushInfo(SystemColors.ActiveCaption) && !dh.dcInternal.DockingManager.IsMetroActiveCaptionColorChanged)
								{
									var brush = dh.dcInternal.DockingManager.ActiveCaptionBackground;
									backColor = BrushConverter.GetBrush(Layout.CaptionBounds, brush);
								}
							}
							else
							{
								if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Inactive && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.InActiveCaptionBackground != new Syncfusion.Drawing.BrushInfo(SystemColors.Control))
								{
									var brush = dh.dcInternal.DockingManager.InActiveCaptionBackground;
									backColor = BrushConverter.GetBrush(Layout.CaptionBounds, brush);
								}
								if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.ActiveCaptionBackground != new Syncfusion.Drawing.BrushInfo(SystemColors.ActiveCaption))
								{
									var brush = dh.dcInternal.DockingManager.ActiveCaptionBackground;
									backColor = BrushConverter.GetBrush(Layout.CaptionBounds, brush);

								}
							}
						}
						// Floating buttons in the Normal state first get a pass filled with the
						// floating caption color and outlined with the caption background. The
						// regular background and glyph are then painted over it.
						if (args != null && args.Floating && btnState == CaptionButtonState.Normal && backColor != null)
						{
							Brush btnBrush = GetButtonBrush(args.Caption.CaptionState, btnState);
							if (args.Floating)
							{
								if (args.Caption.CaptionState == CaptionState.Active)
								{
									if (btnState == CaptionButtonState.Active)
									{
										btnBrush = new SolidBrush(docking.ThemeStyle.HoverActiveCaptionButtonBackColor);
									}
									else if (btnState == CaptionButtonState.Pushed)
									{
										btnBrush = new SolidBrush(docking.ThemeStyle.PressedActiveCaptionButtonBackColor);
									}
									else
									{
										btnBrush = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.ActiveCaptionBackColor);
									}
								}
								else
								{
									if (btnState == CaptionButtonState.Active)
									{
										btnBrush = new SolidBrush(docking.ThemeStyle.HoverCaptionButtonBackColor);
									}
									else
									{
										btnBrush = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.CaptionBackColor);
									}
								}
							}
							// The pen is scoped to this pass and disposed right after the
							// background call.
							using (Pen captionPen = new Pen(backColor))
							{
								RendererPrimitives.PaintButtonBackground(g,extendedRec, captionPen, btnBrush);
							}
						}
						// Docked and floating backgrounds differ only in which pen helper supplies
						// the border; both paint a white layer first.
						if (!args.Floating)
						{
							PaintButtonBackground(g, args.Caption.CaptionState, extendedRec, btnState);
						}
						else
						{
							PaintFloatWindowButtonBackground(g, args.Caption.CaptionState, extendedRec, btnState);
						}
						// The glyph is drawn last so that it sits over both background passes.
						PaintButtonImage(g, args.Caption.CaptionState, Layout.Table.Buttons[i], btnState, Layout.Table.Options[i], extendedRec, args.ImageList);
					}
				}
			}
		}
		/// <summary>
		/// Draws the button's ImageList image when its index resolves. Otherwise it draws an
		/// icon-font glyph for the button type, centred by docking.GetPoint from the measured glyph
		/// size.
		/// </summary>
		protected override void PaintButtonImage(Graphics g, CaptionState cpState, CaptionButton button, CaptionButtonState btnState, CaptionButtonOptions btnOptions, Rectangle rect, ImageList imageList)
		{
			Image image = GetImageFromList(button.ImageIndex, imageList);

			// check if image is set for this button
			if (image != null)
			{
				// check if a transparent color is set for this button 
				Bitmap imgBitmap = image as Bitmap;
				// Color.Transparent is treated as no key color, so MakeTransparent runs only for
				// bitmaps that have a key color set.
				if (imgBitmap != null && button.TransparentImageColor != Color.Transparent)
				{
					// yes?  Make it transparent 
					imgBitmap.MakeTransparent(button.TransparentImageColor);
				}

				// draw the image over the computed rectangle  
				RendererPrimitives.PaintCustomButtonImage(g, image, rect);
			}
			else // image not set paint the default image 
			{
				// Only the color of the state-specific image pen is used, so the glyph follows the
				// same Pushed, hover and normal rules as GetButtonImagePen.
				SolidBrush iconBrush = new SolidBrush(GetButtonImagePen(cpState, btnState).Color);
				// Uses the first family from IconFontHelper at imageWidth points (7), so glyph
				// size does not follow the caption font.
				Font font = new Font(Helper.IconFontHelper.FontFamilies[0], imageWidth, FontStyle.Regular); ;
				// Glyph placement needs docking.GetPoint, so nothing is drawn for an unset image
				// when docking is null.
				if (docking != null)
				{
					// Close, Pin, Menu, Maximize and Restore have glyphs; any other button type
					// with no image draws nothing. Pin shows the Pin glyph when ModifiedView is
					// set and the Unpin glyph otherwise.
					switch (button.Type)
					{
						
						case CaptionButtonType.Close:
							SizeF size1;
							size1 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Close), font);
							g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Close), font, iconBrush, docking.GetPoint(rect, size1));
							break;

						case CaptionButtonType.Pin:
							SizeF size2;
							if (btnOptions.ModifiedView)
							{
								size2 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Pin), font);
								g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Pin), font, iconBrush, docking.GetPoint(rect, size2));
							}
							else
							{
								size2 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Unpin), font);
								g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Unpin), font, iconBrush, docking.GetPoint(rect, size2));
							}
							break;

						case CaptionButtonType.Menu:
							SizeF size3;
							size3 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.CalendarSettings), font);
							g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.CalendarSettings), font, iconBrush, docking.GetPoint(rect, size3));
							break;

						case CaptionButtonType.Maximize:
							// Maximize shows the Minimize glyph, the same one Restore draws, when
							// ModifiedView is set and the table has no separate Restore button. In
							// every other case it shows SplitScreenHorizontal.
							bool restoreAvailable = Layout.Table.Buttons.ContainsButtonType(CaptionButtonType.Restore);
							SizeF size4;
							if (btnOptions.ModifiedView && !restoreAvailable)
							{
								size4 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Minimize), font);
								g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Minimize), font, iconBrush, docking.GetPoint(rect, size4));
							}
							else
							{
								size4 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.SplitScreenHorizontal), font);
								g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.SplitScreenHorizontal), font, iconBrush, docking.GetPoint(rect, size4));
							}
							break;

						case CaptionButtonType.Restore:
							SizeF size5;
							size5 = g.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Minimize), font);
							g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.Minimize), font, iconBrush, docking.GetPoint(rect, size5));
							break;
					}

				}
			}
		}
		/// <summary>
		/// Floating counterpart of PaintButtonBackground. It paints a white layer, then fills with
		/// GetButtonBrush and outlines with GetFloatWindowButtonPen, which picks the same theme
		/// border colors as GetButtonPen.
		/// </summary>
		private void PaintFloatWindowButtonBackground(Graphics g, CaptionState cpState, Rectangle rectangle, CaptionButtonState btnState)
	    {
		    Brush brush = GetButtonBrush(cpState, btnState);
		    Pen pen = GetFloatWindowButtonPen(cpState, btnState);
		    // With the white layer painted first, any alpha in the theme brush blends against
		    // white instead of the caption behind it.
		    using (Brush brush1 = new SolidBrush(Color.White))
		    {
			    using (Pen pen1 = new Pen(brush1))
			    {
				    RendererPrimitives.PaintButtonBackground(g, rectangle, pen1, brush1);
				}
		    }
			RendererPrimitives.PaintButtonBackground(g, rectangle, pen, brush);
		}

		/// <summary>
		/// Paints a white fill and outline, then the state brush and pen from GetButtonBrush and
		/// GetButtonPen over the same rectangle.
		/// </summary>
		protected override void PaintButtonBackground(Graphics g, CaptionState cpState, Rectangle rectangle, CaptionButtonState btnState)
		{
			Brush brush = GetButtonBrush(cpState, btnState);
			Pen pen = GetButtonPen(cpState, btnState);
			using (Brush brush1 = new SolidBrush(Color.White))
			{
				using (Pen pen1 = new Pen(brush1))
				{
					RendererPrimitives.PaintButtonBackground(g, rectangle, pen1, brush1);
				}
			}
			RendererPrimitives.PaintButtonBackground(g,rectangle, pen, brush);
		}
		/// <summary>
		/// Thick borders are fixed at one pixel for this renderer.
		/// </summary>
		public override int ThickBorderWidth
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Runs only when nothing is built yet or when recreate is set. It builds the border
		/// brushes and button pens, then the button fills, then the caption brushes, so recreate
		/// also forces caption brushes to be rebuilt.
		/// </summary>
		protected override void CreateGraphicObjects(bool recreate)
		{
			bool create = (!this.m_GraphicObjectsCreated || recreate);
			if (create)
			{
				this.m_BorderBrush = new SolidBrush(ActiveDockingOuterBorderColor);
				this.m_InnerBorderBrush = new SolidBrush(ActiveDockingOuterBorderColor);
				this.m_ButtonBorderPen = new Pen(InActiveCaptionBarColor);
				this.m_ActiveButtonBorderPen = new Pen(Color.Transparent);
				this.m_ButtonImagePen = new Pen(InActiveButtonColor);
			    // ButtonColor left at its white default keeps the active image pen white; any
			    // other value switches it to ActiveButtonColor.
			    if (ButtonColor != Color.FromArgb(255, 255, 255))
			    {
				    this.m_ActiveButtonImagePen = new Pen(ActiveButtonColor);
			    }
			    else
			    {
				    this.m_ActiveButtonImagePen = new Pen(Color.FromArgb(255, 255, 255));
			    }
				// The button fills are built only when the layout has at least one button with
				// non-empty bounds; otherwise those fields keep their earlier values, null on the
				// first call.
				Rectangle buttonBounds = (this.Layout.Table.Buttons.Count > 0) ? this.Layout.GetButtonBounds(0) : Rectangle.Empty;
				if (buttonBounds != Rectangle.Empty)
				{
					this.m_ButtonBrush = new SolidBrush(InActiveButtonColor);
					this.m_ActiveButtonBrush = new SolidBrush(CaptionButtonFillColor);
					this.m_PushedButtonBrush = new SolidBrush(PressedCaptionButtonFillColor);
				}
				this.m_GraphicObjectsCreated = true;
				this.CreateCaptionBrushes(recreate);
			}
		}
		#endregion

		#region Brushes
		/// <summary>
		/// Works only with a non-zero caption size. It rebuilds the brushes when the caption's
		/// location or height changes or when recreate is set; a width change alone does not. For
		/// example, going from (0,0,200,20) to (0,0,300,20) keeps the brushes, while a move to
		/// (0,5,200,20) rebuilds them.
		/// </summary>
		protected override void CreateCaptionBrushes(bool recreate)
		{
			if (this.Layout.CaptionBounds.Width != 0 && this.Layout.CaptionBounds.Height != 0)
			{
				if (this.m_prevCaptionRect.Location != this.Layout.CaptionBounds.Location || this.m_prevCaptionRect.Height != this.Layout.CaptionBounds.Height || recreate)
				{
					this.m_CaptionBrush = new SolidBrush(this.InActiveCaptionBarColor);
					this.m_ActiveCaptionBrush = new SolidBrush(ActiveCaptionBarColor);
					this.m_prevCaptionRect = this.Layout.CaptionBounds;
					this.m_bNeedCreateBrushes = false;
				}
			}
			else if (recreate)
			{
				// The caption has no size yet, so the rebuild is deferred: PaintDockedControl sees
				// the flag and retries once real bounds exist.
				this.m_bNeedCreateBrushes = true;
			}
		}
		/// <summary>
		/// Disposes the cached pens and brushes that are set, nulls the button brushes and image
		/// pens, and disposes the caption brushes. Clearing the created flag makes the next
		/// CreateGraphicObjects(false) rebuild everything.
		/// </summary>
		protected override void DisposeBrushes()
		{
			if (this.m_ActiveButtonBrush != null)
			{
				this.m_ActiveButtonBrush.Dispose();
			}
			if (this.m_ButtonBrush != null)
			{
				this.m_ButtonBrush.Dispose();
			}
			if (this.m_BorderBrush != null)
			{
				this.m_BorderBrush.Dispose();
			}
			if (this.m_PushedButtonBrush != null)
			{
				this.m_PushedButtonBrush.Dispose();
			}
			if (this.m_ButtonBorderPen != null)
			{
				this.m_ButtonBorderPen.Dispose();
			}
			if (this.m_ActiveButtonBorderPen != null)
			{
				this.m_ActiveButtonBorderPen.Dispose();
			}
			if (this.m_ButtonImagePen != null)
			{
				this.m_ButtonImagePen.Dispose();
			}
			if (this.m_ActiveButtonImagePen != null)
			{
				this.m_ActiveButtonImagePen.Dispose();
			}
			this.m_ActiveButtonBrush = null;
			this.m_ButtonBrush = null;
			this.m_PushedButtonBrush = null;
			this.m_ButtonImagePen = null;
			this.m_ActiveButtonImagePen = null;
			this.DisposeCaptionBrushes();
			this.m_GraphicObjectsCreated = false;
		}
		/// <summary>
		/// Disposes both caption brushes; CreateCaptionBrushes assigns new ones on its next
		/// rebuild.
		/// </summary>
		protected override void DisposeCaptionBrushes()
		{
			if (this.m_ActiveCaptionBrush != null)
			{
				this.m_ActiveCaptionBrush.Dispose();
			}
			if (this.m_CaptionBrush != null)
			{
				this.m_CaptionBrush.Dispose();
			}
		}
		/// <summary>
		/// Docked caption color for the given state; callers painting a floating window replace it
		/// with the FloatWindowStyle color.
		/// </summary>
		protected override Brush GetCaptionBrush(CaptionState cpState)
		{
			if (cpState == CaptionState.Active)
			{
				return new SolidBrush(docking.ThemeStyle.DockWindowStyle.ActiveCaptionBackColor);
			}
			return new SolidBrush(docking.ThemeStyle.DockWindowStyle.CaptionBackColor);
		}
		/// <summary>
		/// Docked caption text color; DrawText swaps in GetFloatWindowTextBrush for floating
		/// windows.
		/// </summary>
		protected override Brush GetTextBrush(CaptionState cpState)
		{
			if (cpState == CaptionState.Active)
			{
				return new SolidBrush(docking.ThemeStyle.DockWindowStyle.ActiveCaptionForeColor);
			}
			return new SolidBrush(docking.ThemeStyle.DockWindowStyle.CaptionForeColor);
		}
		/// <summary>
		/// Floating caption text color for the given state, read from FloatWindowStyle.
		/// </summary>
		private Brush GetFloatWindowTextBrush(CaptionState cpState)
		{
			if (cpState == CaptionState.Active)
			{
				return new SolidBrush(docking.ThemeStyle.FloatWindowStyle.ActiveCaptionForeColor);
			}
			return new SolidBrush(docking.ThemeStyle.FloatWindowStyle.CaptionForeColor);
		}
		protected override Brush GetBorderBrush(bool innerBorder)
		{
			if (innerBorder)
			{
				return this.m_InnerBorderBrush = new SolidBrush(Color.Yellow);
			}
			return new SolidBrush(Color.Yellow);
		}
		/// <summary>
		/// A new brush in the theme's splitter color on each call; SplitterColor above is not
		/// consulted here.
		/// </summary>
		protected override Brush GetSplitterBrush()
		{
			return new SolidBrush(docking.ThemeStyle.SplitterColor);
		}
		/// <summary>
		/// Border pen for a docked caption button. An active caption distinguishes hover, pressed
		/// and normal. An inactive caption has no pressed color, so Pushed falls through to the
		/// normal border color.
		/// </summary>
		protected override Pen GetButtonPen(CaptionState cpState, CaptionButtonState btnState)
		{
			if (cpState == CaptionState.Active)
			{
				if (btnState == CaptionButtonState.Active)
				{
					return new Pen(docking.ThemeStyle.HoverActiveCaptionButtonBorderColor);
				}
				else if (btnState == CaptionButtonState.Pushed)
				{
					return new Pen(docking.ThemeStyle.PressedActiveCaptionButtonBorderColor);
				}
				else
				{
					return new Pen(docking.ThemeStyle.ActiveCaptionButtonBorderColor);
				}
			}

			if (btnState == CaptionButtonState.Active)
				return new Pen(docking.ThemeStyle.HoverCaptionButtonBorderColor);
			else
				return new Pen(docking.ThemeStyle.CaptionButtonBorderColor);
		}

		/// <summary>
		/// Floating variant with the same choice of theme border colors as GetButtonPen.
		/// </summary>
		private Pen GetFloatWindowButtonPen(CaptionState cpState, CaptionButtonState btnState)
		{
			if (cpState == CaptionState.Active)
			{
				if (btnState == CaptionButtonState.Active)
				{
					return new Pen(docking.ThemeStyle.HoverActiveCaptionButtonBorderColor);
				}
				else if (btnState == CaptionButtonState.Pushed)
				{
					return new Pen(docking.ThemeStyle.PressedActiveCaptionButtonBorderColor);
				}
				else
				{
					return new Pen(docking.ThemeStyle.ActiveCaptionButtonBorderColor);
				}
			}

			if (btnState == CaptionButtonState.Active)
				return new Pen(docking.ThemeStyle.HoverCaptionButtonBorderColor);
			else
				return new Pen(docking.ThemeStyle.CaptionButtonBorderColor);
		}
		
		/// <summary>
		/// Glyph color. For an active caption Pushed is tested before hover, and an inactive
		/// caption uses its hover color only for the Active state.
		/// </summary>
		protected override Pen GetButtonImagePen(CaptionState cpState, CaptionButtonState btnState)
		{
			if (cpState == CaptionState.Active)
			{
				if (btnState == CaptionButtonState.Pushed)
				{
					return new Pen(docking.ThemeStyle.PressedActiveCaptionButtonForeColor);
				}
				else if (btnState == CaptionButtonState.Active)
				{
					return new Pen(docking.ThemeStyle.HoverActiveCaptionButtonForeColor);
				}
				else
				{
					return new Pen(docking.ThemeStyle.ActiveCaptionButtonForeColor);
				}
			}

			if (btnState == CaptionButtonState.Active)
			{
				return new Pen(docking.ThemeStyle.HoverCaptionButtonForeColor);
			}
			else
			{
				return new Pen(docking.ThemeStyle.CaptionButtonForeColor);
			}
		}
		#endregion
		#endregion
		#region Additional
		/// <summary>
		/// Read by DrawText to place the dotted caption lines; an alignment whose integer value is
		/// 0 is treated as Left there.
		/// </summary>
		internal DockLabelAlignmentStyle TextAlignment
		{
			get
			{
				return this.m_TextAlignment;
			}
			set
			{
				m_TextAlignment = value;
			}
		}
		/// <summary>
		/// Typed view of the base Layout. The as-cast yields null if the base Layout holds another
		/// layout type, and every member that uses Layout then dereferences null.
		/// </summary>
		internal LayoutVS2012 Layout
		{
			get
			{
				return base.Layout as LayoutVS2012;
			}
			set
			{
				base.Layout = value;
			}
		}
		/// <summary>
		/// Palette getters return the fixed fields above and are virtual, so a derived renderer can
		/// change single colors without touching the painting code.
		/// </summary>
		internal virtual Color ActiveCaptionBarColor
		{
			get
			{
				return this.m_ActiveCaptionBarColor;
			}
		}
		internal virtual Color InActiveCaptionBarColor
		{
			get
			{
				return this.m_InActiveCaptionBarColor;
			}
		}
		internal virtual Color InActiveCaptionForeColor
		{
			get
			{
				return this.m_InActiveCaptionForeColor;
			}
		}
		internal virtual Color ActiveCaptionForeColor
		{
			get
			{
				return this.m_ActiveCaptionForeColor;
			}
		}
		internal virtual Color CaptionButtonFillColor
		{
			get
			{
				return this.m_CaptionButtonFillColor;
			}
		}
		internal virtual Color HoverCaptionButtonFillColor
		{
			get
			{
				return this.m_HoverCaptionButtonFillColor;
			}
		}
		internal virtual Color PressedCaptionButtonFillColor
		{
			get
			{
				return this.m_PressedCaptionButtonFillColor;
			}

		}
		internal virtual Color PresseCaptionButtonBorderColor
		{
			get
			{
				return this.m_PressedCaptionButtonBorderColor;
			}

		}
		internal virtual Color HoverCaptionButtonBorderColor
		{
			get
			{
				return this.m_HoverCaptionButtonBorderColor;
			}
		}
		internal virtual Color ActiveButtonColor
		{
			get
			{
				return this.m_ActiveButtonColor;
			}
		}
		internal virtual Color InActiveButtonColor
		{
			get
			{
				return this.m_InActiveButtonColor;
			}
		}
		internal virtual Color ActiveFloatingOuterBorderColor
		{
			get
			{
				return this.m_ActiveFloatingOuterBorderColor;
			}
		}
		internal virtual Color ActiveFloatingInnerBorderColor
		{
			get
			{
				return this.m_ActiveFloatingInnerBorderColor;
			}
		}
		internal virtual Color InActiveFloatingInnerBorderColor
		{
			get
			{
				return this.m_InActiveFloatingInnerBorderColor;
			}
		}
		internal virtual Color InActiveFloatingOuterBorderColor
		{
			get
			{
				return this.m_InActiveFloatingOuterBorderColor;
			}
		}
		internal virtual Color InActiveDockingOuterBorderColor
		{
			get
			{
				return this.m_InActiveDockingOuterBorderColor;
			}
		}
		internal virtual Color ActiveDockingOuterBorderColor
		{
			get
			{
				return this.m_ActiveDockingOuterBorderColor;
			}
		}
		internal virtual Color ActiveCaptionLinesColor
		{
			get
			{
				return this.m_ActiveCaptionLinesColor;
			}
		}
		internal virtual Color InActiveCaptionLinesColor
		{
			get
			{
				return this.m_InActiveCaptionLinesColor;
			}
		}
		internal virtual Color MenuBackgroundColor
		{
			get
			{
				return this.m_MenuBackgroundColor;
			}
		}
		internal virtual Color MenuItemHoverColor
		{
			get
			{
				return this.m_MenuItemHoverColor;
			}
		}
		internal virtual Color DockTabBackColor
		{
			get
			{
				return this.m_DockTabBackColor;
			}
		}
		internal virtual Color DockTabForeColor
		{
			get
			{
				return this.m_DockTabForeColor;
			}
		}
		internal virtual Color DockTabActiveForeColor
		{
			get
			{
				return this.m_DockTabActiveForeColor;
			}
		}
		internal virtual Color DockTabActiveBorderColor
		{
			get
			{
				return this.m_DockTabActiveBorderColor;
			}
		}
		internal virtual Color AHTabpanelColor
		{
			get
			{
				return this.m_AHTabpanelColor;
			}
		}
		internal virtual Color AHTabpanelForeColor
		{
			get
			{
				return this.m_AHTabpanelForeColor;
			}
		}
		internal virtual Color AHTabpanelLineColor
		{
			get
			{
				return this.m_AHTabpanelLineColor;
			}
		}
		internal virtual Color AHTabpanelLineHoverColor
		{
			get
			{
				return this.m_AHTabpanelLineHoverColor;
			}
		}

		#endregion
		#region Paint Each Section
		/// <summary>
		/// Fills the whole splitter rectangle with the theme splitter color; orientation does not
		/// change the result.
		/// </summary>
		public override void PaintSplitter(Graphics g, Rectangle rectangle, Orientation orientation)
		{
			Brush backBrush = GetSplitterBrush();
			RendererPrimitives.PaintBackground(g, rectangle, backBrush);
		}
		/// <summary>
		/// Refreshes layout info from the rectangle and args first, because CreateGraphicObjects
		/// and every later step read Layout bounds. Painting needs a ThemeStyle; borders come
		/// before the caption, and the caption is skipped when disabled or zero-sized.
		/// </summary>
		public override void PaintDockedControl(Graphics g, Rectangle rectangle, PaintDockControlArgs args)
		{
			RefreshPaintInfo(rectangle, args);
			CreateGraphicObjects(false);
			if (docking != null && docking.ThemeStyle != null)
			{
				if (args.PaintBorders)
				{
					PaintBorders(g, args);
				}
				if (args.Caption != null && args.Caption.Enabled)
				{
					if (Layout.CaptionBounds.Width != 0 && Layout.CaptionBounds.Height != 0)
					{
						// Completes a brush rebuild that was deferred while the caption had no
						// size.
						if (this.m_bNeedCreateBrushes)
						{
							this.CreateCaptionBrushes(true);
						}
						PaintCaption(g, args);
					}
				}
			}
		}
		/// <summary>
		/// Computed once when the class is first used, so a later DPI change does not alter it; at
		/// 96 DPI it is 1.3, and at 192 DPI it is 1.3 + (2 - 1) / 2 = 1.8.
		/// </summary>
		static float scaleFactor = (1.3f + ((Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() / 96 - 1) / (Single)2));
		/// <summary>
		/// Theme caption font, chosen by floating versus docked and active versus inactive.
		/// </summary>
		Font GetCaptionFont(CaptionState captionState, bool isFloating)
		{
			
			if (isFloating)
			{
				if (captionState == CaptionState.Active)
				{
					return docking.ThemeStyle.FloatWindowStyle.ActiveCaptionFont;
				}
				return docking.ThemeStyle.FloatWindowStyle.CaptionFont;
			}

			if (captionState == CaptionState.Active)
			{
				return docking.ThemeStyle.DockWindowStyle.ActiveCaptionFont;
			}
			return docking.ThemeStyle.DockWindowStyle.CaptionFont;
		}
		/// <summary>
		/// Sets TextRectHeight, builds an ellipsis-trimming format, and picks the font from
		/// ProvideGraphicsItemsArgs or the theme. It then computes the text rectangle, draws the
		/// optional dotted lines, and draws the text with the chosen brush.
		/// </summary>
		protected override void DrawText(Graphics g, PaintDockControlArgs args)
		{
			#region Calculate and Draw the Text String - captiontextfontbold
			// Provisional height from the caption's own font; it is replaced below once the actual
			// drawing font is known.
			Layout.TextRectHeight = args.Caption.Font.Height + DEF_CAPTION_OFFSET;
			if (Layout.TextBounds != Rectangle.Empty)
			{
				StringFormat sfTextFormat = new StringFormat();
				sfTextFormat.Trimming = StringTrimming.EllipsisCharacter;
				sfTextFormat.Alignment = GetTextAlignment(args.Caption.TextAlignment);
				// HotkeyPrefix.None draws an ampersand in the caption literally instead of
				// underlining the next character.
				sfTextFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
				if ((this.IsMirrored))
				{
					// A mirrored control draws caption text right to left.
					sfTextFormat.FormatFlags |= System.Drawing.StringFormatFlags.DirectionRightToLeft;
				}
				Font captionFont;
				if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionFont != null)
				{
					captionFont = args.ProvideGraphicsItemsArgs.CaptionFont;
				}
				else
				{
					captionFont = GetCaptionFont(args.Caption.CaptionState, args.Floating);
				}


				Layout.TextRectHeight = captionFont.Height + DEF_CAPTION_OFFSET;
				Rectangle layoutRect = new Rectangle();
				// Floating above 96 DPI, text is centred in the caption height (CaptionWidth).
				// With CaptionWidth 30, text height 18 and border 4, an active caption gets Y = 6
				// + 2 = 8 and an inactive one gets CaptionBounds.Top + 6. At 96 DPI, floating text
				// moves up 3 and down by the border width, so Y 5 with border 1 becomes 3.
				if (args.Floating)
				{
					int adjust = 3;
					if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() > 96)
					{
						if (args.Caption.CaptionState == CaptionState.Active)
						{
							layoutRect = new Rectangle(Layout.TextBounds.X, (Layout.CaptionWidth - Layout.TextBounds.Height) / 2 + Layout.OuterBorderWidth / 2, Layout.TextBounds.Width, Layout.TextBounds.Height);
						}
						else
						{
							layoutRect = new Rectangle(Layout.TextBounds.X, Layout.CaptionBounds.Top + (Layout.CaptionWidth - Layout.TextBounds.Height) / 2, Layout.TextBounds.Width, Layout.TextBounds.Height);
						}
					}
					else
					{
						layoutRect = new Rectangle(Layout.TextBounds.X, Layout.TextBounds.Y - adjust + Layout.OuterBorderWidth, Layout.TextBounds.Width, Layout.TextBounds.Height);
					}
				}
				else
				{
					layoutRect = new Rectangle(Layout.TextBounds.X, Layout.TextBounds.Y, Layout.TextBounds.Width, Layout.TextBounds.Height);

				}
				// Dotted lines use a pen in the caption text color for the current docked or
				// floating and active state. The dash pattern {1,3,1,3} gives one-pixel dashes
				// with three-pixel gaps.
				if (Layout != null && docking.ThemeStyle.ShowCaptionDottedLines)
				{
					//draw hoziontal dotted lines
					float[] dashValues = { 1, 3, 1, 3 };
					Pen p = null;
					if (args.Floating)
					{
						if (args.Caption.CaptionState == CaptionState.Active)
						{
							p = new Pen(docking.ThemeStyle.FloatWindowStyle.ActiveCaptionForeColor, 1);
						}
						else
						{
							p = new Pen(docking.ThemeStyle.FloatWindowStyle.CaptionForeColor, 1);
						}
					}
					else
					{
						if (args.Caption.CaptionState == CaptionState.Active)
						{
							p = new Pen(docking.ThemeStyle.DockWindowStyle.ActiveCaptionForeColor, 1);
						}
						else
						{
							p = new Pen(docking.ThemeStyle.DockWindowStyle.CaptionForeColor, 1);
						}
					}
					SizeF size = g.MeasureString(args.Caption.Text, captionFont);

					int textWidth = (int)Math.Ceiling(size.Width);

					p.DashPattern = dashValues;
					int lineY = 0;

					Rectangle DockTextBound = new Rectangle();
					if (Layout.Floating)
					{
						// DockTextBound is filled only for floating layouts and is read only in
						// the floating branch below.
						DockTextBound = new Rectangle(Layout.TextBounds.X, Layout.TextBounds.Y - 3 + Layout.OuterBorderWidth, Layout.TextBounds.Width, Layout.TextBounds.Height);
					}
					// Both values centre the text around half of TextBounds.Right. With X 10,
					// width 200 and text 60 wide, startBorder is 105 - 30 = 75 and endBorder is
					// 135.
					int startBorder = (((int)Layout.TextBounds.X + (int)Layout.TextBounds.Width) / 2) - ((int)g.MeasureString(args.Caption.Text, captionFont).Width / 2);
					int endBorder = (((int)Layout.TextBounds.X + (int)Layout.TextBounds.Width) / 2) + ((int)g.MeasureString(args.Caption.Text, captionFont).Width / 2);

					// Lines appear only when the text is narrower than TextBounds. Three lines are
					// drawn at lineY - 2, lineY and lineY + 2, with the middle one inset two more
					// pixels to form a staggered grip.
					if (Layout.Floating)
					{
						if (Layout.TextBounds.Width > size.Width)
						{
							lineY = DockTextBound.Height / 2 + DockTextBound.Y + DEF_CAPTION_OFFSET;
							// Left (or value 0) runs from the end of the text to X = Width. Right
							// runs from X + 10 up to Right - textWidth. Any other alignment draws
							// two runs: X + 10 to startBorder, and X + endBorder to Right.
							if (this.TextAlignment == DockLabelAlignmentStyle.Left || (int)this.TextAlignment == 0)
							{
								g.DrawLine(p, new Point(textWidth + DockTextBound.X, lineY - 2), new Point(DockTextBound.Width, lineY - 2));
								g.DrawLine(p, new Point(textWidth + DockTextBound.X + 2, lineY), new Point(DockTextBound.Width, lineY));
								g.DrawLine(p, new Point(textWidth + DockTextBound.X, lineY + 2), new Point(DockTextBound.Width, lineY + 2));
							}
							else if (this.TextAlignment == DockLabelAlignmentStyle.Right)
							{
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY - 2), new Point((int)(Layout.TextBounds.Right - (textWidth)), lineY - 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 12, lineY), new Point((int)(Layout.TextBounds.Right - (textWidth)), lineY));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY + 2), new Point((int)(Layout.TextBounds.Right - (textWidth)), lineY + 2));
							}
							else
							{
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY - 2), new Point((int)startBorder, lineY - 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 12, lineY), new Point((int)startBorder, lineY));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY + 2), new Point((int)startBorder, lineY + 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + endBorder, (int)lineY - 2), new Point(Layout.TextBounds.Right, lineY - 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + endBorder + 2, lineY), new Point(Layout.TextBounds.Right, lineY));
								g.DrawLine(p, new Point(Layout.TextBounds.X + endBorder, (int)lineY + 2), new Point(Layout.TextBounds.Right, lineY + 2));

							}
						}
					}
					else
					{
						if (Layout.TextBounds.Width > size.Width)
						{
							lineY = Layout.TextBounds.Height / 2 + Layout.TextBounds.Y + DEF_CAPTION_OFFSET;
							if (this.TextAlignment == DockLabelAlignmentStyle.Left || (int)this.TextAlignment == 0)
							{
								g.DrawLine(p, new Point(textWidth + Layout.TextBounds.X, lineY - 2), new Point(Layout.TextBounds.Width, lineY - 2));
								g.DrawLine(p, new Point(textWidth + Layout.TextBounds.X + 2, lineY), new Point(Layout.TextBounds.Width, lineY));
								g.DrawLine(p, new Point(textWidth + Layout.TextBounds.X, lineY + 2), new Point(Layout.TextBounds.Width, lineY + 2));
							}
							else if (this.TextAlignment == DockLabelAlignmentStyle.Right)
							{
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY - 2), new Point((int)(Layout.TextBounds.Right - (textWidth)), lineY - 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 12, lineY), new Point((int)(Layout.TextBounds.Right - (textWidth)), lineY));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY + 2), new Point((int)(Layout.TextBounds.Right - (textWidth)), lineY + 2));
							}
							else
							{
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY - 2), new Point((int)startBorder, lineY - 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 12, lineY), new Point((int)startBorder, lineY));
								g.DrawLine(p, new Point(Layout.TextBounds.X + 10, (int)lineY + 2), new Point((int)startBorder, lineY + 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + endBorder, (int)lineY - 2), new Point(Layout.TextBounds.Right, lineY - 2));
								g.DrawLine(p, new Point(Layout.TextBounds.X + endBorder + 2, lineY), new Point(Layout.TextBounds.Right, lineY));
								g.DrawLine(p, new Point(Layout.TextBounds.X + endBorder, (int)lineY + 2), new Point(Layout.TextBounds.Right, lineY + 2));

							}
						}
					}
					// The pen is created per call, so it is disposed once the lines are done.
					p.Dispose();
				}


				// Brush priority: a non-empty ProvideGraphicsItemsArgs.CaptionForeground wins,
				// then the floating text color when floating, then the docked text color.
				Brush captionBrush = GetTextBrush(args.Caption.CaptionState);

				if (args.Floating)
				{
					captionBrush = GetFloatWindowTextBrush(args.Caption.CaptionState);
				}

				if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionForeground != System.Drawing.Color.Empty)
				{
					captionBrush = new SolidBrush(args.ProvideGraphicsItemsArgs.CaptionForeground);
				}

				RendererPrimitives.DrawText(g, args.Caption.Text, captionFont, captionBrush, layoutRect, sfTextFormat);
			}
			#endregion
		}
		/// <summary>
		/// Refreshes the caption brushes when the caption width or floating state changes, then
		/// chooses the background brush, caption rectangle and font. It fills the caption, applies
		/// the manager's button glyph colors, and paints the buttons, the text and the caption
		/// image in that order.
		/// </summary>
		protected override void PaintCaption(Graphics g, PaintDockControlArgs args)
		{
			if (this.captionHeight != this.Layout.CaptionWidth || this.m_PrevFloating != this.Layout.Floating)
			{
				this.m_PrevFloating = this.Layout.Floating;
				this.captionHeight = Layout.CaptionWidth;
				this.RefreshCaptionBrushes();
			}
			DockHost dh = null;
			if (args != null && args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.Control != null && args.ProvideGraphicsItemsArgs.Control.Parent != null)
			{
				dh = args.ProvideGraphicsItemsArgs.Control.Parent as DockHost;
			}

			Brush captionBackBrush;
			// ProvideGraphicsItemsArgs.CaptionBackground wins; otherwise the docked theme color is
			// used, replaced by the float color when floating.
			if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionBackground != null)
			{
				captionBackBrush = args.ProvideGraphicsItemsArgs.CaptionBackground;
			}
			else
			{

				captionBackBrush = this.GetCaptionBrush(args.Caption.CaptionState);
				if (args.Floating )
				{
					if (args.Caption.CaptionState == CaptionState.Inactive)
					{
						captionBackBrush = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.CaptionBackColor);
					}
					else
					{
						captionBackBrush = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.ActiveCaptionBackColor);
					}
				}
			}
			#region Caption Rectangle
			Rectangle rcCaption;
			// With a border wider than 3, the caption bounds are used as is, and a floating
			// caption grows by border minus Y: (4,4,200,24) with border 6 becomes height 26.
			// Otherwise the height loses Y, and a floating caption is inflated by 3 each way and
			// trimmed for thin borders. For example (1,1,200,22) with border 1 becomes
			// (-2,-2,206,25).
			if (Layout.OuterBorderWidth > 3)
			{
				rcCaption = new Rectangle(Layout.CaptionBounds.X, Layout.CaptionBounds.Y, Layout.CaptionBounds.Width, Layout.CaptionBounds.Height);

				if (args.Floating)
				{
					rcCaption = new Rectangle(Layout.CaptionBounds.X, Layout.CaptionBounds.Y, Layout.CaptionBounds.Width, (Layout.CaptionBounds.Height) + (Layout.OuterBorderWidth - Layout.CaptionBounds.Y));
				}
			}

			else
			{
				rcCaption = new Rectangle(Layout.CaptionBounds.X, Layout.CaptionBounds.Y, Layout.CaptionBounds.Width, Layout.CaptionBounds.Height - Layout.CaptionBounds.Y);
                 
				if (args != null && args.Floating)
				{
											rcCaption.Inflate(3, 3);
					if (Layout.OuterBorderWidth <= 1)
						rcCaption.Height -= 2;
					else if (Layout.OuterBorderWidth <= 2)
						rcCaption.Height -= 1;
				}
				
			}
			#endregion
			Font captionFont;
			// ProvideGraphicsItemsArgs.CaptionFont wins. Otherwise the manager's active or
			// inactive caption font replaces the caption font when its changed flag is set and it
			// differs from the system menu font.
			if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionFont != null)
			{
				captionFont = args.ProvideGraphicsItemsArgs.CaptionFont;
			}
			else
			{
				captionFont = args.Caption.Font;
				if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && (dh.dcInternal.DockingManager.ActiveCaptionFont != SystemInformation.MenuFont) && dh.dcInternal.DockingManager.isActiveCaptionFontChanged)
				{
					captionFont = dh.dcInternal.DockingManager.ActiveCaptionFont;
				}
				if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Inactive && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.InActiveCaptionFont != SystemInformation.MenuFont && dh.dcInternal.DockingManager.isInActiveCaptionFontChanged)
				{
					captionFont = dh.dcInternal.DockingManager.InActiveCaptionFont;
				}
			}

			// The measured height is rounded up and one is added, so 15.3 gives 17; DrawText later
			// resets TextRectHeight from the drawing font.
			SizeF textSize = g.MeasureString(args.Caption.Text, captionFont);

			int captionHeight = (int)Math.Ceiling(textSize.Height);
			Layout.TextRectHeight = captionHeight + DEF_CAPTION_OFFSET;
			RendererPrimitives.PaintBackground(g,rcCaption, captionBackBrush);
			// Manager glyph colors that differ from the system defaults replace the cached image
			// pens, which CreateGraphicObjects would otherwise have filled from the palette.
			if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Inactive && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.InActiveCaptionButtonForeColor != SystemColors.ControlText)
            {
				this.m_ButtonImagePen = new Pen(dh.dcInternal.DockingManager.InActiveCaptionButtonForeColor);
			}
			if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active && dh != null && dh.dcInternal != null && dh.dcInternal.DockingManager != null && dh.dcInternal.DockingManager.ActiveCaptionButtonForeColor != SystemColors.ActiveCaptionText)
			{
				this.m_ActiveButtonImagePen = new Pen(dh.dcInternal.DockingManager.ActiveCaptionButtonForeColor);
			}
			// Buttons and text go after the background fill so they are not painted over.
			this.PaintButtons(g, args);
			this.DrawText(g, args);
			if (Layout.ImageEnabled)
			{
				Rectangle rc = Layout.ImageBounds;
				// A floating caption image moves up by 3 logical pixels in device units, less the
				// border width: at 96 DPI with border 1, Y drops by 2.
				if (args != null && args.Floating)
					rc.Y -= (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits((float)3) - Layout.OuterBorderWidth;
				rc = new Rectangle(rc.X, rc.Y, rc.Width, rc.Height);
				g.DrawImage(this.GetImageFromList(args.CaptionImageIndex, args.ImageList), rc);
			}
		}
		/// <summary>
		/// A docked window gets a border only when it has a caption, and a floating window always
		/// gets one. Active captions use the focused border color of the matching window style,
		/// with the border width taken from OuterBorderWidth.
		/// </summary>
		protected override void PaintBorders(Graphics g, PaintDockControlArgs args)
		{
			Brush panelBorderBrush;
			if (!args.Floating)
			{

				if (args.Caption != null)
				{
					if (args.Caption.CaptionState == CaptionState.Active)
					{
						panelBorderBrush = new SolidBrush(docking.ThemeStyle.DockWindowStyle.FocusedBorderColor);
					}
					else
					{
						panelBorderBrush = new SolidBrush(docking.ThemeStyle.DockWindowStyle.BorderColor);
					}
					RendererPrimitives.PaintBorders(g, Layout.ControlBounds, panelBorderBrush, Layout.OuterBorderWidth);
				}
			}
			else
			{
				if (args.Caption.CaptionState == CaptionState.Active)
				{
					panelBorderBrush = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.FocusedBorderColor);
				}
				else
				{
					panelBorderBrush = new SolidBrush(docking.ThemeStyle.FloatWindowStyle.BorderColor);
				}
				RendererPrimitives.PaintBorders(g, Layout.ControlBounds, panelBorderBrush, Layout.OuterBorderWidth);
			}
		}


		#endregion
	}
}
