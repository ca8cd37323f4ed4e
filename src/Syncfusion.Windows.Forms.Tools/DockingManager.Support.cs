/*
 * Rebuilds the docking layout from saved wrapper trees and restores each dock host controller's
 * saved state. ReArrangeControls walks a wrapper list recursively. It creates sizing controllers
 * and moves existing controllers, looked up by unique name through dcHostForm.QueryController,
 * under the given parent. ReArrangeControl moves one controller next to a saved neighbour. It
 * flattens the tree into rows of names with CollectControllers, finds the controller with
 * GetTopParentWrapper and LocateParentWrapper, and places it with the InsertControl overloads.
 * AssembleTabControl and AssembleTabWrapper group related controllers, and ApplyDeserializedState
 * resets one controller and applies its serialized flags, dock info and size, with auto-hidden
 * controllers in alautohide handled separately throughout.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Tools.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    public partial class DockingManager : Syncfusion.Windows.Forms.Core.BaseComponent, IExtenderProvider, ISupportInitialize, IDockingManagerDesignerInvoke, IGetMsgProcListener, ICallWndProcListener, Syncfusion.WinForms.Theme.IThemeProvider, Syncfusion.Windows.Forms.IVisualStyle

	{

        #region Members

        /// <summary>
        /// Rearranges the controllers.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="controls">The collection of controls.</param>
        /// <returns></returns>
        protected DockControllerBase ReArrangeControls(DockControllerBase parent, ArrayList controls)
        {
            // Each wrapper is matched by its concrete type. Sizing wrappers recurse, and the other
            // three kinds move existing controllers, found by unique name, to the end of parent's
            // children, so the saved order of the list becomes the child order.
            foreach (LayoutControllerWrapper lcw in controls)
            {
                // A sizing wrapper does not reuse an existing controller: a fresh SizingController
                // is built from its saved orientation, rectangle and style, then filled
                // recursively.
                SizingControllerWrapper scw = lcw as SizingControllerWrapper;
                DockControllerBase dcb = null;
                if (scw != null)
                {
                    Control control = null;
                    // The new sizing controller is hosted on the same top-level control as parent,
                    // so every controller in one top-level tree shares one host.
                    control = parent.ToplevelController.HostControl;
                    SizingController sizingcontroller = new SizingController(this, control, scw.Orientation);
                    sizingcontroller.ParentController = parent;
                    sizingcontroller.LayoutRect = scw.LayoutRect;
                    sizingcontroller.DICurrent.dStyle = scw.Style;
                    ArrayList list = lcw.Children;
                    // Recursion fills the new sizing controller first and attaches it to parent
                    // only afterwards, so a subtree whose names all fail to resolve never reaches
                    // the visible layout.
                    ReArrangeControls(sizingcontroller, list);
                    // Set again after the recursive call so the controller ends with the saved
                    // rectangle, whatever the child insertions did to it.
                    sizingcontroller.LayoutRect = scw.LayoutRect;
                    // A sizing wrapper whose children all failed to resolve gives an empty
                    // controller, which is dropped here rather than inserted.
                    if (sizingcontroller.ChildCount != 0)
                    {
                        RefreshEmptySize(sizingcontroller);
                        parent.InsertChild(sizingcontroller, parent.ChildCount, scw.Style);
                        // The saved transient rectangle is only applied when both dimensions are
                        // positive; an empty or degenerate rectangle leaves the transient dock
                        // area as it is.
                        if (scw.TransientRect.Width > 0 && scw.TransientRect.Height > 0)
                        {
                            sizingcontroller.DITransient.rcDockArea = scw.TransientRect;
                        }
                    }
                }
                //Add DockHostController to current sizing controller
                else if (lcw is DockHostControllerWrapper)
                {
                    DockHostControllerWrapper dhcWrapper = lcw as DockHostControllerWrapper;
                    // Names with no matching controller are skipped silently, so a layout saved
                    // with controls that no longer exist still loads.
                    dcb = dcHostForm.QueryController(dhcWrapper.UniqueName);
                    if (dcb != null)
                    {
                        // The old parent is captured before RemoveChild so it can be refreshed
                        // afterwards and compared by top-level controller.
                        DockControllerBase dcbPrevParentController = dcb.ParentController;
                        if (dcbPrevParentController != null)
                        {
                            dcb.ParentController.RemoveChild(dcb);
                        }
                        // Appended at index ChildCount with parent's own docking style, not a
                        // style stored in the wrapper.
                        parent.InsertChild(dcb, parent.ChildCount, parent.DICurrent.dStyle);
                        dcb.HostControl.Visible = true;
                        if (dcbPrevParentController != null)
                        {
                            // When the controller came from a different top-level tree, for
                            // example a floating form, its host control must also be reparented
                            // onto this tree's host control.
                            if (dcbPrevParentController.ToplevelController != parent.ToplevelController)
                            {
                                parent.ToplevelController.HostControl.Controls.Add(dcb.HostControl);
                            }
                            // The previous parent is refreshed last, after the controller has been
                            // fully moved, so it relays out without the removed child.
                            dcbPrevParentController.Refresh();
                        }
                    }
                }
                else if (lcw is DockStateWrapper)
                {
                    DockStateWrapper dockStateWrapper = lcw as DockStateWrapper;
                    DockStateControllerWrapper dsc = null;

                    ArrayList dockablectrls = new ArrayList();
                    // With fewer than two relations only the first name in InternalController is
                    // used; any further names are ignored on this path.
                    if (dockStateWrapper.Relations.Count < 2)
                    {

                        if (dockStateWrapper.InternalController.Count > 0)
                        {
                            string uniquename = dockStateWrapper.InternalController[0] as string;
                            dcb = dcHostForm.QueryController(uniquename);
                            if (dcb != null)
                            {
                                // An auto-hidden controller is moved directly under parent. Any
                                // other controller is wrapped in a new DockStateControllerWrapper,
                                // which the block below attaches.
                                if (alautohide.Contains(dcb))
                                {
                                    DockHostController dockcontroller = dcb as DockHostController;
                                    SizingController sizingparent = parent as SizingController;
                                    if (dockcontroller != null && sizingparent != null)
                                    {
                                        // Size correction runs against the new sizing parent
                                        // before the move, and only when both the controller and
                                        // the parent have the expected concrete types.
                                        dockcontroller.PerformSizeCorrection(sizingparent);
                                    }
                                    DockControllerBase prevParent = dcb.ParentController; //to ensure smooth refreshing
                                    if (prevParent != null)
                                    {
                                        prevParent.RemoveChild(dcb);
                                    }
                                    //insert, pickup the index 
                                    parent.InsertChild(dcb, parent.ChildCount, parent.DICurrent.dStyle);
                                }
                                else
                                {
                                    // The single resolved controller becomes the only related
                                    // controller of the new wrapper.
                                    dockablectrls.Add(dcb);
                                    dsc = new DockStateControllerWrapper(this, dcb as DockHostController);
                                }
                            }
                        }
                    }
                    //Assemble the collection of dockable controls to be tied up to the tab.
                    else
                    {
                        // Every resolvable name is added to dockablectrls, and the first one also
                        // seeds the state wrapper. dcb ends as the last eligible auto-hidden
                        // controller, or the first eligible one if none is auto-hidden. Eligible
                        // means dock-visible, not in MDI mode and not float-only.
                        foreach (string uniquename in dockStateWrapper.InternalController)
                        {
                            DockHostController dockcontroller = dcHostForm.QueryController(uniquename) as DockHostController;
                            if (dockcontroller != null)
                            {
                                if (dsc == null)
                                {
                                    dsc = new DockStateControllerWrapper(this, dockcontroller);
                                }
                                dockablectrls.Add(dockcontroller);
                                // Example: names A, B, C all eligible with only C auto-hidden: A
                                // sets dcb first, B is skipped because dcb is set and B is not
                                // auto-hidden, and C overrides, so dcb is C.
                                if (dockcontroller.DockVisibility && !dockcontroller.bInMDIMode && !dockcontroller.FloatOnly)
                                {
                                    if (alautohide.Contains(dockcontroller) || dcb == null)
                                    {
                                        dcb = dockcontroller; //binding the delayed activation.
                                    }
                                }
                            }
                        }
                        // When the chosen controller is auto-hidden the whole group is tabbed
                        // together and moved under parent now, instead of through a state wrapper.
                        if (alautohide.Contains(dcb))
                        {
                            // AssembleTabControl yields null when the group did not form a
                            // DockTabController, for example when only one controller is visible;
                            // the chosen controller is then moved on its own.
                            DockControllerBase dockTabController = AssembleTabControl(dockablectrls) ?? dcb;
                            DockControllerBase prevParent = dockTabController.ParentController;
                            prevParent.RemoveChild(dockTabController);
                            if (prevParent is FloatingFormController) //fix for hang while sizing on loading state
                            {
                                FloatingForm tobedisabled = prevParent.HostControl as FloatingForm;
                                parent.ToplevelController.HostControl.Controls.Add(dockTabController.HostControl);
                                // Disabled only after the tab group's host control has been moved
                                // onto this tree's host, so the floating form no longer holds it.
                                tobedisabled.Disable();
                            }
                            parent.InsertChild(dockTabController, parent.ChildCount, parent.DICurrent.dStyle);
                            prevParent.Refresh();
                            // Clearing dsc skips the wrapper attachment below, since the group has
                            // already been placed.
                            dsc = null;
                        }
                        else
                        {
                            //Assemble the collection of Relations
                            foreach (DockRelation dr in dockStateWrapper.Relations.Values)
                            {
                                // Each relation's saved controller name is resolved to a live
                                // controller. All relations share the same dockablectrls list, so
                                // they see one common set of related controllers.
                                DockInfo info = dr.Relation;
                                dcb = dcHostForm.QueryController(info.ControlleName);
                                info.dController = dcb;
                                dr.RelatedControllers = dockablectrls; //Set the related controls.
                            }
                            //Assemble FloatingForm Wrapper
                            if (dsc != null)
                            {
                                dsc.DockRelationControllers = dockablectrls; //List of related controlls
                                dsc.Relations = dockStateWrapper.Relations; //Relation dictionary
                            }
                        }
                    }
                    // Reached only for a non-auto-hidden group, either a single controller or a
                    // relation set, that still needs its state wrapper attached.
                    if (dsc != null)
                    {
                        // The saved layout size is copied onto the wrapper before it is inserted
                        // and its size is refreshed at the end of this block.
                        dsc.ControlSize = dockStateWrapper.StoredLayoutSize;
                        // If the wrapped controller is auto-hidden, the controller itself is moved
                        // under parent and the wrapper is not added as a child.
                        if (alautohide.Contains(dsc.InternalControl))
                        {
                            dsc.InternalControl.ParentController.RemoveChild(dsc.InternalControl);
                            parent.InsertChild(dsc.InternalControl, parent.ChildCount, parent.DICurrent.dStyle);
                        }
                        else
                        {
                            // Otherwise the wrapper itself becomes a child of parent, docked with
                            // the wrapper's own current style.
                            parent.AddChild(dsc, dsc.DICurrent.dStyle);

                            SizingController parentController = parent as SizingController;
                            // Called right after the wrapper is added and only when parent is a
                            // sizing controller.
                            if (parentController != null)
                                parentController.HideRelatedSplitter(dsc);


                            // Each related controller is linked back to the shared wrapper. A
                            // floating wrapper is stored as the float wrapper, together with its
                            // floating form when the top-level host is one. A docked wrapper is
                            // stored as the dock wrapper.
                            foreach (DockStateControllerBase dscb in dockablectrls)
                            {
                                if (dscb != null)
                                {
                                    if (dsc.Floating)
                                    {
                                        dscb.InternalFloatWrapper = dsc; //Assigning the FloatStateWrapper
                                        FloatingForm sharedform = dsc.ToplevelController.HostControl as FloatingForm;
                                        if (sharedform != null)
                                        {
                                            dscb.SharedForm = sharedform;
                                            dscb.SharedForm.FormOwner = dscb;
                                        }
                                    }
                                    else
                                    {
                                        dscb.InternalDockWrapper = dsc; //Assigning the DockStateWrapper
                                    }
                                }
                            }
                        }
                        // Runs for both the auto-hidden and the attached case, after dsc's
                        // children and links are in place.
                        dsc.RefreshSize();
                    }
                }
                else if (lcw is DockTabControllerWrapper)
                {
                    DockHostController lastdchc = null;
                    DockTabControllerWrapper tabcontrollerWrapper = lcw as DockTabControllerWrapper;
                    // The loop walks a snapshot of the saved names, so the tabbed-docking calls
                    // inside it iterate a fixed list.
                    ArrayList copy = new ArrayList(tabcontrollerWrapper.Controls);
                    foreach (string uniquename in copy)
                    {
                        DockHostController delayedactivate = dcHostForm.QueryController(uniquename) as DockHostController;
                        if (delayedactivate != null)
                        {
                            // The first resolvable controller is the anchor. Each later one leaves
                            // its current parent and is tabbed onto the previous anchor, then
                            // becomes the anchor itself, so the group is chained together in saved
                            // order.
                            if (lastdchc == null)
                            {
                                lastdchc = delayedactivate;
                            }
                            else
                            {
                                // A floating form that loses its controller is disabled so it does
                                // not stay around empty.
                                DockControllerBase dcbHost = delayedactivate.ParentController;
                                dcbHost.RemoveChild(delayedactivate);
                                if (dcbHost is FloatingFormController)
                                {
                                    (dcbHost.HostControl as FloatingForm).Disable();
                                }
                                // The tab index is the name's position in the full saved list,
                                // counting names that did not resolve. Example: saved A, B, C all
                                // resolving gives B index 1 and C index 2.
                                delayedactivate.DINew.nDockIndex = copy.IndexOf(uniquename);
                                lastdchc.InvokeTabbedDocking(delayedactivate);
                                lastdchc = delayedactivate;
                            }
                            // Every resolved controller, including the anchor, is made visible.
                            delayedactivate.HostControl.Visible = true;
                        }
                    }
                    // After chaining, the last controller's parent is the tab controller that
                    // holds the whole group, and that tab controller is moved under parent.
                    if (lastdchc != null)
                    {
                        DockControllerBase newTabControl = lastdchc.ParentController;
                        DockControllerBase prevController = lastdchc.ParentController.ParentController;
                        // If only one name resolved, no tab controller was created, so the single
                        // controller is moved instead and its own parent is the one it leaves.
                        if (!(newTabControl is DockTabController))
                        {
                            prevController = lastdchc.ParentController;
                            newTabControl = lastdchc;
                        }
                        prevController.RemoveChild(newTabControl);
                        // As for a single host, the host control is reparented when the group came
                        // from another top-level tree.
                        if (prevController.ToplevelController != parent.ToplevelController)
                        {
                            parent.ToplevelController.HostControl.Controls.Add(newTabControl.HostControl);
                        }
                        if (prevController is FloatingFormController)
                        {
                            (prevController.HostControl as FloatingForm).Disable();
                        }
                        // The group goes in at the end with parent's style, takes the saved
                        // rectangle, and only then is the old parent refreshed.
                        parent.InsertChild(newTabControl, parent.ChildCount, parent.DICurrent.dStyle);
                        newTabControl.LayoutRect = tabcontrollerWrapper.LayoutRect;
                        prevController.Refresh();
                    }
                }
            }
            // parent is returned unchanged as a reference, which lets the recursive call above
            // ignore the result.
            return parent;
        }

        /// <summary>
        /// Rearranges the control.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="controls">The collection of controls.</param>
        /// <param name="dhc">The dock host controller.</param>
        /// <returns></returns>
        protected bool ReArrangeControl(DockControllerBase parent, ArrayList controls, DockHostController dhc)
        {
            ArrayList al = new ArrayList();
            DockHostController target = null;
            // The outermost saved wrapper that contains dhc anywhere in its subtree. Without one,
            // dhc is left untouched and false is returned.
            LayoutControllerWrapper internalWrap = GetTopParentWrapper(controls, dhc);
            if (internalWrap == null)
            {
                return false;
            }
            // Flattened into rows: each single host is a one-name row and each tab group is one
            // row of all its names. Row and column give dhc's position.
            al = CollectControllers(internalWrap.Children);
            int row = -1;
            int col = -1;
            for (int ii = 0; ii < al.Count; ii++)
            {
                ArrayList rowCollection = al[ii] as ArrayList;
                int currIndex = rowCollection.IndexOf(dhc.UniqueName);
                if (currIndex != -1)
                {
                    col = currIndex;
                    row = al.IndexOf(rowCollection);
                    break;
                }
            }
            // An empty row list with a top wrapper that is dhc's own host wrapper means dhc stands
            // alone in the saved layout, so nothing needs to move and true is returned before any
            // undocking.
            if (al.Count == 0)
            {
                DockHostControllerWrapper dhcWrap = internalWrap as DockHostControllerWrapper;
                if (dhcWrap != null)
                {
                    if (dhcWrap.UniqueName == dhc.UniqueName)
                    {
                        return true;//Internal wrapper contains only the given dockhostcontroller.
                    }
                }
            }
            // Captured before undocking so it can be refreshed once dhc has been removed.
            DockControllerBase oldParent = dhc.ParentController;
            FloatingForm tochangecaption = null;
            // A floating dhc leaves its floating frame, and that form's caption is refreshed
            // afterwards because it has lost a controller; a docked dhc is undocked from its
            // controller.
            if (dhc.Floating)
            {
                tochangecaption = dhc.HostControl.Parent as FloatingForm;
                dhc.ExitFloatingFrame();
            }
            else
            {
                UndockFromController(dhc);
            }
            if (tochangecaption != null)
            {
                (tochangecaption.InternalController as FloatingFormController).RefreshFormCaption();
            }
            // dhc is detached from whatever parent it has after the undock or float exit, so the
            // steps below always start from a detached controller.
            dhc.ParentController.RemoveChild(dhc);
            oldParent.Refresh();
            // If dhc's name appears in no row, false is returned with dhc already detached.
            if (col == -1) //sizing wrapper does not contain dockhostcontroller.
            {
                return false;
            }
            ArrayList lastrow = al[row] as ArrayList;
            // A row with several names is a saved tab group. dhc is tabbed onto the first other
            // resolvable member that is not inside a tab controller or that has a DockTab.
            if (lastrow.Count > 1)
            {
                foreach (string uniquename in lastrow)
                {
                    DockHostController dhcontroller = dcHostForm.QueryController(uniquename) as DockHostController;
                    if (dhcontroller != null)
                    {
                        if (dhcontroller != dhc && (!(dhcontroller.ParentController is DockTabController) || dhcontroller.DockTab != null))
                        {
                            target = dhcontroller;
                            break;
                        }
                    }
                }
            }
            if (target != null)
            {
                target.InvokeTabbedDocking(dhc);
            }
            else
            {
                // No tab partner was found, so dhc's column is recomputed as the index of its host
                // or tab wrapper among the direct children of its innermost sizing wrapper.
                SizingControllerWrapper firstWrapper = LocateParentWrapper(controls, dhc) as SizingControllerWrapper;
                foreach (LayoutControllerWrapper lcw in firstWrapper.Children)
                {
                    DockHostControllerWrapper dhcWrapper = lcw as DockHostControllerWrapper;
                    if (dhcWrapper != null && dhcWrapper.UniqueName == dhc.UniqueName)
                    {
                        col = firstWrapper.Children.IndexOf(dhcWrapper);
                    }
                    else if (lcw is DockTabControllerWrapper)
                    {
                        DockTabControllerWrapper dtcWrapper = lcw as DockTabControllerWrapper;
                        foreach (string uniquename in dtcWrapper.Controls)
                        {
                            if (uniquename == dhc.UniqueName)
                            {
                                col = firstWrapper.Children.IndexOf(dtcWrapper);
                            }
                        }
                    }
                }
                // If dhc was not the first child, the search starts one row earlier, at its
                // preceding sibling. Example: rows [A],[B],[dhc],[C] with dhc at child index 1
                // gives row 2 to 1, so B is tried first; at child index 0, the rows from [dhc]
                // onward are searched and C is found.
                if (col != 0)
                {
                    row--;
                }
                // The forward search takes the last name in a row whose controller matches
                // parent's floating state, and stops at the first row that yields one.
                for (int key = row; key < al.Count; key++)
                {
                    ArrayList tocombine = al[key] as ArrayList;
                    foreach (string uniquename in tocombine)
                    {
                        if (uniquename != dhc.UniqueName)
                        {
                            DockHostController dhcontroller = dcHostForm.QueryController(uniquename) as DockHostController;
                            if (dhcontroller != null)
                            {
                                if (dhcontroller.Floating == parent.Floating)
                                {
                                    target = dhcontroller;
                                }
                            }
                        }
                    }
                    if (target != null)
                    {
                        break;
                    }
                }
                //decrease the row and traverse.
                if (target == null)
                {
                    // If nothing later matched, earlier rows are searched backwards from the row
                    // before the start row down to row 0.
                    for (int key = row - 1; key != -1; key--)
                    {
                        ArrayList tocombine = al[key] as ArrayList;
                        foreach (string uniquename in tocombine)
                        {
                            if (uniquename != dhc.UniqueName)
                            {
                                DockHostController dhcontroller = dcHostForm.QueryController(uniquename) as DockHostController;
                                if (dhcontroller != null)
                                {
                                    if (dhcontroller.Floating == parent.Floating)
                                    {
                                        target = dhcontroller;
                                    }
                                }
                            }
                        }
                        if (target != null)
                        {
                            break;
                        }
                    }
                }
                // The target's own innermost saved wrapper provides the orientation and sibling
                // list used for placing dhc beside it.
                if (target != null)
                {
                    LayoutControllerWrapper cw = LocateParentWrapper(controls, target);
                    try
                    {
                        bool isInserted = false;
                        SizingController tempParent = target.ParentController as SizingController;
                        SizingControllerWrapper parentWrapper = cw as SizingControllerWrapper;
                        // When the saved orientation differs from the target's live sizing
                        // direction, dhc is docked by its saved edge instead. A false result, from
                        // a missing wrapper or an exception, falls through to the index-based
                        // insert.
                        if (parentWrapper != null && tempParent != null && (parentWrapper.Orientation != tempParent.DICurrent.DP))
                        {
                            isInserted = InsertControl(target, tempParent, parentWrapper, dhc);
                        }

                        if (!isInserted)
                            InsertControl(target, cw.Children, dhc);
                    }
                    catch
                    {
                        // Any failure during placement only shows a message; the layout is still
                        // adjusted and true is returned.
                        MessageBox.Show("Error while loading state");
                    }
                }
                else
                {
                    // With no neighbour to join, a docked parent receives a new sizing controller
                    // rebuilt from dhc's top saved wrapper, holding dhc as Fill. A floating parent
                    // makes dhc float instead.
                    if (!parent.Floating) //to be hosted on top level DC
                    {
                        firstWrapper = GetTopParentWrapper(controls, dhc) as SizingControllerWrapper;
                        if (firstWrapper != null)
                        {
                            Control tHostControl = parent.ToplevelController.HostControl;
                            tHostControl.Controls.Add(dhc.HostControl);
                            // The host control is moved onto the top-level host before the sizing
                            // controller is created on that same host.
                            SizingController tempController = new SizingController(this, tHostControl, firstWrapper.Orientation);
                            tempController.ParentController = parent;
                            tempController.LayoutRect = firstWrapper.LayoutRect;
                            tempController.DICurrent.dStyle = firstWrapper.Style;
                            tempController.DICurrent.nPriority = firstWrapper.Priority;
                            tempController.AddChild(dhc, DockingStyle.Fill);
                            // A saved priority of -1 appends the new controller; any other value
                            // is used as the insert index.
                            if (firstWrapper.Priority == -1)
                            {
                                parent.AddChild(tempController, firstWrapper.Style);
                            }
                            else
                            {
                                parent.InsertChild(tempController, firstWrapper.Priority, firstWrapper.Style);
                            }
                        }
                    }
                    else
                    {
                        // dhc floats at the screen position of its host control's top-left corner.
                        dhc.CreateFloatingFrame(dhc.HostControl.PointToScreen(new Point(0, 0)), true);
                        dcHostForm.AdjustLayout();
                    }
                }
            }
            // Every path that gets past the placement logic ends with a layout pass and returns
            // true.
            dcHostForm.AdjustLayout();
            return true;
        }

        /// <summary>
        /// Docks dhc beside the target on the edge saved in its wrapper. It returns true only when
        /// a wrapper was found and docking did not throw; exceptions are swallowed and give false.
        /// </summary>
        private bool InsertControl(DockHostController targetController, SizingController targetParent, SizingControllerWrapper parentWrapper, DockHostController dhc)
        {
            bool isInserted = false;
            try
            {
                DockHostControllerWrapper dhcWrapper = GetDHCWrapper(parentWrapper, dhc);

                if (dhcWrapper != null)
                {

                    // The dock size defaults to height, is the height for top and bottom edges,
                    // and is the width for left and right. Example: edge Left with a saved
                    // rectangle of 200 by 300 gives 200.
                    int size = dhc.LayoutRect.Height;
                    if (dhcWrapper.DockEdge == DockingStyle.Top || dhcWrapper.DockEdge == DockingStyle.Bottom)
                    {
                      size = dhc.LayoutRect.Height;
                        
                    }
                    else if (dhcWrapper.DockEdge == DockingStyle.Left || dhcWrapper.DockEdge == DockingStyle.Right)
                    {
                      size = dhc.LayoutRect.Width;
                    }
                    // dhc's rectangle was set from the saved wrapper inside GetDHCWrapper. The
                    // first child of its host control is the control that gets docked.
                    InternalDockControl(dhc.HostControl.Controls[0], targetController, dhcWrapper.DockEdge, size);
                    isInserted = true;
                }
            }
            catch
            {

            }
            return isInserted;
        }

        
        /// <summary>
        /// Searches only the direct children of the given sizing wrapper and returns null for null
        /// input or no match. As a side effect, a match copies the saved rectangle onto dhc.
        /// </summary>
        private DockHostControllerWrapper GetDHCWrapper(SizingControllerWrapper parentWrapper, DockHostController dhc)
        {
            DockHostControllerWrapper foundWrap = null;
            if (parentWrapper != null && dhc != null)
            {
                foreach (LayoutControllerWrapper lcw in parentWrapper.Children)
                {
                    if (lcw is DockHostControllerWrapper && (lcw as DockHostControllerWrapper).UniqueName == dhc.UniqueName)
                    {
                        foundWrap = lcw as DockHostControllerWrapper;
                        dhc.LayoutRect = (lcw as DockHostControllerWrapper).LayoutRect;
                        break;
                    }
                }
            }
            return foundWrap;
        }

        /// <summary>
        /// Places dhc next to the target by child index. The tab controller stands in for the
        /// target when the target is tabbed, so whole tab groups are treated as one unit.
        /// </summary>
        private void InsertControl(DockHostController target, ArrayList children, DockHostController dhc)
        {
            DockStateControllerBase dcbTarget = target;
            DockTabController tabController = target.ParentController as DockTabController;
            if (tabController != null)
            {
                dcbTarget = tabController;
            }
            DockControllerBase targetParent = target.ParentController;
            if (targetParent != null)
            {
                // The index is derived from where the target sits in the saved sibling list; see
                // GetHostIndex for the mapping.
                int targetIndex = GetHostIndex(target, children);
                // The target's size is kept so a new wrapping sizing controller can be given it
                // later.
                Size prevSize = target.LayoutRect.Size;
                // The host control is moved onto the target's top-level host before any insertion,
                // on both paths below.
                targetParent.ToplevelController.HostControl.Controls.Add(dhc.HostControl);
                // A parent with fewer than three children that is not a floating form controller
                // takes dhc directly. Otherwise the target is wrapped in a new sizing controller
                // and dhc is inserted into that.
                if (targetParent.ChildCount < 3 && !(targetParent is FloatingFormController))
                {
                    // While a dock state is loading, dhc keeps its own dock edge; otherwise it
                    // takes the target's current docking style.
                    if (m_bLoadingDockState)//Inserting it in the same dock edge
                    {
                        targetParent.InsertChild(dhc, targetIndex, dhc.DockEdge);
                    }
                    else
                    {
                        targetParent.InsertChild(dhc, targetIndex, target.DICurrent.dStyle);
                    }
                    dhc.PerformSizeCorrection(targetParent as SizingController);
                }
                else
                {
                    // The new sizing controller uses the target's docking direction and is hosted
                    // on the target's top-level host control.
                    SizingController controller = new SizingController(this, dcbTarget.ToplevelController.HostControl, dcbTarget.DICurrent.DP);
                    DockControllerBase parent = target.ParentController;
                    if (parent is DockTabController)
                    {
                        parent = parent.ParentController;
                    }
                    // When the target is tabbed, the tab controller is replaced in its own parent,
                    // so the replacement happens one level up from the target's direct parent.
                    parent.ReplaceChild(dcbTarget, controller);
                    controller.AddChild(dcbTarget, dcbTarget.DICurrent.dStyle);
                    // The wrapping controller keeps its location but takes the target's earlier
                    // size, so the area the target occupied is split between it and dhc.
                    controller.LayoutRect = new Rectangle(controller.LayoutRect.Location, prevSize);
                    controller.InsertChild(dhc, targetIndex, dcbTarget.DICurrent.dStyle);
                    dhc.PerformSizeCorrection(controller);
                }
            }
        }

        /// <summary>
        /// Finds the position of the target's host or tab wrapper among the siblings and maps it to
        /// an insert index. Position 0 becomes 2, any other position becomes 0, and not found stays
        /// -1.
        /// </summary>
        private int GetHostIndex(DockHostController target, ArrayList children)
        {
            int foundFirst = -1;
            foreach (LayoutControllerWrapper lcw in children)
            {
                DockHostControllerWrapper dhcWrapper = lcw as DockHostControllerWrapper;
                if (dhcWrapper != null && dhcWrapper.UniqueName == target.UniqueName)
                {
                    foundFirst = children.IndexOf(dhcWrapper);
                }
                else if (lcw is DockTabControllerWrapper)
                {
                    DockTabControllerWrapper dtcWrapper = lcw as DockTabControllerWrapper;
                    foreach (string uniquename in dtcWrapper.Controls)
                    {
                        if (uniquename == target.UniqueName)
                        {
                            foundFirst = children.IndexOf(dtcWrapper);
                            break;
                        }
                    }
                }
                if (foundFirst != -1)
                {
                    break;
                }
            }
            // Example: siblings [target, X] give position 0, which maps to 2; siblings [X, tab
            // group holding target] give position 1, which maps to 0.
            if (foundFirst != -1)
            {
                if (foundFirst == 0)
                {
                    foundFirst = 2;
                }
                else
                {
                    foundFirst = 0;
                }
            }
            return foundFirst;
        }

        /// <summary>
        /// Returns the element of controls itself that holds dhc. A sizing wrapper counts when dhc
        /// is anywhere below it, and a state wrapper only when dhc is auto-hidden.
        /// </summary>
        private LayoutControllerWrapper GetTopParentWrapper(ArrayList controls, DockHostController dhc)
        {
            foreach (LayoutControllerWrapper lcw in controls)
            {
                if (lcw is SizingControllerWrapper)
                {
                    SizingControllerWrapper scw = lcw as SizingControllerWrapper;
                    if (LocateParentWrapper(scw.Children, dhc) != null)
                    {
                        return scw;
                    }
                }
                else if (lcw is DockHostControllerWrapper)
                {
                    if ((lcw as DockHostControllerWrapper).UniqueName == dhc.UniqueName)
                    {

                        return lcw;
                    }
                }
                else if (lcw is DockTabControllerWrapper)
                {
                    DockTabControllerWrapper dtcWrapper = lcw as DockTabControllerWrapper;
                    foreach (string uniquename in dtcWrapper.Controls)
                    {
                        if (uniquename == dhc.UniqueName)
                        {
                            return dtcWrapper;
                        }
                    }
                }
                else if (alautohide.Contains(dhc) && lcw is DockStateWrapper)
                {
                    // State wrappers are matched only for auto-hidden controllers, by comparing
                    // each stored name with dhc's unique name.
                    DockStateWrapper dockstatewrapper = lcw as DockStateWrapper;
                    foreach (object o in dockstatewrapper.InternalController)
                    {
                        if ((string)o == dhc.UniqueName)
                        {
                            return dockstatewrapper;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the innermost sizing wrapper whose direct children include dhc's host or tab
        /// wrapper. If dhc is found at the level passed in, that host, tab or state wrapper itself
        /// is returned.
        /// </summary>
        private LayoutControllerWrapper LocateParentWrapper(ArrayList controls, DockHostController dhc)
        {
            LayoutControllerWrapper locWrap = null;
            foreach (LayoutControllerWrapper lcw in controls)
            {
                if (lcw is SizingControllerWrapper)
                {
                    SizingControllerWrapper scw = lcw as SizingControllerWrapper;
                    locWrap = LocateParentWrapper(scw.Children, dhc);
                    if (locWrap != null)
                    {
                        // A sizing result from deeper down is passed up unchanged; a host or tab
                        // match means scw is the direct parent. Example: S1 holding S2 holding
                        // host D returns S2.
                        if (locWrap is SizingControllerWrapper)
                        {
                            return locWrap;
                        }
                        else
                        {
                            return scw;
                        }
                    }
                }
                else if (lcw is DockHostControllerWrapper)
                {
                    if ((lcw as DockHostControllerWrapper).UniqueName == dhc.UniqueName)
                    {

                        return lcw;
                    }
                }
                else if (lcw is DockTabControllerWrapper)
                {
                    DockTabControllerWrapper dtcWrapper = lcw as DockTabControllerWrapper;
                    foreach (string uniquename in dtcWrapper.Controls)
                    {
                        if (uniquename == dhc.UniqueName)
                        {
                            return dtcWrapper;
                        }
                    }
                }
                else if (alautohide.Contains(dhc) && lcw is DockStateWrapper)
                {
                    DockStateWrapper dockstatewrapper = lcw as DockStateWrapper;
                    foreach (object o in dockstatewrapper.InternalController)
                    {
                        if ((string)o == dhc.UniqueName)
                        {
                            return dockstatewrapper;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Collect controllers
        /// </summary>
        /// <param name="controls"></param>
        /// <returns>Segregated ArrayList of ArrayList</returns>
        protected ArrayList CollectControllers(ArrayList controls)
        {
            // Sizing wrappers add no row of their own; their children's rows are flattened in.
            // Example: a host D1, a tab group (T1, T2) and a nested sizing wrapper holding D2 give
            // rows [D1], [T1, T2], [D2].
            ArrayList segregatedControllers = new ArrayList();
            foreach (LayoutControllerWrapper lcw in controls)
            {
                if (lcw is SizingControllerWrapper)
                {
                    SizingControllerWrapper scw = lcw as SizingControllerWrapper;
                    ArrayList alCollected = CollectControllers(scw.Children);
                    segregatedControllers.AddRange(alCollected);
                }
                else if (lcw is DockHostControllerWrapper)
                {
                    ArrayList intermediate = new ArrayList();
                    intermediate.Add((lcw as DockHostControllerWrapper).UniqueName);
                    segregatedControllers.Add(intermediate);
                }
                else if (lcw is DockTabControllerWrapper)
                {
                    DockTabControllerWrapper dtcWrapper = lcw as DockTabControllerWrapper;
                    ArrayList intermediate = new ArrayList();
                    foreach (string uniquename in dtcWrapper.Controls)
                    {
                        intermediate.Add(uniquename);
                    }
                    segregatedControllers.Add(intermediate);
                }
                else if (lcw is DockStateWrapper)
                {
                    // A state wrapper yields a row holding only its names that belong to
                    // auto-hidden controllers. The row is added even when it ends up empty.
                    DockStateWrapper dsw = lcw as DockStateWrapper;
                    ArrayList intermediate = new ArrayList();
                    foreach (string uniquename in dsw.InternalController)
                    {
                        foreach (DockHostController dhc in alautohide)
                        {
                            if (uniquename == dhc.UniqueName)
                            {
                                intermediate.Add(uniquename);
                            }
                        }
                    }
                    segregatedControllers.Add(intermediate);
                }
            }
            return segregatedControllers;
        }

        /// <summary>
        /// Builds a state wrapper with no internal controller. Its related controllers are the live
        /// controllers named by the relation keys; unresolved keys are skipped, and the relation
        /// dictionary is assigned as is.
        /// </summary>
        internal DockStateControllerWrapper AssembleTabWrapper(InternalDockStateWrapper wrapper)
        {
            ArrayList dockablecontrollers = new ArrayList();
            DockHostController internalController = null;
            DockStateControllerWrapper target = new DockStateControllerWrapper(this, null);
            foreach (string relationKey in wrapper.Relations.Keys)
            {
                internalController = dcHostForm.QueryController(relationKey) as DockHostController;
                if (internalController != null)
                {
                    dockablecontrollers.Add(internalController);
                }
            }
            target.DockRelationControllers = dockablecontrollers;
            target.Relations = wrapper.Relations;//Transfer relations
            return target;
        }

        /// <summary>
        /// Tabs the visible controllers together in reverse list order, returning the resulting tab
        /// controller, or null when the last one tabbed is not inside a DockTabController.
        /// </summary>
        protected internal DockTabController AssembleTabControl(ArrayList hostControllers)
        {
            DockHostController mainController = null;
            if (hostControllers != null)
            {
                ArrayList copies = new ArrayList(hostControllers);
                // Example: A, B, C all visible becomes C, B, A. C is the anchor, B is tabbed onto
                // C, then A onto B, and A's parent is returned.
                copies.Reverse();
                foreach (DockHostController dhc in copies)
                {
                    if (dhc != null && dhc.DockVisibility)
                    {
                        if (mainController == null)
                        {
                            mainController = dhc;
                        }
                        else
                        {
                            DockControllerBase prevController = dhc.ParentController;
                            prevController.RemoveChild(dhc);
                            if (prevController is FloatingFormController)
                            {
                                (prevController.HostControl as FloatingForm).Disable();
                            }
                            // Each newcomer is removed from its parent first, leaving any floating
                            // form disabled, and is docked at tab index 0.
                            dhc.DINew.nDockIndex = 0;
                            mainController.InvokeTabbedDocking(dhc);
                            mainController = dhc;
                        }
                    }
                }
            }
            return mainController.ParentController as DockTabController;
        }

        /// <summary>
        /// Depth-first search that returns the first resolvable dock host controller in a wrapper
        /// tree, or null. Floating-form and sizing wrappers are searched through their children,
        /// and other wrapper kinds give null.
        /// </summary>
        internal DockHostController LocateDockController(ControllerWrapper cw)
        {
            DockHostController locateDHC = null;
            if (cw is FloatingFormControllerWrapper)
            {
                foreach (ControllerWrapper wrap in cw.Children)
                {
                    locateDHC = LocateDockController(wrap);
                    if (locateDHC != null)
                        break;
                }
            }
            else if (cw is SizingControllerWrapper)
            {
                foreach (ControllerWrapper wrap in cw.Children)
                {
                    locateDHC = LocateDockController(wrap);
                    if (locateDHC != null)
                        break;
                }
            }
            else if (cw is DockTabControllerWrapper)
            {
                foreach (string key in (cw as DockTabControllerWrapper).Controls)
                {
                    locateDHC = dcHostForm.QueryController(key) as DockHostController;
                    if (locateDHC != null)
                        break;
                }
            }
            else if (cw is DockHostControllerWrapper)
            {
                string uniqueName = (cw as DockHostControllerWrapper).UniqueName;
                locateDHC = dcHostForm.QueryController(uniqueName) as DockHostController;
            }
            return locateDHC;
        }

        /// <summary>
        /// Resets one controller to a neutral docked, visible, non-MDI, non-auto-hide state, then
        /// applies the serialized state and rescales its size. Overlap sizing is switched off while
        /// this runs and switched on unconditionally at the end.
        /// </summary>
        protected void ApplyDeserializedState(DockHostController dhc, DHCSerializationWrapper dhcwrapper)
        {
            // Auto-hide animation is stopped before the controller's auto-hide mode is toggled
            // below.
            StopAutoHideAnimation();
            dcHostForm.bOverlapSizing = false;

            #region Validate old state

            // A controller in MDI mode leaves it through SetAsMDIChild when it still has a control
            // reference. Otherwise only the flag is cleared.
            if (dhc.bInMDIMode)
            {
                if (dhc.ctrlReference != null)
                {
                    SetAsMDIChild(dhc.ctrlReference, false);
                }
                    //Set InMdiMode to false for host controlls which are removed.
                else
                {
                    dhc.bInMDIMode = false;
                }
            }
            if (dhc.FloatOnly)
            {
                dhc.FloatOnly = false;
            }
            if (dhc.AutoHideMode)
            {
                dhc.ToggleAutoHideMode();
            }
            if (!dhc.DockVisibility)
            {
                dhc.DockVisibility = true;
            }
            // The controller is taken out of any tab group, so the saved state is applied to a
            // standalone controller.
            if (dhc.ParentController is DockTabController )
            {
                (dhc.ParentController as DockTabController).RemoveDockHostFromTab(dhc, false);
            }
                
            dhc.FloatDCRList.Clear();
            dhc.DockDCRList.Clear();
            // The controller is hidden while it changes: the floating form if it floats, otherwise
            // the host control itself.
            if (dhc.Floating)
            {
                dhc.HostControl.Parent.Visible = false;
            }
            else
            {
                dhc.HostControl.Visible = false;
            }

            // Because && binds tighter than ||, this runs either when the saved state is not MDI,
            // the controller is docked and the saved position is not 0, or when the controller
            // floats and the saved position is 0.
            if (!(dhcwrapper.bInMDIMode) && (!dhc.Floating && dhcwrapper.dockInfoCurrent.DP != 0) ||
                (dhc.Floating && dhcwrapper.dockInfoCurrent.DP == 0))
            {
                dhc.InvokePrevDockFloatTransition(dhc.Floating); //Unhooks current dock floating state.
            }

            #endregion

            #region Apply wrapper state

            dhc.DockDCRList = dhcwrapper.alDockDCR;
            dhc.FloatDCRList = dhcwrapper.alFloatDCR;
            // A saved docking position other than None gets dcHostForm as its controller. A
            // position of None takes the saved dock area as the drag rectangle.
            if (dhcwrapper.dockInfoCurrent.DP != DockingPosition.None)
            {
                dhcwrapper.dockInfoCurrent.dController = dcHostForm;
            }
            else //To avoid locating dockhost with skins.
            {
                ((dhc.HostControl as DockHost).DragRectangle) = dhcwrapper.dockInfoCurrent.rcDockArea;
            }
            if (dhcwrapper.dockInfoPrevious.DP != DockingPosition.None)
            {
                dhcwrapper.dockInfoPrevious.dController = dcHostForm;
            }
            // DIPrevious briefly holds a new DockInfo built from the saved current info, so the
            // transition below uses it. It is then replaced by one built from the saved previous
            // info.
            dhc.DIPrevious = new DockInfo(dhcwrapper.dockInfoCurrent);
            if (!(dhcwrapper.bInMDIMode))
            {
                dhc.InvokePrevDockFloatTransition(true); //Assign current to previous state.
            }
            dhc.DIPrevious = new DockInfo(dhcwrapper.dockInfoPrevious);
            dhc.DockVisibility = dhcwrapper.bDockVisibility;
            dhc.FloatOnly = dhcwrapper.bFloatOnly;
            dhc.bInMDIMode = dhcwrapper.bInMDIMode;
            // The unique name comes from the saved state, so later name lookups find this
            // controller under its saved name.
            dhc.UniqueName = dhcwrapper.uniqueName;

            // A docked controller keeps no previous dock area or drag rectangle.
            if (!dhc.Floating)
            {
                (dhc.DIPrevious).rcDockArea = Rectangle.Empty;
                (dhc.HostControl as DockHost).DragRectangle = Rectangle.Empty;
            }
            if (dhc.DockVisibility)
            {
                // Only shown when it is not tabbed or has a DockTab. The floating form is shown
                // only when the manager's host window exists and is visible, so floating windows
                // do not appear before the main window.
                if (!(dhc.ParentController is DockTabController)  || dhc.DockTab != null )
                {
                    if (dhc.Floating && HostControl.IsHandleCreated && NativeMethods.IsWindowVisible(HostControl.Handle))
                    {
                        dhc.HostControl.Parent.Visible = true;
                    }
                    dhc.HostControl.Visible = true;
                }
            }

            #endregion

            #region AutoHide Comparison

            // Auto-hide is turned back on only when the saved state asks for it. The controller is
            // then hidden in the auto-hide tab control for its new docking style.
            if (dhcwrapper.bAutoHideMode && !dhc.AutoHideMode)
            {
                dhc.ToggleAutoHideMode();
                dcHostForm.GetAHTabControl(dhc.DINew.dStyle).HideController(dhc, false);
            }

            #endregion

            #region MDI Mode

            // MDI mode is re-entered only for a controller that is dock-visible and not
            // float-only.
            if (dhc.bInMDIMode && dhc.DockVisibility && !dhc.FloatOnly)
            {
                SetAsMDIChild(dhc.HostControl.Controls[0], true);
            }

            #endregion

            #region Control Size

            // Skipped in MDI mode or when no size was saved. For a tabbed controller the scale
            // reference is the tab group's parent.
            if (!dhc.bInMDIMode && dhcwrapper.ctrlSize != Size.Empty)
            {
                DockControllerBase layController = null;
                if (dhc.ParentController is DockTabController)
                {
                    layController = dhc.ParentController.ParentController;
                }
                else
                {
                    layController = dhc.ParentController;
                }
                Size ctrlSize = Size.Empty;
                // Without a saved layout size the saved control size is used as is. Otherwise it
                // is scaled by the ratio of current to saved layout. Example: 200 by 100 saved in
                // an 800 by 600 layout, now 1000 by 900, gives 250 by 150.
                if (dhcwrapper.layoutSize == Size.Empty)
                {
                    ctrlSize = dhcwrapper.ctrlSize;
                }
                else
                {
                    ctrlSize = new Size((int)(((float)dhcwrapper.ctrlSize.Width / dhcwrapper.layoutSize.Width) * layController.LayoutRect.Width),
                        (int)(((float)dhcwrapper.ctrlSize.Height / dhcwrapper.layoutSize.Height) * layController.LayoutRect.Height));
                }
                SetControlSize(dhc.HostControl.Controls[0], ctrlSize);
            }

            #endregion

            #region Refresh

            // Switched back on at the end of every call, whatever value it had before.
            dcHostForm.bOverlapSizing = true;            

            #endregion
        }

        #endregion
    }

}
