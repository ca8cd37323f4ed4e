/*
 * Drives the on-screen feedback while a docking control is dragged with the left mouse button.
 * ProcessLBtnDown arms a drag. ProcessMouseMove starts the feedback once the pointer leaves the
 * press point, then redraws the outline whenever the candidate dock target changes, and
 * ProcessLBtnUp ends the drag. InitiateDragFeedback and TerminateDragFeedback bracket each drag:
 * they install and remove a shared message filter, hook and unhook the parent form's Deactivate
 * event, and start and end painting on borderPainter. GetNewDockInfo asks the DockingManager for
 * the controller under the pointer and fills the dragged control's DragDockInfo, falling back to a
 * free rectangle offset by ptDelta.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Documentation;
using Syncfusion.Windows.Forms.Docking;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Dragging feedback mechanism
	/// </summary>
	/// <exclude/>
	[DocumentationExcludeAttribute]
	public class DragFBProvider
	{
		#region DragMsg Filter
		/// <exclude/>
		protected class DragMsgFilter:IMessageFilter
		{
			/// <summary>
			/// Set by InitiateDragFeedback to the provider running the drag and cleared by
			/// TerminateDragFeedback; since the filter instance is static, it points at one
			/// provider at a time.
			/// </summary>
			internal DragFBProvider fbProvider;
			#region IMessageFilter Members

			/// <summary>
			/// Returning true swallows the message application-wide before any control sees it,
			/// while returning false lets it through.
			/// </summary>
			public bool PreFilterMessage(ref Message m)
			{
				//Ignore right and middle mouse button events and paint messages
				if (m.Msg >= 0x0204 && m.Msg <= 0x0209 || m.Msg == 0x000f || m.Msg == 0x14)
					return true;

				//Cancel dragging on pressing escape or a system key
				if(m.Msg == 0x0104 || (m.Msg == 0x100 && (int) m.WParam == 0x1B))
				{
					// The abort goes through IDragging, so fbProvider must be set whenever the
					// filter is installed; the key message itself still passes on because false is
					// returned below.
					fbProvider.IDragging.AbortDrag();
				}
	
				return false;
			}
			#endregion
		}
		#endregion

		/// <exclude/>
		public static bool ShowDisallowFloatCursor=true;

		/// <summary>
		/// MouseFilter needed, while drag feedback happens. Is disabled to ignore mouse events outside the screen area.
		/// </summary>
		protected static DragMsgFilter mfDragFilter=new DragMsgFilter();

		/// <summary>
		/// While drag feedback, the painter paints the feedback rectangle for the docking controller.
		/// </summary>
		protected IFrameBorderPainter borderPainter;

		/// <exclude/>
		protected bool bInitiateDrag;

		/// <summary>
		/// Set when painting was ended mid-drag over a tabbed DockTabController or a Fill target;
		/// the next non-tabbed frame draw restarts painting and clears it.
		/// </summary>
		private bool paintStopped=false;

		/// <summary>
		/// The docking manager.
		/// </summary>
		protected DockingManager dockingMgr;

		/// <summary>
		/// While drag feedback, the control, thats want to dragged.
		/// </summary>
		protected IDraggable iDrag;

		/// <exclude/>
		protected Point ptMoveStart=Point.Empty;

		/// <exclude/>
		protected Point ptDelta=Point.Empty;

		/// <summary>
		/// Keeps borderPainter in step with the manager's FramePainter. Halftone and Colored reuse
		/// the current painter when it already has that type, and a colored one gets its brush or
		/// color and its opacity updated in place. Custom takes the supplied painter or falls back
		/// to halftone. A type matched by no case leaves the painter as it was.
		/// </summary>
		internal void UpdateBorderPainter()
		{
			//Border Painter
			FramePainter fp = dockingMgr.FramePainter;
			PainterType pt = fp.PainterType;
			switch(pt)
			{
			case PainterType.Halftone:
				if(!(borderPainter is HalftoneBorderPainter))
					borderPainter = new HalftoneBorderPainter();
				break;
			case PainterType.Colored:
			    ColorBorderPainter cbp = borderPainter as ColorBorderPainter;
				if(cbp != null)
				{
					// A set Brush wins over the plain Color.
					if(fp.Brush != null)
					{
						cbp.Brush = fp.Brush;
					}
					else
					{
						cbp.BrushColor = fp.Color;
					}
				}
				else
				{
					if(fp.Brush != null)
					{
						borderPainter = new ColorBorderPainter(fp.Brush);
					}
					else
					{
						borderPainter = new ColorBorderPainter(fp.Color);
					}
					// Re-read so the opacity check below also applies to a newly created painter.
					cbp = borderPainter as ColorBorderPainter;
				}

				if(cbp.Opacity != fp.Opacity)
				{
					cbp.Opacity = fp.Opacity;
				}
				break;
			case PainterType.Custom:
				if(fp.Painter != null)
					borderPainter = fp.Painter;
				else
					borderPainter = new HalftoneBorderPainter();
				break;
			}
		}

		/// <summary>
		/// While drag feedback, the control, thats want to dragged.
		/// </summary>
		public IDraggable IDragging
		{
			get{return iDrag;}
			set{iDrag=value;}
		}
		
		/// <exclude/>
		public DragFBProvider(DockingManager dmgr)
		{
			dockingMgr=dmgr;
			// Halftone is the painter until UpdateBorderPainter picks another.
			borderPainter=new HalftoneBorderPainter();
		}

		/// <exclude/>
		public void ProcessLBtnDown(IDraggable ctrl, Point ptscreen)
		{
			// Every press first clears the armed state, so a press refused by InitiateDrag leaves
			// nothing pending.
			bInitiateDrag=false;
			ptMoveStart=Point.Empty;
			if(ctrl.InitiateDrag(MouseAction.LBtnDown,ptscreen))
			{
				bInitiateDrag=true;
				ptMoveStart=ptscreen;
				// Solid drags start feedback at once; hollow drags wait in ProcessMouseMove for
				// the pointer to move.
				if(!ctrl.DrawHollow())
					InitiateDragFeedback(ctrl,ptscreen);
			}
		}
		
		/// <exclude/>
		public void ProcessMouseMove(IDraggable ctrl, Point ptscreen)
		{
			// Acts only between an accepted press and the release; a null iDrag means the feedback
			// has not started yet.
			if(bInitiateDrag)
			{
				//the control is not dragging, so check, if start-dragging is to do
				if(iDrag==null)
				{
					// Any change in either coordinate starts the feedback, even a single pixel: a
					// press at (100,50) followed by a move to (101,50) starts it.
					if(ptscreen.X > ptMoveStart.X || ptscreen.X <  ptMoveStart.X
						|| ptscreen.Y > ptMoveStart.Y || ptscreen.Y <  ptMoveStart.Y)
					{
						InitiateDragFeedback(ctrl,ptscreen);
					}
				}
				else		//no, drag the rectangle
				{
					// The previous dock info is copied before GetNewDockInfo overwrites the
					// control's, so the old outline can still be drawn over below.
					DockInfo lastdockinfo = new DockInfo(ctrl.DragDockInfo);
					GetNewDockInfo(ctrl,ptscreen);

					// Handle cursor based on whether floating is allowed or disabled.
					if (dockingMgr.DisallowFloating && ShowDisallowFloatCursor) 
					{
						// Show disallow dropping cursor there is no valid dock 
						// controller to dock in
						if (ctrl.DragDockInfo.dController == null && ctrl.DrawHollow()) 
						{
							if (Cursor.Current != Cursors.No) 
							{
								Cursor.Current = Cursors.No;
							}
						}
						else if (Cursor.Current == Cursors.No) 
						{
							Cursor.Current = Cursors.Default;
						}
					}

					// Redraws only if the area, the tab index of a tabbed target or the dock
					// preference changed, or if the new area is empty; otherwise this move draws
					// nothing.
					if(lastdockinfo.rcDockArea != ctrl.DragDockInfo.rcDockArea
						|| ctrl.DragDockInfo.rcDockArea.Width <= 0 || ctrl.DragDockInfo.rcDockArea.Height <= 0
						|| (lastdockinfo.DP == DockPreference.Tabbed && ctrl.DragDockInfo.nDockIndex!=lastdockinfo.nDockIndex)
						|| (lastdockinfo.DP!=ctrl.DragDockInfo.DP))
					{
						
						//Draw the new feedback rectangle (draw new IF draw old was returning false)
						if(ctrl.DrawHollow())
						{
							// The old position is handled first. A tabbed host may take MouseLeave
							// itself, and then the new area is cleared. Otherwise the tab frame is
							// drawn again over the old area.
							if(lastdockinfo.DP == DockPreference.Tabbed && lastdockinfo.dController!=null)
							{
								ITabFeedback ift=lastdockinfo.dController.HostControl as ITabFeedback;
								if(ift.ProvideTabFeedback(ctrl,MouseAction.MouseLeave))
								{
									ctrl.DragDockInfo.rcDockArea=Rectangle.Empty;
								}
								else
									borderPainter.DrawTabFrame(lastdockinfo.rcDockArea);
							}
							else
							{
								borderPainter.DrawFrame(lastdockinfo.rcDockArea);

								DockInfo currentDockInfo = ctrl.DragDockInfo;

								// Workaround for keystroke-overwriting issue
								if(((currentDockInfo.dController is DockTabController && 
									currentDockInfo.dStyle == DockingStyle.Tabbed) 
									|| (currentDockInfo.dStyle == DockingStyle.Fill)))
								{
									// Ending paint here over a tabbed DockTabController or a Fill
									// target is paired with the StartPaint below, which runs
									// before the next ordinary frame.
									borderPainter.EndPaint();
									paintStopped = true;
								}	
							}
							
							// A tabbed host that returns true from ProvideTabFeedback shows its
							// own feedback, so no tab frame is painted.
							if(ctrl.DragDockInfo.DP == DockPreference.Tabbed && ctrl.DragDockInfo.dController != null)
							{
								ITabFeedback ift=ctrl.DragDockInfo.dController.HostControl as ITabFeedback;
								bool provFdbk = ift.ProvideTabFeedback(ctrl,MouseAction.MouseMove);
								if(!provFdbk)
								{
									borderPainter.DrawTabFrame(ctrl.DragDockInfo.rcDockArea);
								}
							}
							else
							{
								// Workaround for keystroke-overwriting issue
								if(paintStopped)
								{
									borderPainter.StartPaint();
									paintStopped = false;
								}
								borderPainter.DrawFrame(ctrl.DragDockInfo.rcDockArea);
							}
						}
						else
						{
							// Solid drags draw the old rectangle and then the new one.
							borderPainter.DrawRectangle(lastdockinfo.rcDockArea);
							borderPainter.DrawRectangle(ctrl.DragDockInfo.rcDockArea);
						}
					}
				}
			}
		}


		/// <exclude/>
		public void ProcessLBtnUp(IDraggable ctrl, Point ptscreen)
		{

			// A release during an active drag tears it down; a release without a started drag only
			// disarms the pending press.
			if(iDrag!=null)			//if dragging is processed, break, restore everything to normal and dock the dragging
			{
				TerminateDragFeedback(ctrl, ptscreen);
				borderPainter.EndPaint();
			}
			else
			{
				bInitiateDrag=false;
				ptMoveStart=Point.Empty;
			}
		}

		/// <exclude/>
		public void ProcessDoubleClick()
		{
			// Disarms a press that has not become a drag; iDrag is not touched here.
			if(bInitiateDrag)
			{
				bInitiateDrag=false;
				ptMoveStart=Point.Empty;
			}
		}

		/// <exclude/>
		protected void InitiateDragFeedback(IDraggable ctrl, Point ptscreen)
		{
			//Raise "Drag Feedback start" Event
			dockingMgr.FireDragFeedbackEvent("DragFeedbackStart");

			// Calculate relative position of drag-position inside the dragged rectangle
			// This relative position will remain during the drag-feedback
			Point locationInCtrl = ctrl.InternalController.HostControl.PointToClient(ptMoveStart);
			// A press on the caption lies above the client area and gives a negative Y, which is
			// mapped into the caption height: a caption height of 20 and Y of -5 give 15.
			if(locationInCtrl.Y<0)
			{
				locationInCtrl.Y=CaptionPainter.CaptionHeight-Math.Abs(locationInCtrl.Y);
			}
			// Scales the press offset from the host size to the drag rectangle size, so the
			// pointer keeps its relative spot in the outline. For example, X of 50 in a 200-wide
			// host with a 100-wide drag rectangle gives 25.
			this.ptDelta=new Point((int)(((float)locationInCtrl.X/(float)ctrl.InternalController.HostControl.Width)*ctrl.DragRectangle.Width),
				(int)(((float)locationInCtrl.Y/(float)ctrl.InternalController.HostControl.Height)*ctrl.DragRectangle.Height));

			//Install MouseFilter
			mfDragFilter.fbProvider = this;
			// From here until TerminateDragFeedback, the filter acts on messages for the whole
			// application.
			Application.AddMessageFilter(mfDragFilter);

			Form parentform = null;

			// The parent form is found the same way in TerminateDragFeedback, so the handler added
			// here is the one removed there.
			if(ctrl is DockHost)
				parentform=(ctrl as DockHost).ParentForm;
			else if(ctrl is FloatingForm)
				parentform=ctrl as FloatingForm;
			else
			{
				ContainerControl pcc=((ctrl as Control).GetContainerControl() as ContainerControl);
				if(pcc is Form)
					parentform=pcc as Form;
				else
					parentform=pcc.ParentForm;			
			}

			// Losing activation mid-drag aborts the drag through ParentForm_Deactivate.
			if(parentform != null)
				parentform.Deactivate += new EventHandler(ParentForm_Deactivate);
			
			// The first target is computed before anything is drawn.
			GetNewDockInfo(ctrl,ptscreen);

			// StartPaint comes before the first draw; a tabbed host that supplies its own feedback
			// skips both.
			if(ctrl.DrawHollow())
			{
				if (ctrl.DragDockInfo.dController != null &&
					ctrl.DragDockInfo.DP == DockPreference.Tabbed) 
				{
					ITabFeedback ift=ctrl.DragDockInfo.dController.HostControl as ITabFeedback;
					bool provfdbk = ift.ProvideTabFeedback(ctrl,MouseAction.MouseMove);

					if(!provfdbk)
					{
						borderPainter.StartPaint();
						borderPainter.DrawTabFrame(ctrl.DragDockInfo.rcDockArea);
					}
				}
				else
				{
					borderPainter.StartPaint();
					borderPainter.DrawFrame(ctrl.DragDockInfo.rcDockArea);
				}
			}
			else
			{
				borderPainter.StartPaint();
				borderPainter.DrawRectangle(ctrl.DragDockInfo.rcDockArea);
			}
			// iDrag is set last, so ProcessMouseMove treats the drag as started only after the
			// first outline exists.
			iDrag=ctrl;
		}

		/// <exclude/>
		public void TerminateDragFeedback(IDraggable ctrl,Point ptscreen)
		{
			// Cleared first, so ParentForm_Deactivate does not abort again if it fires during
			// teardown.
			iDrag=null;
			if(bInitiateDrag)
			{
				bInitiateDrag=false;
				ptMoveStart=Point.Empty;
			}
			Application.RemoveMessageFilter(mfDragFilter);
			mfDragFilter.fbProvider=null;

			Form parentform = null;

			if(ctrl is DockHost)
				parentform=(ctrl as DockHost).ParentForm;
			else if(ctrl is FloatingForm)
				parentform=ctrl as FloatingForm;
			else
			{
				ContainerControl pcc=((ctrl as Control).GetContainerControl() as ContainerControl);
				if(pcc is Form)
					parentform=pcc as Form;
				else
					parentform=pcc.ParentForm;			
			}
			
			if(parentform != null)
				parentform.Deactivate -= new EventHandler(ParentForm_Deactivate);

			// Draws the final outline with the call that matches its kind and ends painting,
			// unless a tabbed host reports that it handled LBtnUp itself.
			if(ctrl.DrawHollow())
			{
				if(ctrl.DragDockInfo.dController!=null
					&& ctrl.DragDockInfo.DP==DockPreference.Tabbed)
				{
					ITabFeedback ift=ctrl.DragDockInfo.dController.HostControl as ITabFeedback;
					bool provfdbk = ift.ProvideTabFeedback(ctrl,MouseAction.LBtnUp);

					if(!provfdbk)
					{
						borderPainter.DrawTabFrame(ctrl.DragDockInfo.rcDockArea);
						borderPainter.EndPaint();
					}
				}
				else
				{
					borderPainter.DrawFrame(ctrl.DragDockInfo.rcDockArea);
					borderPainter.EndPaint();
				}
			}
			else
			{
				borderPainter.DrawRectangle(ctrl.DragDockInfo.rcDockArea);
				borderPainter.EndPaint();
			}
			
			//Check there that the docked location is always with in the visible/working area of the screen
			CorrectDockedLocation(ctrl);
   
			//Fire the drag feedback stop event
			dockingMgr.FireDragFeedbackEvent("DragFeedbackStop");
		}

		/// <summary>
		/// Docks the control relative to the workingarea of the parent.
		/// </summary>
		/// <param name="ctrl"></param>
		private void CorrectDockedLocation(IDraggable ctrl)
		{
			if(ctrl == null)
				throw new ArgumentNullException("ctrl");

			// The screen is chosen from the dock area, and an area that still touches that
			// screen's working area is left alone.
			Screen parentScreen = Screen.FromRectangle(ctrl.DragDockInfo.rcDockArea);
			if(ctrl.DragDockInfo.rcDockArea.IntersectsWith(parentScreen.WorkingArea))
				return;

			Rectangle dockArea = ctrl.DragDockInfo.rcDockArea;

			// An area wholly right of the working area gets its right edge on the working area's
			// right edge; one wholly left gets its left edge on the working area's left edge. For
			// example, working area 0..1920 and area X 2000 with width 300 give X 1620.
			if(dockArea.Left > parentScreen.WorkingArea.Right)
				dockArea.X = parentScreen.WorkingArea.Right - dockArea.Width;

			if(dockArea.Right < parentScreen.WorkingArea.Left)
				dockArea.X = parentScreen.WorkingArea.Left;

			// Vertically, an area above the top moves to the top, and one starting below the
			// bottom is lifted so that its bottom edge meets it.
			if(dockArea.Y < parentScreen.WorkingArea.Top)
				dockArea.Y = parentScreen.WorkingArea.Top;

			if(dockArea.Y > parentScreen.WorkingArea.Bottom)
				dockArea.Y = parentScreen.WorkingArea.Bottom - dockArea.Height;

			// Rectangle is a value type, so the corrected copy must be written back.
			ctrl.DragDockInfo.rcDockArea = dockArea;	
		}

		/// <exclude/>
		protected void ParentForm_Deactivate(object sender, EventArgs e)
		{
			(sender as Form).Deactivate -= new EventHandler(ParentForm_Deactivate);
			// The handler unsubscribes itself first, so one Deactivate aborts at most one drag.
			if(iDrag != null)
				iDrag.AbortDrag();
		}

		/// <exclude/>
		protected void DrawTabProfile(Rectangle rcdockarea)
		{
			//Set size of the tab
			
			int tabwidth = rcdockarea.Width > 100 ? 45 : rcdockarea.Width / 2;

			
			int tabheight = dockingMgr.DockTabHeight;

			//Set up the rectangle
			int tablocation = dockingMgr.IsMirrored? rcdockarea.Right - tabwidth - 8 : rcdockarea.Left + 8;
			// The tab sits under the shortened frame, 8 pixels in from the left edge, or from the
			// right when mirrored. Its width is 45 for areas wider than 100 and half the width
			// otherwise; width 80 gives 40.
			Rectangle rectTabLocation=new Rectangle(tablocation, rcdockarea.Bottom - tabheight - 4, tabwidth, tabheight + 4);
			// The frame loses the tab height, so frame and tab together fill the original area.
			rcdockarea.Size = new Size(rcdockarea.Width, rcdockarea.Height - tabheight);
			
			
			//Draw Frame
			DrawBorderRectHelper(rcdockarea);
			// Both helpers draw four 4-pixel-thick strips instead of a filled rectangle.
			DrawTabProfileHelper(rectTabLocation);
					
 
		}
		/// <exclude/>
		protected void DrawBorderRectHelper(Rectangle rc)
		{
			//Left part
			DrawDragFBRectangle(new Rectangle(rc.Left,rc.Top,4,rc.Height));							
			
			//Top part
			DrawDragFBRectangle(new Rectangle(rc.Left+4,rc.Top ,rc.Width-8,4));

			//Rigth part
			DrawDragFBRectangle(new Rectangle(rc.Right-4,rc.Top,4,rc.Height));

			//Bottom part
			DrawDragFBRectangle(new Rectangle(rc.Left+4,rc.Bottom-4,rc.Width-8,4));
		}
		/// <exclude/>
		protected void DrawTabProfileHelper(Rectangle rc)
		{
			//Left part
			DrawDragFBRectangle(new Rectangle(rc.Left,rc.Top+4,4,(rc.Height-4)));							
			
			//Top part
			DrawDragFBRectangle(new Rectangle(rc.Left+4,rc.Top,rc.Width-8,4));

			//Rigth part
			DrawDragFBRectangle(new Rectangle(rc.Right-4,rc.Top+4,4,(rc.Height-4)));

			//Bottom part
			DrawDragFBRectangle(new Rectangle(rc.Left+4,rc.Bottom-4,rc.Width-8,4));
		}
		/// <exclude/>
		protected void DrawDragFBRectangle(Rectangle rcdrag)
		{
			// A device context for a null window covers the whole screen, so the strip is drawn
			// over every window.
			IntPtr hDC=NativeMethods.GetDCEx(IntPtr.Zero,IntPtr.Zero,0x0402);
			IntPtr hBrush=CreateHalftoneHBRUSH();
			IntPtr hBr=NativeMethods.SelectObject(hDC,hBrush);
			// PATINVERT XORs the brush with the screen pixels, so drawing the same rectangle twice
			// restores them.
			NativeMethods.PatBlt(hDC,rcdrag.X,rcdrag.Y,rcdrag.Width,rcdrag.Height,(int)TernaryRasterOps.PATINVERT);
			// The old brush is selected back before the new one is deleted and the DC released.
			NativeMethods.SelectObject(hDC,hBr);
			NativeMethods.DeleteObject(hBrush);
			NativeMethods.ReleaseDC(IntPtr.Zero,hDC);
		}

		/// <exclude/>
		protected IntPtr CreateHalftoneHBRUSH()
		{
			short[] Grays={0x5555,unchecked((short)0xAAAA),0x5555,unchecked((short)0xAAAA),0x5555,unchecked((short)0xAAAA),0x5555,unchecked((short)0xAAAA)};
			// The Grays rows form an 8x8 one-bit bitmap used as the brush pattern.
			IntPtr hBitmap=NativeMethods.CreateBitmap(8,8,1,1,Grays);
			NativeMethods.LOGBRUSH logBrush=new NativeMethods.LOGBRUSH();
			logBrush.lbStyle=(int)SyncfusionBrushStyle.BS_PATTERN;
			logBrush.lbColor=ColorTranslator.ToWin32(Color.Black);
			logBrush.lbHatch=hBitmap;
			IntPtr hBrush=NativeMethods.CreateBrushIndirect(ref logBrush);
			// The bitmap is freed right after the brush is made; the caller owns and deletes the
			// returned brush.
			NativeMethods.DeleteObject(hBitmap);
			return hBrush;
		}

		/// <exclude/>
		protected void GetNewDockInfo(IDraggable ctrl, Point ptscreen)
		{
			// The candidate under the pointer is dropped if the control rejects it as a target, or
			// if either the control or the controller declines to proceed after GetDockInfo has
			// filled DragDockInfo.
			DockControllerBase dccand = dockingMgr.GetDockController(ptscreen);
			if(dccand!=null)
			{
				if(ctrl.IsSuitableDockTarget(dccand))
				{
					ctrl.DragDockInfo.rcDockArea=ctrl.DragRectangle;
					Control dock=ctrl as Control;
					dccand.GetDockInfo(dock,ptscreen,ctrl.DragDockInfo);
					if(!ctrl.QueryDragProceedWithDock())
					{
						dccand=null;
					}
					// Controller might have been set to null during querying of drag proceed above
					if( (dccand != null) && !dccand.QueryDropProceedWithDock(dock,ctrl.DragDockInfo.dStyle))
						dccand=null;
				}
				else
				    dccand=null;
			}

			// Falls back to a free outline when no target was kept, when the target is the
			// control's own controller, or when GetDockInfo left no controller.
			if(dccand==null || dccand.Equals(ctrl.InternalController) || ctrl.DragDockInfo.dController==null)
			{
				// A floating control uses its own bounds, or its parent's size when the caption is
				// hidden; a docked one uses DragRectangle.
				if(ctrl.InternalController.Floating)
				{
					//Floating form may too big with new DockingManager strategy. So set the rcDockArea equal to floating form bounds.
					if ((ctrl.InternalController is DockHostController) && (((ctrl.InternalController) as DockHostController).HideCaption))
					{
						ctrl.DragDockInfo.rcDockArea.Size=(ctrl as Control).Parent.Size;
					}
					else
					{
						ctrl.DragDockInfo.rcDockArea.Size=(ctrl as Control).Bounds.Size;
					}
				}
				else
					ctrl.DragDockInfo.rcDockArea.Size=ctrl.DragRectangle.Size;

				// A controller left from an earlier move is cleared and its index reset to -1.
				if (ctrl.DragDockInfo.dController!=null)
				{
					ctrl.DragDockInfo.dController=null;
					ctrl.DragDockInfo.nDockIndex=-1;
				}

				// The outline's top-left corner is the pointer less ptDelta: pointer (300,200)
				// with ptDelta (25,10) gives (275,190).
				Point ptdragfloc=new Point(ptscreen.X-ptDelta.X,ptscreen.Y-ptDelta.Y);
				// AllowedDragAxis gets the total move since the press and may adjust the location.
				// X keeps the control's current screen Y, and Y keeps its screen X. A result
				// matched by no case leaves the location unchanged.
				switch(ctrl.AllowedDragAxis(ref ptdragfloc,new Point(ptscreen.X-ptMoveStart.X,ptscreen.Y-ptMoveStart.Y)))
				{
					case DragAxis.XY:
						ctrl.DragDockInfo.rcDockArea.Location=ptdragfloc;
						return;
					case DragAxis.X:
						Control ccx=ctrl as Control;
						ctrl.DragDockInfo.rcDockArea.Location=new Point(ptdragfloc.X,ccx.PointToScreen(ccx.ClientRectangle.Location).Y);
						return;
					case DragAxis.Y:
						Control ccy=ctrl as Control;
						ctrl.DragDockInfo.rcDockArea.Location=new Point(ccy.PointToScreen(ccy.ClientRectangle.Location).X,ptdragfloc.Y);
						return;
				}

			}
		}
	}
}
