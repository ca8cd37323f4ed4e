/*
 * Switches a ribbon panel's ToolStripEx strips and their items between the normal layout and a
 * single-row simplified layout. Before a switch, the Save methods snapshot each strip, item and
 * nested panel item into property dictionaries keyed by name, held on the tab item, the strip and
 * the panel items. The Retrieve and Update methods later replay those snapshots by matching names.
 * In simplified mode, items flagged only for the overflow menu are cloned into holder strips in
 * ribbonPanel.OverflowItemCollection, which LoadOverFlowButton then empties into a dropdown
 * button. MoveToOverflowMenu parks items trimmed for width in ribbonPanel.minimizedItems, and
 * ResetOverflowItems puts them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds no state of its own; every method reads and writes the dictionaries, collections and
    /// display-mode flags of the ribbon, panel, tab item and strips passed to it.
    /// </summary>
    internal static class SimplifiedHelper
    {

        #region Internal Methods
        /// <summary>
        /// Styles a clone that will appear as a row of the overflow dropdown: it fills the row
        /// width, shows its image left of left-aligned text, and takes the source item's text and
        /// name. It then takes the source item out of layout when the source lacks the Simplified
        /// flag, since the clone now stands for it.
        /// </summary>
        internal static void SetOverflowItemProperties(ToolStripItem clonedItem, ToolStripItem toolStripItem, ToolStripEx clonedToolStripEx, ToolStripEx originalToolStripEx, Image itemImage, RibbonControlAdv ribbon, RibbonPanel ribbonPanel)
        {
            clonedItem.AutoSize = true;
            clonedItem.Dock = DockStyle.Fill;
            clonedItem.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            // Checked in order: an item hosting a control puts the padding (10 left, 20 right, 5
            // above and below) on the inner control. Otherwise combo, text box and progress bar
            // items get a right padding of 15, and every other item gets 20.
            if (clonedItem is ToolStripControlHost && (clonedItem as ToolStripControlHost).Control != null)
                (clonedItem as ToolStripControlHost).Control.Padding = new Padding(10, 5, 20, 5);
            else if (clonedItem is ToolStripComboBox || clonedItem is ToolStripComboBoxEx || clonedItem is ToolStripTextBox || clonedItem is ToolStripProgressBar)
                clonedItem.Padding = new Padding(10, 5, 15, 5);
            else
                clonedItem.Padding = new Padding(10, 5, 20, 5);

            // No margin, so consecutive overflow rows sit flush; the gaps come only from the
            // padding set above.
            clonedItem.Margin = Padding.Empty;
            clonedItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            clonedItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            clonedItem.TextAlign = ContentAlignment.MiddleLeft;
            clonedItem.ImageAlign = ContentAlignment.MiddleLeft;
            clonedItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            clonedItem.Text = toolStripItem.Text;
            clonedItem.Name = toolStripItem.Name;
            clonedItem.Visible = true;

            // A gallery arrives here as the dropdown button built by ConvertGalleryIntoDropDown.
            // When that button's first dropdown item is a gallery, its ItemSize and
            // ItemTextImageRelation are reset from the normal-mode snapshot saved under the source
            // item's name, so the overflow gallery uses the sizes recorded for the normal layout.
            if (clonedItem is ToolStripDropDownButton && toolStripItem is ToolStripGallery)
            {
                // Every ToolStripEx child of the panel is searched, and the inner test only
                // requires that the strip hold some gallery. The snapshot itself is chosen by
                // name, so repeated matches reapply the same values.
                for (int i = 0; i < ribbonPanel.Controls.Count; i++)
                {
                    Control c = ribbonPanel.Controls[i];
                    if (c is ToolStripEx)
                    {
                        foreach (object item in (c as ToolStripEx).Items)
                        {
                            if (item is ToolStripGallery && (clonedItem as ToolStripDropDownButton).DropDownItems.Count > 0 && (clonedItem as ToolStripDropDownButton).DropDownItems[0] is ToolStripGallery)
                            {
                                foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in (c as ToolStripEx).normalToolStripItemList)
                                {
                                    if (toolStripItem.Name.ToString() == itemsCollection.Key.ToString())
                                    {
                                        foreach (KeyValuePair<string, object> pair in itemsCollection.Value)
                                        {
                                            if (pair.Key.ToString() == "ItemSize")
                                                ((clonedItem as ToolStripDropDownButton).DropDownItems[0] as ToolStripGallery).ItemSize = (Size)pair.Value;
                                            else if (pair.Key.ToString() == "ItemTextImageRelation")
                                                ((clonedItem as ToolStripDropDownButton).DropDownItems[0] as ToolStripGallery).ItemTextImageRelation = (TextImageRelation)pair.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Multi-line captions are flattened to one line for the row, e.g. Paste, a line break,
            // then Special becomes "Paste Special". The step runs only when the text contains
            // Environment.NewLine, though the split pattern accepts CR LF, LF or CR alone.
            if (clonedItem.Text.Contains(Environment.NewLine))
                clonedItem.Text = string.Join(" ", Regex.Split(clonedItem.Text, @"(?:\r\n|\n|\r)"));

            // Setting Available to false also removes the source from layout. A null ribbon skips
            // this and leaves the source as it was.
            if (ribbon != null && !ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Simplified))
                toolStripItem.Available = false;
        }

        /// <summary>
        /// Save the properties of the items which as visible in normal layout mode.
        /// </summary>
        /// <param name="toolStripEx"></param>
        /// <param name="ribbonLayoutMode"></param>
        /// <param name="ribbonPanel"></param>
        internal static void SaveNormalModeItems(ToolStripEx toolStripEx, RibbonLayoutMode ribbonLayoutMode, RibbonPanel ribbonPanel)
        {
            // The tab-level map is keyed by strip name, and Dictionary.Add throws on an existing
            // key, so an older snapshot is removed first. Re-saving therefore overwrites, and two
            // strips with the same name share one entry, with the last one saved kept.
            if (ribbonPanel.TabItem.normalToolStripExList.ContainsKey(toolStripEx.Name))
                ribbonPanel.TabItem.normalToolStripExList.Remove(toolStripEx.Name);

            ribbonPanel.TabItem.normalToolStripExList.Add(toolStripEx.Name.ToString(), SaveToolStripExProperties(toolStripEx));

            // Each top-level item gets its own snapshot in the strip's normalToolStripItemList,
            // keyed by item name under the same replace-then-add rule. Panel items also record
            // their children, as a side effect of SaveToolStripPanelItemProperties, into lists on
            // themselves rather than into this strip's list.
            foreach (ToolStripItem item in toolStripEx.Items)
            {
                if (toolStripEx.normalToolStripItemList.ContainsKey(item.Name))
                    toolStripEx.normalToolStripItemList.Remove(item.Name);

                if (item is ToolStripPanelItem)
                    toolStripEx.normalToolStripItemList.Add(item.Name.ToString(), SaveToolStripPanelItemProperties(item as ToolStripPanelItem, ribbonLayoutMode));
                else
                    toolStripEx.normalToolStripItemList.Add(item.Name.ToString(), SaveToolStripItemProperties(item));
            }
        }

        /// <summary>
        /// Save the properties of the items which as visible in simplified layout mode.
        /// </summary>
        /// <param name="toolStripEx"></param>
        /// <param name="ribbonLayoutMode"></param>
        /// <param name="ribbonPanel"></param>
        internal static void SaveSimplifiedModeItems(ToolStripEx toolStripEx, RibbonLayoutMode ribbonLayoutMode, RibbonPanel ribbonPanel)
        {
            // Mirror of SaveNormalModeItems that writes to the simplified maps instead.
            // RetrieveSimplifiedItems reads an empty simplifiedToolStripExList on the tab as no
            // simplified snapshot yet and applies default styling in that case.
            if (ribbonPanel.TabItem.simplifiedToolStripExList.ContainsKey(toolStripEx.Name))
                ribbonPanel.TabItem.simplifiedToolStripExList.Remove(toolStripEx.Name);

            ribbonPanel.TabItem.simplifiedToolStripExList.Add(toolStripEx.Name.ToString(), SaveToolStripExProperties(toolStripEx));

            // Same per-item replace-then-add keyed by item name, here into
            // simplifiedToolStripItemList.
            foreach (ToolStripItem item in toolStripEx.Items)
            {
                if (toolStripEx.simplifiedToolStripItemList.ContainsKey(item.Name))
                    toolStripEx.simplifiedToolStripItemList.Remove(item.Name);

                if (item is ToolStripPanelItem)
                    toolStripEx.simplifiedToolStripItemList.Add(item.Name.ToString(), SaveToolStripPanelItemProperties(item as ToolStripPanelItem, ribbonLayoutMode));
                else
                    toolStripEx.simplifiedToolStripItemList.Add(item.Name.ToString(), SaveToolStripItemProperties(item));
            }
        }

        /// <summary>
        /// Save the given tool strip item properties to collection.
        /// </summary>
        /// <param name="toolStripItem"></param>
        /// <returns></returns>
        internal static IDictionary<string, object> SaveToolStripItemProperties(ToolStripItem toolStripItem)
        {
            // The keys written here are the exact strings UpdateToolStripItemProperties compares
            // against; renaming one on either side stops that property from being restored, with
            // no error. Size, Padding and the enums are value types, so the boxed copies do not
            // change when the item is later restyled.
            IDictionary<string, object> toolStripItemCollection = new Dictionary<string, object>();

            toolStripItemCollection["AutoSize"] = toolStripItem.AutoSize;
            toolStripItemCollection["Anchor"] = toolStripItem.Anchor;
            toolStripItemCollection["Available"] = toolStripItem.Available;
            toolStripItemCollection["DisplayStyle"] = toolStripItem.DisplayStyle;
            toolStripItemCollection["Margin"] = toolStripItem.Margin;
            toolStripItemCollection["Padding"] = toolStripItem.Padding;
            toolStripItemCollection["TextImageRelation"] = toolStripItem.TextImageRelation;
            toolStripItemCollection["TextAlign"] = toolStripItem.TextAlign;
            toolStripItemCollection["ImageAlign"] = toolStripItem.ImageAlign;
            toolStripItemCollection["ImageScaling"] = toolStripItem.ImageScaling;
            toolStripItemCollection["Size"] = toolStripItem.Size;
            toolStripItemCollection["Visible"] = toolStripItem.Visible;
            // Text is left out for combo boxes, and the restore side skips Text for them too, so a
            // combo keeps whatever text it has when layouts switch.
            if (!(toolStripItem is ToolStripComboBoxEx) && !(toolStripItem is ToolStripComboBox))
                toolStripItemCollection["Text"] = toolStripItem.Text;

            // Gallery-only keys. SetToolStripItemProperties changes a gallery's ItemSize height
            // and ItemTextImageRelation for the simplified row, and these entries are what bring
            // them back.
            ToolStripGallery gallery = toolStripItem as ToolStripGallery;
            if (gallery != null)
            {
                toolStripItemCollection["ItemSize"] = gallery.ItemSize;
                toolStripItemCollection["ItemTextImageRelation"] = gallery.ItemTextImageRelation;
            }

            return toolStripItemCollection;
        }

        /// <summary>
        /// Save the toolstrippanel item properties 
        /// </summary>
        /// <param name="toolStripPanelItem"></param>
        /// <param name="ribbonLayoutMode"></param>
        /// <returns></returns>
        internal static IDictionary<string, object> SaveToolStripPanelItemProperties(ToolStripPanelItem toolStripPanelItem, RibbonLayoutMode ribbonLayoutMode)
        {
            // Returns a snapshot of the panel item's own layout properties, which the caller
            // stores. As a side effect each child is snapshotted too, into dictionaries kept on
            // the panel items themselves, so the nested structure is saved without the caller
            // handling it.
            IDictionary<string, object> toolStripPanelItemCollection = new Dictionary<string, object>();

            toolStripPanelItemCollection["AutoSize"] = toolStripPanelItem.AutoSize;
            toolStripPanelItemCollection["Available"] = toolStripPanelItem.Available;
            toolStripPanelItemCollection["LayoutStyle"] = toolStripPanelItem.LayoutStyle;
            toolStripPanelItemCollection["UseStandardLayout"] = toolStripPanelItem.UseStandardLayout;
            toolStripPanelItemCollection["RowCount"] = toolStripPanelItem.RowCount;
            toolStripPanelItemCollection["Padding"] = toolStripPanelItem.Padding;
            toolStripPanelItemCollection["Margin"] = toolStripPanelItem.Margin;
            toolStripPanelItemCollection["Size"] = toolStripPanelItem.Size;
            toolStripPanelItemCollection["Visible"] = toolStripPanelItem.Visible;

            foreach (ToolStripItem item in toolStripPanelItem.Items)
            {
                // The target list is chosen from ribbonLayoutMode: Simplified writes to the normal
                // lists and any other value to the simplified lists.
                // UpdateToolStripPanelItemProperties reads the normal lists while
                // ribbon.LayoutMode is Normal and the simplified lists while it is Simplified.
                if (ribbonLayoutMode == RibbonLayoutMode.Simplified)
                {
                    // A nested panel item is stored in its own list under its own name, and the
                    // recursive call snapshots its children in turn; the dictionary it returns is
                    // not kept on the parent.
                    if (item is ToolStripPanelItem)
                    {
                        if ((item as ToolStripPanelItem).normalToolStripPanelList.ContainsKey(item.Name))
                            (item as ToolStripPanelItem).normalToolStripPanelList.Remove(item.Name);

                        (item as ToolStripPanelItem).normalToolStripPanelList.Add(item.Name.ToString(), SaveToolStripPanelItemProperties(item as ToolStripPanelItem, ribbonLayoutMode));
                    }
                    else
                    {
                        // Leaf children go into the parent panel item's list, keyed by the child's
                        // name, replacing any earlier entry.
                        if (toolStripPanelItem.normalToolStripPanelItemList.ContainsKey(item.Name))
                            toolStripPanelItem.normalToolStripPanelItemList.Remove(item.Name);

                        toolStripPanelItem.normalToolStripPanelItemList.Add(item.Name.ToString(), SaveToolStripItemProperties(item));
                    }
                }
                else if (item is ToolStripPanelItem)
                {
                    if ((item as ToolStripPanelItem).simplifiedToolStripPanelList.ContainsKey(item.Name))
                        (item as ToolStripPanelItem).simplifiedToolStripPanelList.Remove(item.Name);

                    (item as ToolStripPanelItem).simplifiedToolStripPanelList.Add(item.Name.ToString(), SaveToolStripPanelItemProperties(item as ToolStripPanelItem, ribbonLayoutMode));
                }
                else
                {
                    if (toolStripPanelItem.simplifiedToolStripPanelItemList.ContainsKey(item.Name))
                        toolStripPanelItem.simplifiedToolStripPanelItemList.Remove(item.Name);

                    toolStripPanelItem.simplifiedToolStripPanelItemList.Add(item.Name.ToString(), SaveToolStripItemProperties(item));
                }
            }

            return toolStripPanelItemCollection;
        }

        /// <summary>
        /// Retrieve the items saved in normal layout mode collection
        /// </summary>
        /// <param name="ribbon"></param>
        /// <param name="toolStripEx"></param>
        /// <param name="ribbonPanel"></param>
        internal static void RetrieveNormalItems(RibbonControlAdv ribbon, ToolStripEx toolStripEx, RibbonPanel ribbonPanel)
        {
            // Restores the strip only when the tab holds a snapshot whose key equals the strip's
            // name; otherwise nothing changes. Items are then matched by name against the strip's
            // normalToolStripItemList, and items without an entry keep their current properties.
            foreach (KeyValuePair<string, IDictionary<string, object>> toolStripExCollection in ribbonPanel.TabItem.normalToolStripExList)
            {
                if (toolStripEx.Name.ToString() == toolStripExCollection.Key.ToString())
                {
                    UpdateToolStripExProperties(toolStripExCollection, toolStripEx, ribbon, ribbonPanel);

                    foreach (ToolStripItem item in toolStripEx.Items)
                    {
                        foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in toolStripEx.normalToolStripItemList)
                        {
                            if (item.Name.ToString() == itemsCollection.Key.ToString())
                            {
                                // Panel items restore their own properties and then, recursively,
                                // their children from the lists filled by
                                // SaveToolStripPanelItemProperties.
                                if (item is ToolStripPanelItem)
                                    UpdateToolStripPanelItemProperties(itemsCollection, item as ToolStripPanelItem, toolStripEx, ribbon, ribbonPanel);
                                else
                                    UpdateToolStripItemProperties(itemsCollection, item, ribbon, ribbonPanel);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve the items saved in simplified layout mode collection.
        /// </summary>
        /// <param name="ribbon"></param>
        /// <param name="toolStripEx"></param>
        /// <param name="ribbonPanel"></param>
        internal static void RetrieveSimplifiedItems(RibbonControlAdv ribbon, ToolStripEx toolStripEx, RibbonPanel ribbonPanel)
        {
            // A collapsed strip is switched to Expanded before its items are restyled for the row.
            if (toolStripEx.State == ToolStripEx.ToolStripExState.Collapsed)
                toolStripEx.State = ToolStripEx.ToolStripExState.Expanded;

            // The strip's own flags give three outcomes. With Simplified it stays in the row and
            // is styled or restored in place. With OverflowMenu but not Simplified, its items are
            // cloned into a new overflow holder and it is hidden. With Normal but neither of the
            // others it is hidden. A strip with none of these flags is left unchanged.
            if (ribbon.GetDisplayMode(toolStripEx).HasFlag(RibbonItemDisplayMode.Simplified))
            {
                // The panel's overflow-button strip is excluded, because LoadOverFlowButton sets
                // its visibility from whether the dropdown has entries.
                if (toolStripEx.Name != "SimplifiedOverFlowToolStripEx")
                    toolStripEx.Visible = true;

                // An empty tab-level map means no simplified snapshot exists yet, so default
                // simplified styling is applied. The test is per tab: once any strip of the tab
                // has been saved, a strip without its own entry gets neither the defaults nor a
                // restore.
                if (ribbonPanel.TabItem.simplifiedToolStripExList.Count == 0)
                {
                    SetToolStripProperties(toolStripEx, null);

                    foreach (ToolStripItem item in toolStripEx.Items)
                    {
                        if (item != null)
                        {
                            if (item is ToolStripPanelItem)
                                SetToolStripPanelItemProperties(item as ToolStripPanelItem, toolStripEx, ribbon, ribbonPanel);
                            else
                                CloneToolStripItem(item, null, ribbon, toolStripEx, ribbonPanel);
                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, IDictionary<string, object>> toolStripExCollection in ribbonPanel.TabItem.simplifiedToolStripExList)
                    {
                        if (toolStripEx.Name.ToString() == toolStripExCollection.Key.ToString())
                        {
                            UpdateToolStripExProperties(toolStripExCollection, toolStripEx, ribbon, ribbonPanel);

                            foreach (ToolStripItem item in toolStripEx.Items)
                            {
                                foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in toolStripEx.simplifiedToolStripItemList)
                                {
                                    if (item.Name.ToString() == itemsCollection.Key.ToString())
                                    {
                                        if (item is ToolStripPanelItem)
                                        {
                                            UpdateToolStripPanelItemProperties(itemsCollection, item as ToolStripPanelItem, toolStripEx, ribbon, ribbonPanel);
                                        }
                                        else
                                        {
                                            // The item's saved simplified properties are replayed
                                            // first. CloneToolStripItem still runs afterwards so
                                            // that overflow-only items are cloned into the
                                            // overflow collection.
                                            UpdateToolStripItemProperties(itemsCollection, item, ribbon, ribbonPanel);
                                            CloneToolStripItem(item, null, ribbon, toolStripEx, ribbonPanel);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Visibility is judged from the display-mode flags, not from Visible. A strip
                // whose top-level items are all flagged for other layouts is hidden even though it
                // was shown above.
                if (!IsVisibleItemsPresent(toolStripEx, ribbon))
                    toolStripEx.Visible = false;
            }
            else if (!ribbon.GetDisplayMode(toolStripEx).HasFlag(RibbonItemDisplayMode.Simplified) && ribbon.GetDisplayMode(toolStripEx).HasFlag(RibbonItemDisplayMode.OverflowMenu))
            {
                // A fresh holder copies the strip's text, name, renderer and visibility and takes
                // the strip's display mode. The holder then lacks Simplified but has OverflowMenu,
                // so CloneToolStripItem clones every item into it, including items not flagged for
                // the overflow menu themselves. Because the original strip is not Simplified, the
                // clones are appended to this holder rather than to a shared one.
                ToolStripEx clonedToolStripEx = new ToolStripEx();

                SetToolStripProperties(clonedToolStripEx, toolStripEx);
                ribbon.SetDisplayMode(clonedToolStripEx, ribbon.GetDisplayMode(toolStripEx));

                foreach (ToolStripItem item in toolStripEx.Items)
                {
                    // Nested panel items are flattened: RetrieveSimplifiedPanelItems clones their
                    // leaves straight into the holder.
                    if (item is ToolStripPanelItem)
                        RetrieveSimplifiedPanelItems(item as ToolStripPanelItem, clonedToolStripEx, ribbon, toolStripEx, ribbonPanel);
                    else
                        CloneToolStripItem(item, clonedToolStripEx, ribbon, toolStripEx, ribbonPanel);
                }

                // Only a holder that received at least one item is queued. Separators are never
                // added, so a strip holding only separators contributes nothing.
                if (clonedToolStripEx.Items.Count > 0)
                    ribbonPanel.OverflowItemCollection.Add(clonedToolStripEx);

                toolStripEx.Visible = false;
            }
            else if (ribbon.GetDisplayMode(toolStripEx).HasFlag(RibbonItemDisplayMode.Normal))
                toolStripEx.Visible = false;

        }

        /// <summary>
        /// Method that shows overflow arrow at the right of panel and attaches clones of toolstripitems which has simplifieditem as true.
        /// </summary>
        /// <param name="ribbonPanel"></param>
        internal static void LoadOverFlowButton(RibbonPanel ribbonPanel)
        {
            // The overflow strip and its button are built once per panel and reused on later
            // calls. The StateChanging handler cancels every state change, so this strip keeps its
            // state. Its fixed name is what other methods use to recognise it among the panel's
            // children.
            if (ribbonPanel.OverFlowToolStripEx == null)
            {
                ribbonPanel.OverFlowToolStripEx = new ToolStripEx();
                ribbonPanel.OverFlowToolStripEx.AutoSize = true;
                ribbonPanel.OverFlowToolStripEx.StateChanging += new System.ComponentModel.CancelEventHandler(OverFlowToolStripEx_StateChanging);
                ribbonPanel.OverFlowToolStripEx.GripStyle = ToolStripGripStyle.Hidden;
                ribbonPanel.OverFlowToolStripEx.ShowCaptionInternal = false;
                ribbonPanel.OverFlowToolStripEx.Visible = false;
                ribbonPanel.OverFlowToolStripEx.Name = "SimplifiedOverFlowToolStripEx";

                ribbonPanel.OverFlowDropDownButton = new ToolStripDropDownButton();
                ribbonPanel.OverFlowDropDownButton.AutoSize = true;
                ribbonPanel.OverFlowDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                ribbonPanel.OverFlowDropDownButton.Margin = Padding.Empty;
                // Horizontal padding of 10 logical units on each side, scaled for the current DPI.
                ribbonPanel.OverFlowDropDownButton.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(10), 0, (int)DpiAware.LogicalToDeviceUnits(10), 0);

                // The button image is an embedded resource of the executing assembly, looked up
                // through DpiAware by resource prefix and file name.
                System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                ribbonPanel.OverFlowDropDownButton.Image = DpiAware.GetImage(currentAssembly, "Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.", "OverFlowImage.png");

                ribbonPanel.OverFlowDropDownButton.ShowDropDownArrow = false;
                ribbonPanel.OverFlowDropDownButton.Name = "SimplifiedLayoutOverflowDropDownButton";
                ribbonPanel.OverFlowToolStripEx.Items.AddRange(new ToolStripItem[] { ribbonPanel.OverFlowDropDownButton });
            }

            // Added on every call, then placed at the last child index of the panel.
            ribbonPanel.Controls.Add(ribbonPanel.OverFlowToolStripEx);

            ribbonPanel.Controls.SetChildIndex(ribbonPanel.OverFlowToolStripEx, ribbonPanel.Controls.Count - 1);

            // Caps the strip's width at the button's width plus 15 logical units, and its height
            // at the panel's height. For example, if 15 scales to 15 and the button is 36 wide,
            // the strip can be at most 51 wide.
            ribbonPanel.OverFlowToolStripEx.MaximumSize = new Size((int)(DpiAware.LogicalToDeviceUnits(15) + ribbonPanel.OverFlowDropDownButton.Bounds.Width), ribbonPanel.Height);

            // A new dropdown is created on each call and replaces the button's previous one, so
            // DropDownItems below refers to this new dropdown. It shares the overflow strip's
            // renderer.
            SimplifiedOverflowDropDown simplifiedOverFlowDropDown = new SimplifiedOverflowDropDown();
            Image overFlowImage = null;

            if (simplifiedOverFlowDropDown != null)
            {
                simplifiedOverFlowDropDown.Padding = new Padding(0);
                simplifiedOverFlowDropDown.Renderer = ribbonPanel.OverFlowToolStripEx.Renderer;
                ribbonPanel.OverFlowDropDownButton.DropDown = simplifiedOverFlowDropDown;
            }

            // Each holder with items contributes a header label, showing its Text or its Name when
            // Text is empty, followed by all of its items.
            for (int i = 0; i < ribbonPanel.OverflowItemCollection.Count; i++)
            {
                ToolStripEx simplifiedToolStripEx = ribbonPanel.OverflowItemCollection[i];
                if (simplifiedToolStripEx != null && simplifiedToolStripEx.Items.Count > 0)
                {
                    SimplifiedOverflowHeaderLabel overFlowHeader = new SimplifiedOverflowHeaderLabel(simplifiedToolStripEx.Text);
                    if (string.IsNullOrEmpty(overFlowHeader.Text))
                        overFlowHeader.Text = simplifiedToolStripEx.Name;
                    overFlowHeader.Font = new Font(new FontFamily("Segoe UI"), 8.0f, FontStyle.Bold);
                    overFlowHeader.Padding = new Padding(5, 5, 0, 5);
                    ribbonPanel.OverFlowDropDownButton.DropDownItems.Add(overFlowHeader);

                    // Moves items one at a time from the front. Adding a ToolStripItem to another
                    // collection takes it out of the collection it was in, so Items shrinks by one
                    // each pass and the loop ends when the holder is empty. The Count check above
                    // keeps the first pass from indexing an empty collection.
                    do
                    {
                        // The row image comes from the holder's medium image map, or else its
                        // small one, and is recorded once per item in the dropdown's ItemImage
                        // map. An item found in neither map gets no entry.
                        if (!simplifiedOverFlowDropDown.ItemImage.ContainsKey(simplifiedToolStripEx.Items[0]))
                        {
                            if (simplifiedToolStripEx.MediumItemImage != null && simplifiedToolStripEx.MediumItemImage.TryGetValue(simplifiedToolStripEx.Items[0], out overFlowImage))
                            {
                                simplifiedOverFlowDropDown.ItemImage.Add(simplifiedToolStripEx.Items[0], overFlowImage);
                            }
                            else if (simplifiedToolStripEx.SmallItemImage != null && simplifiedToolStripEx.SmallItemImage.TryGetValue(simplifiedToolStripEx.Items[0], out overFlowImage))
                            {
                                simplifiedOverFlowDropDown.ItemImage.Add(simplifiedToolStripEx.Items[0], overFlowImage);
                            }
                        }
                        simplifiedToolStripEx.Items[0].Visible = true;
                        ribbonPanel.OverFlowDropDownButton.DropDownItems.Add(simplifiedToolStripEx.Items[0]);
                    }
                    while (simplifiedToolStripEx.Items.Count > 0);

                }
            }

            // The overflow strip is shown only when the new dropdown received entries, and hidden
            // otherwise.
            ribbonPanel.OverFlowToolStripEx.Visible = ribbonPanel.OverFlowDropDownButton.DropDownItems.Count > 0 ? true : false;
        }

        /// <summary>
        /// Update the tool strip visibility while switching to normal layout mode
        /// </summary>
        /// <param name="toolStripTabItem"></param>
        /// <param name="ribbon"></param>
        internal static void UpdateNormalLayoutMode(ToolStripTabItem toolStripTabItem, RibbonControlAdv ribbon)
        {
            // Applies visibility for the current layout to the tab item, then to every ToolStripEx
            // in its panel and to every item in those strips, descending into panel items. A null
            // tab item does nothing.
            if (toolStripTabItem != null)
            {
                SetItemsVisibiity(toolStripTabItem, ribbon);

                for (int i = 0; i < toolStripTabItem.Panel.Controls.Count; i++)
                {
                    ToolStripEx toolStripEx = toolStripTabItem.Panel.Controls[i] as ToolStripEx;
                    if (toolStripEx != null)
                    {
                        SetItemsVisibiity(toolStripEx, ribbon);

                        foreach (ToolStripItem toolStripItem in toolStripEx.Items)
                        {
                            if (toolStripItem is ToolStripPanelItem)
                                UpdateNormalModePanelItems(toolStripItem as ToolStripPanelItem, ribbon);
                            else
                                SetItemsVisibiity(toolStripItem, ribbon);
                        }

                        // A strip is hidden when none of its top-level items carries the current
                        // layout's flag. An empty strip keeps the visibility SetItemsVisibiity
                        // gave it.
                        if (!IsVisibleItemsPresent(toolStripEx, ribbon) && toolStripEx.Items.Count > 0)
                            toolStripEx.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets item visibility based on item display mode.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="ribbon"></param>
        internal static void SetItemsVisibiity(Component component, RibbonControlAdv ribbon)
        {
            // Visibility follows the flags alone: visible unless the ribbon is in Normal layout
            // without the Normal flag, or in Simplified layout without the Simplified flag. For
            // example, in Normal layout a component flagged Simplified and OverflowMenu is hidden.
            // A component that is neither an item nor a control is left alone.
            ToolStripItem toolStripItem = component as ToolStripItem;
            Control control = component as Control;
            bool visible = true;

            if ((ribbon.LayoutMode == RibbonLayoutMode.Normal && !ribbon.GetDisplayMode(component).HasFlag(RibbonItemDisplayMode.Normal))
                || (ribbon.LayoutMode == RibbonLayoutMode.Simplified && !ribbon.GetDisplayMode(component).HasFlag(RibbonItemDisplayMode.Simplified)))
            {
                visible = false;
            }

            if (toolStripItem != null)
                toolStripItem.Visible = visible;
            else if (control != null)
                control.Visible = visible;
        }

        /// <summary>
        /// Method that resets overflow items
        /// </summary>
        /// <param name="ribbonPanel"></param>
        internal static void ResetOverflowItems(RibbonPanel ribbonPanel)
        {
            // Puts every item parked by MoveToOverflowMenu back into the strip or panel item named
            // by its saved label, then empties minimizedItems. A null panel or an empty map does
            // nothing.
            if (ribbonPanel != null && ribbonPanel.minimizedItems != null && ribbonPanel.minimizedItems.Count > 0)
            {
                ToolStripItem removeItem = null;
                string toolTripName = string.Empty;
                Dictionary<ToolStripItem, string> temporaryList = new Dictionary<ToolStripItem, string>();
                // Drains minimizedItems into temporaryList. Each pass enumerates the whole map,
                // keeps the last pair it yields, and removes that pair only after the enumeration
                // has finished, so the dictionary is never changed while being enumerated. After
                // Count passes the map is empty and temporaryList holds every pair.
                for (int length = ribbonPanel.minimizedItems.Count, i = 0; i < length; i++)
                {
                    foreach (KeyValuePair<ToolStripItem, string> item in ribbonPanel.minimizedItems)
                    {
                        removeItem = item.Key;
                        toolTripName = item.Value;
                    }
                    temporaryList.Add(removeItem, toolTripName);
                    if (removeItem != null && ribbonPanel.minimizedItems.ContainsKey(removeItem))
                        ribbonPanel.minimizedItems.Remove(removeItem);
                }

                // Each saved pair is offered to every ToolStripEx child of the panel. A strip
                // matches when its Text equals the label, or its Name does while Text is empty. It
                // also matches when it contains a panel item that GetPanelItem finds for the
                // label, such as the "Text + Name" form MoveToOverflowMenu writes for nested
                // items.
                for (int i = 0; i < ribbonPanel.Controls.Count; i++)
                {
                    ToolStripEx toolStripEx = ribbonPanel.Controls[i] as ToolStripEx;

                    foreach (KeyValuePair<ToolStripItem, string> item in temporaryList)
                    {
                        removeItem = item.Key;
                        toolTripName = item.Value;

                        if (toolStripEx != null)
                        {
                            ToolStripPanelItem toolStripPanelItem = GetPanelItem(toolTripName, toolStripEx);

                            if (toolStripEx.Text.Equals(toolTripName) || ((string.IsNullOrEmpty(toolStripEx.Text) && toolStripEx.Name.Equals(toolTripName)) || toolStripPanelItem != null))
                            {
                                // Items are restored only once the panel has an overflow button,
                                // and are appended at the end of their container. A ToolStripItem
                                // has one owner, so if more than one strip matches, each Add moves
                                // the item and it ends in the last match.
                                if (removeItem != null && ribbonPanel.OverFlowDropDownButton != null)
                                {
                                    if (toolStripPanelItem == null)
                                    {
                                        toolStripEx.Items.Add(removeItem);
                                    }
                                    else
                                        toolStripPanelItem.Items.Add(removeItem);
                                }
                            }
                        }
                    }
                }
                ribbonPanel.minimizedItems.Clear();
            }
        }

        /// <summary>
        /// Gets the item to minimize in layout container.
        /// </summary>
        /// <param name="toolStripPanelItem"></param>
        /// <param name="parentPanelItem"></param>
        /// <returns></returns>
        internal static ToolStripItem GetItemToMinimize(ToolStripPanelItem toolStripPanelItem, ToolStripPanelItem parentPanelItem)
        {
            // Picks the next item to trim; the loop examines only the panel item's last entry. A
            // leaf is returned as it is. A nested panel item is searched the same way, and if that
            // yields nothing because it is empty, the nested panel item itself is returned. For
            // example, items A, B and a panel holding C and D give D; with that panel empty they
            // give the panel.
            ToolStripItem item = null;
            for (int j = toolStripPanelItem.Items.Count - 1; j >= 0; j--)
            {
                if (toolStripPanelItem.Items[j] is ToolStripPanelItem)
                {
                    item = GetItemToMinimize(toolStripPanelItem.Items[j] as ToolStripPanelItem, parentPanelItem);
                    if (item != null)
                    {
                        break;
                    }
                    else
                    {
                        item = toolStripPanelItem.Items[j] as ToolStripPanelItem;

                        break;
                    }
                }
                else
                {
                    if (toolStripPanelItem.Items[j] != null)
                    {
                        item = toolStripPanelItem.Items[j];
                        parentPanelItem = toolStripPanelItem;
                        break;
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// Sets the properties for the items which has to be added in overflow collection.
        /// </summary>
        /// <param name="clonedItem"></param>
        /// <param name="toolStripItem"></param>
        /// <param name="clonedToolStripEx"></param>
        /// <param name="originalToolStripEx"></param>
        /// <param name="itemImage"></param>
        /// <returns></returns>
        internal static ToolStripItem ConvertGalleryIntoDropDown(ToolStripItem clonedItem, ToolStripItem toolStripItem, ToolStripEx clonedToolStripEx, ToolStripEx originalToolStripEx, Image itemImage)
        {
            // A gallery clone is replaced by a dropdown button that opens the cloned gallery's
            // dropdown; any other item is returned unchanged.
            if (toolStripItem is ToolStripGallery)
            {
                ToolStripDropDownButton item = new ToolStripDropDownButton();

                // The button starts with a blank bitmap loaded from a resource of the assembly
                // that defines ToolStripButton. The gallery's own Image replaces it only in the
                // last case below.
                if (item.Image == null)
                    item.Image = new Bitmap(typeof(ToolStripButton), "blank.bmp");
                item.DropDown = (clonedItem as ToolStripGallery).m_dropDown;
                // Uses the source owner's renderer, so the source gallery must have an owner at
                // this point.
                item.DropDown.Renderer = toolStripItem.Owner.Renderer;
                // Tag keeps a reference to the source gallery.
                item.Tag = toolStripItem;

                // With both strips given, the source's medium image, or else its small image, is
                // recorded in the holder's maps. Only when neither map has one does the button
                // take the gallery's own Image.
                if (clonedToolStripEx != null && originalToolStripEx != null)
                {
                    if (!clonedToolStripEx.MediumItemImage.ContainsKey(clonedItem) && originalToolStripEx.MediumItemImage != null && originalToolStripEx.MediumItemImage.TryGetValue(toolStripItem, out itemImage))
                    {
                        clonedToolStripEx.MediumItemImage.Add(clonedItem, itemImage);
                    }
                    else if (!clonedToolStripEx.SmallItemImage.ContainsKey(clonedItem) && originalToolStripEx.SmallItemImage != null && originalToolStripEx.SmallItemImage.TryGetValue(toolStripItem, out itemImage))
                    {
                        clonedToolStripEx.SmallItemImage.Add(clonedItem, itemImage);
                    }
                    else if (toolStripItem.Image != null)
                        item.Image = toolStripItem.Image;
                }
                item.Enabled = toolStripItem.Enabled;
                clonedItem = item;
            }
            return clonedItem;
        }

        /// <summary>
        /// Set item display mode based on layout mode.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="ribbon"></param>
        internal static void SetItemDisplayMode(Component component, RibbonControlAdv ribbon)
        {
            // Replaces whatever flags the component had with the single flag of the current
            // layout; e.g. Simplified and OverflowMenu become just Simplified in the Simplified
            // layout. A null component is ignored.
            if (component != null)
            {
                if (ribbon.LayoutMode == RibbonLayoutMode.Normal)
                    ribbon.SetDisplayMode(component, RibbonItemDisplayMode.Normal);
                else
                    ribbon.SetDisplayMode(component, RibbonItemDisplayMode.Simplified);
            }
        }

        /// <summary>
        /// Update QAT while switching between the layout modes
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="toolStrip"></param>
        /// <param name="clonedToolStripEx"></param>
        /// <param name="node"></param>
        /// <param name="itemIndex"></param>
        /// <param name="ribbon"></param>
        internal static void UpdateQATToolStripDisplayMode(ToolStripTabItem tab, ToolStripEx toolStrip, ref ToolStripEx clonedToolStripEx, TreeNodeAdv node, int itemIndex, RibbonControlAdv ribbon)
        {
            
            // In the Simplified layout, if the overflow-button strip is second to last, toolStrip
            // is moved into that slot, which pushes the overflow strip to the end: children A,
            // overflow, Q become A, Q, overflow.
            if (ribbon.LayoutMode == RibbonLayoutMode.Simplified)
            {
                if (tab.Panel.Controls.Count > 1)
                {
                    ToolStripEx toolstrip = tab.Panel.Controls[tab.Panel.Controls.Count - 2] as ToolStripEx;
                    if (toolstrip != null && toolstrip.Name == "SimplifiedOverFlowToolStripEx")
                    {
                        tab.Panel.Controls.SetChildIndex(toolStrip, tab.Panel.Controls.Count - 2);
                    }
                }
            }

            // The new strip is handed back through the ref parameter, replacing whatever strip the
            // caller passed in.
            clonedToolStripEx = new ToolStripEx();

            SetItemDisplayMode(clonedToolStripEx, ribbon);
            SetItemDisplayMode(toolStrip, ribbon);


            if (ribbon.LayoutMode == RibbonLayoutMode.Simplified)
            {
                // Passing toolStrip as both arguments applies only the fixed simplified styling to
                // it, since the copied properties are its own. The clone copies text, name,
                // renderer and the rest from toolStrip.
                SetToolStripProperties(toolStrip, toolStrip);
                SetToolStripProperties(clonedToolStripEx, toolStrip);
            }

            clonedToolStripEx.IsDefault = false;
            // The clone is named after the tree node at itemIndex and marked non-default; an
            // itemIndex outside node.Nodes throws.
            clonedToolStripEx.Name = node.Nodes[itemIndex].Text;
        }

        ///Update the given toolstrip items display mode
        internal static void UpdateQATToolStripItemDisplayMode(ToolStripTabItem tab, ToolStripEx clonedToolStripEx, ToolStripItem toolStripItem, ToolStripItem initialItem, RibbonControlAdv ribbon)
        {
            // With a target strip, a copy of initialItem is made by GetReflectItems, styled for
            // the row in the Simplified layout, flagged for the current layout and appended.
            // Without one, toolStripItem itself is reflagged and, in the Simplified layout,
            // restyled from initialItem.
            if (clonedToolStripEx != null)
            {
                ToolStripItem clonedToolStripItem = null;
                if (ribbon.LayoutMode == RibbonLayoutMode.Normal)
                {
                    clonedToolStripItem = RibbonControlAdv.GetReflectItems(initialItem, true);
                }
                else
                {
                    clonedToolStripItem = RibbonControlAdv.GetReflectItems(initialItem, false);
                    SetToolStripItemProperties(clonedToolStripItem, ribbon, initialItem);
                }

                SetItemDisplayMode(clonedToolStripItem, ribbon);

                clonedToolStripEx.Items.Add(clonedToolStripItem);
            }
            else
            {
                // Flagging comes before styling here, so the availability check at the end of
                // SetToolStripItemProperties sees the Simplified flag and leaves the item
                // available.
                SetItemDisplayMode(toolStripItem, ribbon);
                if (ribbon.LayoutMode == RibbonLayoutMode.Simplified)
                {
                    SetToolStripItemProperties(toolStripItem, ribbon, initialItem);
                }
            }
        }

        ///Add the given toolstrip item into given toolstrip
        internal static void AddItemToClonedToolStrip(ToolStripTabItem tabItem, ToolStripEx clonedToolStripEx, ToolStripItem toolStripItem, RibbonControlAdv ribbon)
        {
            // Same copy, style, flag and append sequence as the cloned-strip branch of
            // UpdateQATToolStripItemDisplayMode, for an item being added. A null strip does
            // nothing.
            if (clonedToolStripEx != null)
            {
                ToolStripItem clonedToolStripItem = null;

                if (ribbon.LayoutMode == RibbonLayoutMode.Normal)
                {
                    clonedToolStripItem = RibbonControlAdv.GetReflectItems(toolStripItem, true);
                }
                else
                {
                    clonedToolStripItem = RibbonControlAdv.GetReflectItems(toolStripItem, false);
                    SetToolStripItemProperties(clonedToolStripItem, ribbon, toolStripItem);
                }

                SetItemDisplayMode(clonedToolStripItem, ribbon);
                clonedToolStripEx.Items.Add(clonedToolStripItem);
            }
        }

        /// <summary>
        /// Add the given toolstrip item to the existing toolstrip.
        /// </summary>
        /// <param name="tabItem"></param>
        /// <param name="toolStripEx"></param>
        /// <param name="clonedToolStripEx"></param>
        /// <param name="qatItem"></param>
        /// <param name="toolStripItem"></param>
        /// <param name="ribbon"></param>
        internal static void AddItemToExistingToolStrip(ToolStripTabItem tabItem, ToolStripEx toolStripEx, ToolStripEx clonedToolStripEx, ToolStripItem qatItem, ToolStripItem toolStripItem, RibbonControlAdv ribbon)
        {
            // When the cloned strip is the target strip itself, qatItem is reflagged and restyled
            // in place from toolStripItem. Otherwise a copy of toolStripItem goes into the cloned
            // strip while qatItem is only reflagged. A null cloned strip does nothing.
            if (clonedToolStripEx != null)
            {
                ToolStripItem clonedToolStripItem = null;
                if (clonedToolStripEx == toolStripEx)
                {
                    SetItemDisplayMode(qatItem, ribbon);
                    if (ribbon.LayoutMode == RibbonLayoutMode.Simplified)
                        SetToolStripItemProperties(qatItem, ribbon, toolStripItem);
                }
                else
                {
                    if (ribbon.LayoutMode == RibbonLayoutMode.Normal)
                    {
                        clonedToolStripItem = RibbonControlAdv.GetReflectItems(toolStripItem, true);
                    }
                    else
                    {
                        clonedToolStripItem = RibbonControlAdv.GetReflectItems(toolStripItem, false);
                        SetToolStripItemProperties(clonedToolStripItem, ribbon, toolStripItem);
                    }

                    SetItemDisplayMode(qatItem, ribbon);
                    clonedToolStripEx.Items.Add(clonedToolStripItem);
                }
            }
        }

        /// <summary>
        /// Returns the parent panelitem in which the given toolstripitem resides.
        /// </summary>
        /// <param name="toolStripItem"></param>
        /// <param name="component"></param>
        /// <returns></returns>
        internal static ToolStripPanelItem GetParentItem(ToolStripItem toolStripItem, Component component)
        {
            // Depth-first search for the panel item that directly holds toolStripItem. If
            // component is a ToolStripEx holding the item at top level, the search continues into
            // its panel items and returns null, since an item has one owner. So a panel item is
            // returned only for nested items.
            ToolStripPanelItem panelItem = null;
            ToolStripItemCollection items = null;

            if (component is ToolStripEx)
                items = (component as ToolStripEx).Items;
            else if (component is ToolStripPanelItem)
                items = (component as ToolStripPanelItem).Items;

            if (items != null)
            {
                if (items.Contains(toolStripItem) && component is ToolStripPanelItem)
                {
                    panelItem = (component as ToolStripPanelItem);
                }
                else
                {
                    foreach (ToolStripItem item in items)
                    {
                        if (item is ToolStripPanelItem)
                        {
                            panelItem = GetParentItem(toolStripItem, item);
                            if (panelItem != null)
                                break;
                        }
                    }
                }
            }
            return panelItem;
        }

        /// <summary>
        /// Return the panelitem with the given text.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="component"></param>
        /// <returns></returns>
        internal static ToolStripPanelItem GetPanelItem(string text, Component component)
        {
            // Depth-first search in which the first match wins. A panel item matches when its Text
            // + " + " + Name equals text, or its Text does, or its Name does while its Text is
            // empty. For example, a panel with Text Font and Name panel1 matches either "Font +
            // panel1" or "Font". Items that are not panel items are not searched into.
            ToolStripPanelItem panelItem = null;
            ToolStripItemCollection items = null;

            if (component is ToolStripEx)
                items = (component as ToolStripEx).Items;
            else if (component is ToolStripPanelItem)
                items = (component as ToolStripPanelItem).Items;

            if (items != null)
            {
                foreach (ToolStripItem toolStripItem in items)
                {
                    if (toolStripItem is ToolStripPanelItem)
                    {
                        if ((toolStripItem as ToolStripPanelItem).Text + " + " + (toolStripItem as ToolStripPanelItem).Name == text ||
                            (toolStripItem as ToolStripPanelItem).Text.Equals(text) ||
                            (string.IsNullOrEmpty((toolStripItem as ToolStripPanelItem).Text) && (toolStripItem as ToolStripPanelItem).Name.Equals(text)))
                        {
                            panelItem = (toolStripItem as ToolStripPanelItem);
                        }
                        else
                        {
                            panelItem = GetPanelItem(text, toolStripItem);
                        }

                        if (panelItem != null)
                            break;
                    }
                }
            }
            return panelItem;
        }

        /// <summary>
        /// Move items into overflow container from the simplified toolstrip.
        /// </summary>
        /// <param name="lastToolStripEx"></param>
        /// <param name="lastToolStripItem"></param>
        /// <param name="ribbonPanel"></param>
        internal static void MoveToOverflowMenu(ToolStripEx lastToolStripEx, ToolStripItem lastToolStripItem, RibbonPanel ribbonPanel)
        {
            // Parks an item trimmed from the simplified row in minimizedItems, labelled so
            // ResetOverflowItems can find its container, and removes it from that container. A
            // direct child of the strip is labelled with the strip's Text, or its Name when Text
            // is empty.
            string text = lastToolStripEx.Text;
            if (string.IsNullOrEmpty(lastToolStripEx.Text))
                text = lastToolStripEx.Name;

            if (lastToolStripEx.Items.Contains(lastToolStripItem))
            {
                if (!ribbonPanel.minimizedItems.ContainsKey(lastToolStripItem))
                {
                    ribbonPanel.minimizedItems.Add(lastToolStripItem, text);
                }

                lastToolStripEx.Items.Remove(lastToolStripItem);
            }
            else
            {
                // Otherwise the item must sit in a nested panel item of this strip: GetParentItem
                // returns null when it does not, and the Contains call then throws.
                ToolStripPanelItem lastPanelItem = SimplifiedHelper.GetParentItem(lastToolStripItem, lastToolStripEx);
                if (lastPanelItem.Items.Contains(lastToolStripItem))
                {
                    // Nested items use the "Text + Name" label that GetPanelItem accepts, which
                    // tells apart panel items that share the same text.
                    text = lastPanelItem.Text + " + " + lastPanelItem.Name;

                    // An item already parked keeps its first label.
                    if (!ribbonPanel.minimizedItems.ContainsKey(lastToolStripItem))
                    {
                        ribbonPanel.minimizedItems.Add(lastToolStripItem, text);
                    }

                    lastPanelItem.Items.Remove(lastToolStripItem);

                    // A panel item left with no items is hidden.
                    if (lastPanelItem.Items.Count == 0)
                        lastPanelItem.Visible = false;
                }
            }

            // The parked item takes the panel's RightToLeft setting.
            lastToolStripItem.RightToLeft = ribbonPanel.RightToLeft;
        }

        /// <summary>
        /// Checks whether item can be added to container based on the current layout mode.
        /// </summary>
        /// <param name="ribbonControl"></param>
        /// <param name="component"></param>
        /// <returns></returns>
        internal static bool CanAddItemBasedOnLayoutMode(RibbonControlAdv ribbonControl, Component component)
        {
            // The Normal layout accepts only the Normal flag; the Simplified layout accepts
            // Simplified or OverflowMenu. For example, a component flagged only OverflowMenu is
            // accepted in the Simplified layout and refused in the Normal one.
            bool addtoCollection = false;
            if ((ribbonControl.LayoutMode == RibbonLayoutMode.Normal && ribbonControl.GetDisplayMode(component).HasFlag(RibbonItemDisplayMode.Normal))
                || (ribbonControl.LayoutMode == RibbonLayoutMode.Simplified && (ribbonControl.GetDisplayMode(component).HasFlag(RibbonItemDisplayMode.Simplified)
                    || ribbonControl.GetDisplayMode(component).HasFlag(RibbonItemDisplayMode.OverflowMenu))))
            {
                addtoCollection = true;
            }
            return addtoCollection;
        }

        /// <summary>
        /// Updates the child index between the simplified panel and toolstripex containing overflow button
        /// </summary>
        /// <param name="toolStripTabItem"></param>
        /// <param name="toolStripEx"></param>
        /// <param name="ribbon"></param>
        internal static void UpdateChildIndex(ToolStripTabItem toolStripTabItem, ToolStripEx toolStripEx, RibbonControlAdv ribbon)
        {
            // Acts only when simplified layout is enabled and the panel has at least two children.
            // When the second-to-last child is the overflow-button strip, toolStripEx is moved to
            // the last index.
            if (ribbon != null && ribbon.EnableSimplifiedLayoutMode)
            {
                if (toolStripTabItem.Panel.Controls.Count > 1)
                {
                    int i = toolStripTabItem.Panel.Controls.Count - 2;
                    if (toolStripTabItem.Panel.Controls[i].Name == "SimplifiedOverFlowToolStripEx")
                        toolStripTabItem.Panel.Controls.SetChildIndex(toolStripEx, toolStripTabItem.Panel.Controls.Count - 1);
                }
            }
        }

        /// <summary>
        /// Removes spacing in header text based on the layout mode.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="ribbonControlAdvHeader"></param>
        /// <returns></returns>
        internal static string RemoveTextSpacing(string text, RibbonControlAdvHeader ribbonControlAdvHeader)
        {
            // Every space character is removed when the owning ribbon has simplified layout
            // enabled, e.g. "Home Page" becomes "HomePage". Other whitespace is kept, and a header
            // without an owner returns the text unchanged.
            if (ribbonControlAdvHeader.m_owner != null && ribbonControlAdvHeader.m_owner.EnableSimplifiedLayoutMode)
                text = text.Replace(" ", string.Empty);

            return text;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fixed simplified styling for a strip: 20 by 20 image scaling, no caption or launcher,
        /// and a single horizontal row that overflows. When an original is given, identity and
        /// appearance, including Visible, are copied from it; with null the strip keeps its own.
        /// </summary>
        internal static void SetToolStripProperties(ToolStripEx toolStripEx, ToolStripEx originalToolStripEx)
        {
            toolStripEx.AutoSize = true;
            toolStripEx.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStripEx.ShowCaption = false;

            toolStripEx.ShowLauncher = false;
            toolStripEx.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            if (originalToolStripEx != null)
            {
                toolStripEx.Text = originalToolStripEx.Text;
                toolStripEx.Name = originalToolStripEx.Name;
                toolStripEx.Office12Mode = originalToolStripEx.Office12Mode;
                toolStripEx.GripStyle = originalToolStripEx.GripStyle;
                toolStripEx.IsDefault = originalToolStripEx.IsDefault;
                toolStripEx.Renderer = originalToolStripEx.Renderer;
                toolStripEx.Visible = originalToolStripEx.Visible;
            }


        }

        /// <summary>
        /// Styles an item in place for the simplified row: auto-size, anchored top and bottom,
        /// 2-pixel side margins, image left of left-aligned text, and the image scaled to fit. With
        /// an original item, display style, text, visibility and name are copied from it; with null
        /// the item keeps its own.
        /// </summary>
        internal static void SetToolStripItemProperties(ToolStripItem toolStripItem, RibbonControlAdv ribbonControlAdv, ToolStripItem originalItem)
        {
            toolStripItem.AutoSize = true;
            toolStripItem.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
            toolStripItem.Margin = new Padding(2, 0, 2, 0);
            toolStripItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolStripItem.TextAlign = ContentAlignment.MiddleLeft;
            toolStripItem.ImageAlign = ContentAlignment.MiddleLeft;
            toolStripItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            // Visible is forced on here, and overridden just below only when an original is given.
            toolStripItem.Visible = true;
            if (originalItem != null)
            {
                toolStripItem.DisplayStyle = originalItem.DisplayStyle;
                toolStripItem.Text = originalItem.Text;
                toolStripItem.Visible = originalItem.Visible;
                toolStripItem.Name = originalItem.Name;
            }

            // Same one-line flattening as in SetOverflowItemProperties.
            if (toolStripItem.Text.Contains(Environment.NewLine))
                toolStripItem.Text = string.Join(" ", Regex.Split(toolStripItem.Text, @"(?:\r\n|\n|\r)"));

            ToolStripGallery toolStripGallery = toolStripItem as ToolStripGallery;

            // Galleries get an item height of 35 logical units and a total height of 37, both
            // scaled for DPI, with their widths kept. Their earlier sizes come back only through
            // the ItemSize and ItemTextImageRelation snapshot keys.
            if (toolStripGallery != null)
            {
                toolStripGallery.ItemSize = new Size(toolStripGallery.ItemSize.Width, (int)DpiAware.LogicalToDeviceUnits(35));
                toolStripGallery.Size = new Size(toolStripGallery.Size.Width, (int)DpiAware.LogicalToDeviceUnits(37));
                toolStripGallery.Margin = new Padding(2, 2, 2, 0);

                if (toolStripGallery.ItemDisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
                    toolStripGallery.ItemTextImageRelation = TextImageRelation.ImageBeforeText;
            }

            ToolStripProgressBar toolStripProgressBar = toolStripItem as ToolStripProgressBar;

            if (toolStripProgressBar != null)
            {
                toolStripProgressBar.Margin = new Padding(2, 9, 2, 10);
            }

            // Hosted controls keep their current side margins and get 5 pixels above and below.
            if (toolStripItem is ToolStripControlHost)
                toolStripItem.Margin = new Padding(toolStripItem.Margin.Left, 5, toolStripItem.Margin.Right, 5);

            // Items not flagged Simplified are taken out of the row; a null ribbon skips this
            // check.
            if (ribbonControlAdv != null && !ribbonControlAdv.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Simplified))
                toolStripItem.Available = false;
        }

        /// <summary>
        /// Lays a panel item out as one horizontal row with no margin or padding, then handles its
        /// children. Nested panel items recurse, and leaves go through CloneToolStripItem with no
        /// holder, so each is styled in place or cloned into the overflow collection.
        /// </summary>
        private static void SetToolStripPanelItemProperties(ToolStripPanelItem toolStripPanelItem, ToolStripEx toolStripEx, RibbonControlAdv ribbon, RibbonPanel ribbonPanel)
        {
            toolStripPanelItem.AutoSize = true;
            toolStripPanelItem.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolStripPanelItem.UseStandardLayout = true;
            toolStripPanelItem.Margin = Padding.Empty;
            toolStripPanelItem.Padding = Padding.Empty;

            foreach (ToolStripItem item in toolStripPanelItem.Items)
            {
                if (item is ToolStripPanelItem)
                    SetToolStripPanelItemProperties(item as ToolStripPanelItem, toolStripEx, ribbon, ribbonPanel);
                else
                    CloneToolStripItem(item, null, ribbon, toolStripEx, ribbonPanel);
            }
        }

        /// <summary>
        /// Flattens a panel item's tree: every leaf, however deep, is cloned into the same holder,
        /// and the panel structure is not reproduced there.
        /// </summary>
        private static void RetrieveSimplifiedPanelItems(ToolStripPanelItem panelItem, ToolStripEx clonedToolStripEx, RibbonControlAdv ribbon, ToolStripEx originalToolStripEx, RibbonPanel ribbonPanel)
        {
            foreach (ToolStripItem item in panelItem.Items)
            {
                if (item is ToolStripPanelItem)
                    RetrieveSimplifiedPanelItems(item as ToolStripPanelItem, clonedToolStripEx, ribbon, originalToolStripEx, ribbonPanel);
                else
                    CloneToolStripItem(item, clonedToolStripEx, ribbon, originalToolStripEx, ribbonPanel);
            }
        }

        /// <summary>
        /// Replays a strip snapshot key by key. Unknown keys are ignored, and each cast must match
        /// the type SaveToolStripExProperties stored, or unboxing throws InvalidCastException.
        /// </summary>
        private static void UpdateToolStripExProperties(KeyValuePair<string, IDictionary<string, object>> toolStripExCollection, ToolStripEx toolStripEx, RibbonControlAdv ribbon, RibbonPanel ribbonPanel)
        {
            foreach (KeyValuePair<string, object> pair in toolStripExCollection.Value)
            {
                if (pair.Key.ToString() == "AutoSize")
                    toolStripEx.AutoSize = (bool)pair.Value;
                else if (pair.Key.ToString() == "ImageScalingSize")
                    toolStripEx.ImageScalingSize = (Size)pair.Value;
                else if (pair.Key.ToString() == "ShowCaption")
                    toolStripEx.ShowCaption = (bool)pair.Value;
                else if (pair.Key.ToString() == "ShowLauncher")
                    toolStripEx.ShowLauncher = (bool)pair.Value;
                else if (pair.Key.ToString() == "LayoutStyle")
                    toolStripEx.LayoutStyle = (ToolStripLayoutStyle)pair.Value;
                else if (pair.Key.ToString() == "Size")
                    toolStripEx.Size = (Size)pair.Value;
                else if (pair.Key.ToString() == "Visible")
                {
                    // Visible is forced true for a strip flagged Normal, or when the tab and the
                    // strip are each flagged exactly Simplified; otherwise the saved value is
                    // used. A strip flagged Simplified and OverflowMenu on such a tab therefore
                    // gets its saved visibility.
                    if ((ribbon.GetDisplayMode(toolStripEx).HasFlag(RibbonItemDisplayMode.Normal)) ||
                      (ribbon.GetDisplayMode(ribbonPanel.TabItem) == RibbonItemDisplayMode.Simplified &&
                          ribbon.GetDisplayMode(toolStripEx) == RibbonItemDisplayMode.Simplified))
                        toolStripEx.Visible = true;
                    else
                        toolStripEx.Visible = (bool)pair.Value;
                }
            }
        }

        /// <summary>
        /// Replays an item snapshot key by key with the same cast rule as
        /// UpdateToolStripExProperties. Text is skipped for combo boxes, matching the save side.
        /// </summary>
        private static void UpdateToolStripItemProperties(KeyValuePair<string, IDictionary<string, object>> itemsCollection, ToolStripItem toolStripItem, RibbonControlAdv ribbon, RibbonPanel ribbonPanel)
        {
            foreach (KeyValuePair<string, object> pair in itemsCollection.Value)
            {
                if (pair.Key.ToString() == "AutoSize")
                    toolStripItem.AutoSize = (bool)pair.Value;
                else if (pair.Key.ToString() == "Anchor")
                    toolStripItem.Anchor = (AnchorStyles)pair.Value;
                else if (pair.Key.ToString() == "Available")
                    toolStripItem.Available = (bool)pair.Value;
                else if (pair.Key.ToString() == "DisplayStyle")
                    toolStripItem.DisplayStyle = (ToolStripItemDisplayStyle)pair.Value;
                else if (pair.Key.ToString() == "Margin")
                    toolStripItem.Margin = (Padding)pair.Value;
                else if (pair.Key.ToString() == "Padding")
                    toolStripItem.Padding = (Padding)pair.Value;
                else if (pair.Key.ToString() == "TextImageRelation")
                    toolStripItem.TextImageRelation = (TextImageRelation)pair.Value;
                else if (pair.Key.ToString() == "TextAlign")
                    toolStripItem.TextAlign = (ContentAlignment)pair.Value;
                else if (pair.Key.ToString() == "ImageAlign")
                    toolStripItem.ImageAlign = (ContentAlignment)pair.Value;
                else if (pair.Key.ToString() == "ImageScaling")
                    toolStripItem.ImageScaling = (ToolStripItemImageScaling)pair.Value;
                else if (pair.Key.ToString() == "Size")
                    toolStripItem.Size = (Size)pair.Value;
                else if (pair.Key.ToString() == "Text" && !(toolStripItem is ToolStripComboBoxEx) && !(toolStripItem is ToolStripComboBox))
                    toolStripItem.Text = (string)pair.Value;
                else if (pair.Key.ToString() == "Visible")
                {
                    // Same Visible rule as for strips, applied to the item's flags and the tab's.
                    if ((ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Normal)) ||
                       (ribbon.GetDisplayMode(ribbonPanel.TabItem) == RibbonItemDisplayMode.Simplified &&
                           ribbon.GetDisplayMode(toolStripItem) == RibbonItemDisplayMode.Simplified))
                        toolStripItem.Visible = true;
                    else
                        toolStripItem.Visible = (bool)pair.Value;
                }

                // Checked for every pair, but only the two gallery keys have an effect.
                ToolStripGallery toolStripGallery = toolStripItem as ToolStripGallery;
                if (toolStripGallery != null)
                {
                    if (pair.Key.ToString() == "ItemSize")
                        toolStripGallery.ItemSize = (Size)pair.Value;
                    else if (pair.Key.ToString() == "ItemTextImageRelation")
                        toolStripGallery.ItemTextImageRelation = (TextImageRelation)pair.Value;

                }
            }
        }

        /// <summary>
        /// Restores a panel item's own properties, then its children. Visible is forced true only
        /// for a panel item flagged Normal, with no check of the tab.
        /// </summary>
        private static void UpdateToolStripPanelItemProperties(KeyValuePair<string, IDictionary<string, object>> toolStripPanelItemCollection, ToolStripPanelItem toolStripPanelItem, ToolStripEx toolStripEx, RibbonControlAdv ribbon, RibbonPanel ribbonPanel)
        {
            foreach (KeyValuePair<string, object> pair in toolStripPanelItemCollection.Value)
            {
                if (pair.Key.ToString() == "AutoSize")
                    toolStripPanelItem.AutoSize = (bool)pair.Value;
                else if (pair.Key.ToString() == "Available")
                    toolStripPanelItem.Available = (bool)pair.Value;
                else if (pair.Key.ToString() == "LayoutStyle")
                    toolStripPanelItem.LayoutStyle = (ToolStripLayoutStyle)pair.Value;
                else if (pair.Key.ToString() == "UseStandardLayout")
                    toolStripPanelItem.UseStandardLayout = (bool)pair.Value;
                else if (pair.Key.ToString() == "RowCount")
                    toolStripPanelItem.RowCount = (int)pair.Value;
                else if (pair.Key.ToString() == "Padding")
                    toolStripPanelItem.Padding = (Padding)pair.Value;
                else if (pair.Key.ToString() == "Margin")
                    toolStripPanelItem.Margin = (Padding)pair.Value;
                else if (pair.Key.ToString() == "Size")
                    toolStripPanelItem.Size = (Size)pair.Value;
                else if (pair.Key.ToString() == "Visible")
                {
                    if (ribbon != null && ribbon.GetDisplayMode(toolStripPanelItem).HasFlag(RibbonItemDisplayMode.Normal))
                        toolStripPanelItem.Visible = true;
                    else
                        toolStripPanelItem.Visible = (bool)pair.Value;
                }
            }

            // The child lists are chosen by the ribbon's current LayoutMode. Nested panel items
            // are matched by name in their own lists and recurse, while leaves are matched in this
            // panel item's list. In the Simplified layout each matched leaf also passes through
            // CloneToolStripItem, so overflow-only leaves are cloned into the overflow collection.
            foreach (ToolStripItem item in toolStripPanelItem.Items)
            {
                if (ribbon.LayoutMode == RibbonLayoutMode.Simplified)
                {
                    if (item is ToolStripPanelItem)
                    {
                        foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in (item as ToolStripPanelItem).simplifiedToolStripPanelList)
                        {
                            if (item.Name.ToString() == itemsCollection.Key.ToString())
                            {
                                UpdateToolStripPanelItemProperties(itemsCollection, item as ToolStripPanelItem, toolStripEx, ribbon, ribbonPanel);
                            }
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in toolStripPanelItem.simplifiedToolStripPanelItemList)
                        {
                            if (item.Name.ToString() == itemsCollection.Key.ToString())
                            {
                                UpdateToolStripItemProperties(itemsCollection, item, ribbon, ribbonPanel);
                                CloneToolStripItem(item, null, ribbon, toolStripEx, ribbonPanel);
                            }
                        }
                    }
                }
                else
                {
                    if (item is ToolStripPanelItem)
                    {
                        foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in (item as ToolStripPanelItem).normalToolStripPanelList)
                        {
                            if (item.Name.ToString() == itemsCollection.Key.ToString())
                            {
                                UpdateToolStripPanelItemProperties(itemsCollection, item as ToolStripPanelItem, toolStripEx, ribbon, ribbonPanel);
                            }
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, IDictionary<string, object>> itemsCollection in toolStripPanelItem.normalToolStripPanelItemList)
                        {
                            if (item.Name.ToString() == itemsCollection.Key.ToString())
                            {
                                UpdateToolStripItemProperties(itemsCollection, item, ribbon, ribbonPanel);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Seven keys, exactly the ones UpdateToolStripExProperties reads. Text and name are not
        /// saved; the name is already the snapshot's key in the tab's maps.
        /// </summary>
        private static IDictionary<string, object> SaveToolStripExProperties(ToolStripEx toolStripEx)
        {
            IDictionary<string, object> toolStripExCollection = new Dictionary<string, object>();

            toolStripExCollection["AutoSize"] = toolStripEx.AutoSize;
            toolStripExCollection["ImageScalingSize"] = toolStripEx.ImageScalingSize;
            toolStripExCollection["ShowCaption"] = toolStripEx.ShowCaption;
            toolStripExCollection["ShowLauncher"] = toolStripEx.ShowLauncher;
            toolStripExCollection["LayoutStyle"] = toolStripEx.LayoutStyle;
            toolStripExCollection["Size"] = toolStripEx.Size;
            toolStripExCollection["Visible"] = toolStripEx.Visible;

            return toolStripExCollection;
        }

        /// <summary>
        /// Cancels every state change of the overflow-button strip, so it keeps its current state.
        /// </summary>
        private static void OverFlowToolStripEx_StateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// True as soon as one top-level item carries the flag for the ribbon's current layout.
        /// Visible is not consulted, children of panel items are not examined, and a null or empty
        /// strip gives false.
        /// </summary>
        private static bool IsVisibleItemsPresent(ToolStripEx toolStripEx, RibbonControlAdv ribbon)
        {
            bool isVisibleItemsPresent = false;
            if (toolStripEx != null)
            {
                foreach (ToolStripItem item in toolStripEx.Items)
                {
                    if (item != null)
                    {
                        if ((ribbon.LayoutMode == RibbonLayoutMode.Simplified && ribbon.GetDisplayMode(item).HasFlag(RibbonItemDisplayMode.Simplified))
                        || (ribbon.LayoutMode == RibbonLayoutMode.Normal && ribbon.GetDisplayMode(item).HasFlag(RibbonItemDisplayMode.Normal)))
                        {
                            isVisibleItemsPresent = true;
                            break;
                        }
                    }
                }
            }

            return isVisibleItemsPresent;
        }

        /// <summary>
        /// Applies SetItemsVisibiity to a panel item and to every item beneath it, recursing
        /// through nested panel items.
        /// </summary>
        private static void UpdateNormalModePanelItems(ToolStripPanelItem toolStripPanelItem, RibbonControlAdv ribbon)
        {
            SetItemsVisibiity(toolStripPanelItem, ribbon);
            foreach (ToolStripItem toolStripItem in toolStripPanelItem.Items)
            {
                if (toolStripItem is ToolStripPanelItem)
                    UpdateNormalModePanelItems(toolStripItem as ToolStripPanelItem, ribbon);
                else
                    SetItemsVisibiity(toolStripItem, ribbon);
            }
        }

        /// <summary>
        /// Method that clones the toolStripItem.
        /// </summary>
        /// <param name="toolStripItem"></param>
        /// <param name="clonedToolStripEx"></param>
        /// <param name="ribbon"></param>
        /// <param name="originalToolStripEx"></param>
        private static void CloneToolStripItem(ToolStripItem toolStripItem, ToolStripEx clonedToolStripEx, RibbonControlAdv ribbon, ToolStripEx originalToolStripEx, RibbonPanel ribbonPanel)
        {
            // Decides what happens to one leaf. It is cloned for the overflow menu in two cases:
            // the ribbon is in the Simplified layout and the item has OverflowMenu without
            // Simplified, or a holder is given that has OverflowMenu without Simplified. For
            // example, an item flagged only OverflowMenu is cloned, while one flagged Simplified
            // and OverflowMenu stays in the row. Otherwise the item is styled, shown or hidden in
            // place.
            Image itemImage = null;
            if ((ribbon != null && ribbon.LayoutMode == RibbonLayoutMode.Simplified && !ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Simplified) && ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.OverflowMenu))
                || (clonedToolStripEx != null && !ribbon.GetDisplayMode(clonedToolStripEx).HasFlag(RibbonItemDisplayMode.Simplified) && ribbon.GetDisplayMode(clonedToolStripEx).HasFlag(RibbonItemDisplayMode.OverflowMenu)))
            {
                // GetReflectItems builds the copy; a null result leaves the source untouched and
                // adds nothing.
                ToolStripItem clonedItem = RibbonControlAdv.GetReflectItems(toolStripItem, false);

                if (clonedItem != null)
                {
                    if (clonedItem is ToolStripGallery)
                        clonedItem = ConvertGalleryIntoDropDown(clonedItem, toolStripItem, clonedToolStripEx, originalToolStripEx, itemImage);

                    SetOverflowItemProperties(clonedItem, toolStripItem, clonedToolStripEx, originalToolStripEx, itemImage, ribbon, ribbonPanel);

                    // The clone carries the source item's flags, not the holder's.
                    ribbon.SetDisplayMode(clonedItem, ribbon.GetDisplayMode(toolStripItem));

                    // When the source strip stays in the simplified row, the clone joins the
                    // shared holder in OverflowItemCollection whose Text equals the strip's Text,
                    // so strips with equal text share one header. A new holder is made when none
                    // matches.
                    if (ribbon.GetDisplayMode(originalToolStripEx).HasFlag(RibbonItemDisplayMode.Simplified))
                    {
                        bool isPresent = false;

                        ToolStripEx toolStripEx;
                        foreach (ToolStripEx overflowEx in ribbonPanel.OverflowItemCollection)
                        {
                            if (overflowEx.Text == originalToolStripEx.Text)
                            {
                                // Separators are not copied into the menu, but a matching holder
                                // still counts as found, so no new holder is made for them.
                                if (!(clonedItem is ToolStripSeparator))
                                    overflowEx.Items.Add(clonedItem);

                                isPresent = true;
                            }

                            // The source's medium image, or else its small image, is recorded for
                            // the clone in the holder's maps when the clone has no entry yet;
                            // LoadOverFlowButton reads these maps for the row images.
                            if (!overflowEx.MediumItemImage.ContainsKey(clonedItem) && originalToolStripEx.MediumItemImage != null && originalToolStripEx.MediumItemImage.TryGetValue(toolStripItem, out itemImage))
                            {
                                overflowEx.MediumItemImage.Add(clonedItem, itemImage);
                            }
                            else if (!overflowEx.SmallItemImage.ContainsKey(clonedItem) && originalToolStripEx.SmallItemImage != null && originalToolStripEx.SmallItemImage.TryGetValue(toolStripItem, out itemImage))
                            {
                                overflowEx.SmallItemImage.Add(clonedItem, itemImage);
                            }
                        }

                        if (!isPresent)
                        {
                            // The new holder copies the source strip's text, name, look and layout
                            // style and is flagged OverflowMenu. If the first clone is a separator
                            // the holder stays empty, and LoadOverFlowButton skips empty holders.
                            toolStripEx = new ToolStripEx();
                            toolStripEx.AutoSize = true;
                            toolStripEx.ImageScalingSize = new System.Drawing.Size(20, 20);
                            toolStripEx.Text = originalToolStripEx.Text;
                            toolStripEx.Name = originalToolStripEx.Name;
                            toolStripEx.Office12Mode = originalToolStripEx.Office12Mode;
                            toolStripEx.GripStyle = originalToolStripEx.GripStyle;
                            toolStripEx.LayoutStyle = originalToolStripEx.LayoutStyle;
                            toolStripEx.Renderer = originalToolStripEx.Renderer;
                            ribbon.SetDisplayMode(toolStripEx, RibbonItemDisplayMode.OverflowMenu);

                            if (!(clonedItem is ToolStripSeparator))
                                toolStripEx.Items.Add(clonedItem);

                            if (!toolStripEx.MediumItemImage.ContainsKey(clonedItem) && originalToolStripEx.MediumItemImage != null && originalToolStripEx.MediumItemImage.TryGetValue(toolStripItem, out itemImage))
                            {
                                toolStripEx.MediumItemImage.Add(clonedItem, itemImage);
                            }
                            else if (!toolStripEx.SmallItemImage.ContainsKey(clonedItem) && originalToolStripEx.SmallItemImage != null && originalToolStripEx.SmallItemImage.TryGetValue(toolStripItem, out itemImage))
                            {
                                toolStripEx.SmallItemImage.Add(clonedItem, itemImage);
                            }

                            ribbonPanel.OverflowItemCollection.Add(toolStripEx);
                        }
                    }
                    else
                    {
                        // The source strip is itself going to the overflow menu, so the clone goes
                        // straight into the holder passed in, which RetrieveSimplifiedItems queues
                        // once it has items. Separators are dropped.
                        if (!(clonedItem is ToolStripSeparator))
                            clonedToolStripEx.Items.AddRange(new ToolStripItem[] { clonedItem});
                    }
                }
            }
            else
            {
                // Not cloned: in the Simplified layout, an item flagged Simplified gets default
                // row styling only while the tab has no simplified snapshot. Once a snapshot
                // exists, UpdateToolStripItemProperties does the restoring instead.
                if (ribbon != null && ribbon.LayoutMode == RibbonLayoutMode.Simplified && ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Simplified) && ribbonPanel.TabItem.simplifiedToolStripExList.Count == 0)
                {
                    SetToolStripItemProperties(toolStripItem, ribbon, null);
                }
                else if (ribbon != null && ribbon.LayoutMode == RibbonLayoutMode.Simplified && ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Normal))
                {
                    // An item flagged Normal, in the Simplified layout, is shown or hidden by
                    // whether it also carries Simplified.
                    SetItemsVisibiity(toolStripItem, ribbon);
                }
                else if (ribbon != null && ribbon.LayoutMode == RibbonLayoutMode.Normal && ribbon.GetDisplayMode(toolStripItem).HasFlag(RibbonItemDisplayMode.Normal) && toolStripItem != null)
                {
                    // In the Normal layout, an item flagged Normal has its large image, or else
                    // its small one, copied from the original strip's maps into the holder's,
                    // keyed by the item itself. This branch needs both a holder and an original
                    // strip.
                    if (!clonedToolStripEx.LargeItemImage.ContainsKey(toolStripItem) && originalToolStripEx.LargeItemImage != null && originalToolStripEx.LargeItemImage.TryGetValue(toolStripItem, out itemImage))
                    {
                        clonedToolStripEx.LargeItemImage.Add(toolStripItem, itemImage);
                    }
                    else if (!clonedToolStripEx.SmallItemImage.ContainsKey(toolStripItem) && originalToolStripEx.SmallItemImage != null && originalToolStripEx.SmallItemImage.TryGetValue(toolStripItem, out itemImage))
                    {
                        clonedToolStripEx.SmallItemImage.Add(toolStripItem, itemImage);
                    }
                }
            }
        }

        #endregion
    }
}
