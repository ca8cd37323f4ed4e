/*
 * Applies the colour scheme for the current Style to the radial menu and its child items, and
 * keeps the control square with its loading label centred. It also builds a nested item tree from
 * a folder on disk and moves, resizes or rotates the popup in response to WM_GESTURE touch
 * messages, keeping it on the primary screen. Gesture decoding runs from WndProc. Zoom, pan and
 * rotate share the _ptFirst/_ptSecond points and the _iArguments baseline between successive
 * messages of one gesture, so each update is measured against the previous one. The same
 * popup-position clamping is repeated in DecodeGesture and SetLocation, and both write to
 * touchPopUpPoint before it is applied to PopupHost. Radio-style groups are kept by unchecking
 * every item that shares a GroupName, walking the whole item tree.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using Syncfusion.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms.Design;
using System.IO.Compression;
using System.Drawing.Text;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the radial menu.
    /// </summary>
    [Designer(typeof(RadialMenuDesigner))]
    [ToolboxItem(true)]
     [Docking(DockingBehavior.Never)]

    [ToolboxBitmap(typeof(RadialMenu), "ToolboxIcons.RadialMenu.bmp")]

    public partial  class RadialMenu :PopupControlContainer, IVisualStyle
    {
      

        /// <summary>
        /// Reapplies style-dependent colours. Each colour is replaced only while its matching
        /// "changed" flag is false, so a colour the user has set survives a style switch. Metro
        /// gets fixed values. The four Office2016 styles take their values from RadialMenuRenderer,
        /// and only when a renderer exists. Any other style, or an Office2016 style with no
        /// renderer, leaves the current value untouched. The method always ends with a full
        /// Refresh.
        /// </summary>
        void OnStyleChanged()
        {
            // The enabled branch respects the per-colour change flags. The disabled branch further
            // down ignores them and overwrites a fixed set of colours.
            if (Enabled == true)
            {

                // The back colour is written to the backing field, so no BackColor property logic
                // runs here.
                if (!isBackColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        this.backColor = Color.White;
                    }
                    else
                    {
                        // A null renderer means there are no Office2016 values to copy, so the
                        // field keeps its previous colour instead of falling back to Metro.
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                backColor = RadialMenuRenderer.RadialMenuBackColor;
                            }
                        }
                    }
                }
                // Unlike most colours here, ForeColor is assigned through its property, not a
                // field, so whatever the property setter does also runs during a style change.
                if (!this.isForeColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                             Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                ForeColor = RadialMenuRenderer.RadialMenuForeColor;
                            }
                        }
                    }
                }
                // The highlighted arc, center circle rim and outer arc share the same fixed Metro
                // value. The Office2016 styles can give each of them its own renderer colour.
                if (!isHighlightedArcColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        highLightedArcColor = ColorTranslator.FromHtml("#80397b");
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                highLightedArcColor = RadialMenuRenderer.RadialMenuHighlightedArcColor;
                            }
                        }
                    }
                }
                // The inner circle fill follows the same pattern: white for Metro, the renderer's
                // inner circle fill for the Office2016 styles.
                if (!isInnerCircleColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        innerCircleColor = Color.White;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                innerCircleColor = RadialMenuRenderer.RadialMenuInnerCircleFillColor;

                            }
                        }
                    }
                }
                if (!this.isCenterCircleRimColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        centerCircleRimColor = ColorTranslator.FromHtml("#80397b");
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                centerCircleRimColor = RadialMenuRenderer.RadialMenuCenterCircleRimColor;
                            }
                        }
                    }
                }
                if (!this.isOuterArcColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        outerArcColor = ColorTranslator.FromHtml("#80397b");
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                outerArcColor = RadialMenuRenderer.RadialMenuOuterArcColor;
                            }
                        }
                    }
                }
                // The outer arc's highlighted colour defaults to gray under Metro, distinct from
                // the normal outer arc colour set just above.
                if (!isOuterArcHighLightedColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        outerArcHighlightedColor = Color.Gray;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                outerArcHighlightedColor = RadialMenuRenderer.RadialMenuOuterArcHighlightedColor;
                            }
                        }
                    }
                }
                // The rim background is guarded by its own flag, separate from the back colour
                // flag.
                if (!isRimBackgroundChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        rimBackground = ColorTranslator.FromHtml("#f1daea");
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                rimBackground = RadialMenuRenderer.RadialMenuRimBackground;
                            }
                        }
                    }
                }
                // The drill-down arrow colour is stored in triangleColor. Its flag is
                // isDrillDownArrowColorChanged, the same flag that later decides the colour
                // palette triangle colour.
                if (!isDrillDownArrowColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        triangleColor = Color.White;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                            Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                triangleColor = RadialMenuRenderer.RadialMenuDrillDownArrowColor;
                            }
                        }
                    }
                }
                // The slider text colour has no flag of its own; it is tied to isForeColorChanged.
                // Under Metro it is set through the SliderForeColor property, while the Office2016
                // path writes the field directly.
                if (!isForeColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        SliderForeColor = Color.Black;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                                 Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                sliderForeColor = RadialMenuRenderer.RadialMenuSliderForeColor;
                            }

                        }
                    }
                }
                else
                {
                    // Once the user has changed ForeColor, the slider text follows it instead of
                    // any style default.
                    sliderForeColor = ForeColor;
                }
                // The palette background reuses the menu's back colour flag: it takes the style
                // default when the menu back colour is untouched, otherwise it copies BackColor.
                if (!isBackColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        colorPaletteBackColor = Color.White;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                             Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                colorPaletteBackColor = RadialMenuRenderer.RadialMenuColorPaletteBackColor;
                            }
                        }
                    }
                }
                else
                {
                    colorPaletteBackColor = BackColor;
                }
                // The palette's triangle colour is driven by the drill-down arrow flag. When that
                // colour has been customised, it copies DrillDownArrowColor.
                if (!isDrillDownArrowColorChanged)
                {
                    if (Style == RadialMenuStyle.Metro)
                    {
                        colorPaletteTriangleColor = Color.White;
                    }
                    else
                    {
                        if (this.RadialMenuRenderer != null)
                        {
                            if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                             Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                            {
                                colorPaletteTriangleColor = RadialMenuRenderer.RadialMenuColorPaletteTriangleColor;
                            }
                        }
                    }
                }
                else
                {
                    colorPaletteTriangleColor = DrillDownArrowColor;
                }
                // Child items get the same treatment. Each known item type has its own
                // isBackColorChanged or isItemBackColorChanged flag, and only items that have not
                // been customised receive the style's item back colour. Null entries in items are
                // skipped.
                if (items != null)
                {
                    foreach (Control control in items)
                    {
                        if (control != null)
                        {
                            // Item types are tested independently with separate ifs. A control
                            // matching none of the four types is left alone.
                            if (control is RadialMenuItem && (control as RadialMenuItem).isBackColorChanged == false)
                            {
                                if (Style == RadialMenuStyle.Metro)
                                {
                                    (control as RadialMenuItem).backColor = Color.White;
                                }
                                else
                                {
                                    if (this.RadialMenuRenderer != null)
                                    {
                                        if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                                       Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                        {
                                            (control as RadialMenuItem).backColor = RadialMenuRenderer.RadialMenuItemBackcolor;
                                        }
                                    }
                                }
                            }
                            // Sliders store their fill in itemBackColor; the Office2016 value is
                            // the same RadialMenuItemBackcolor used for plain items.
                            if (control is RadialMenuSlider && (control as RadialMenuSlider).isItemBackColorChanged == false)
                            {
                                if (Style == RadialMenuStyle.Metro)
                                {
                                    (control as RadialMenuSlider).itemBackColor = Color.White;
                                }
                                else
                                {
                                    if (this.RadialMenuRenderer != null)
                                    {
                                        if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                                      Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                        {
                                            (control as RadialMenuSlider).itemBackColor = RadialMenuRenderer.RadialMenuItemBackcolor;
                                        }
                                    }
                                }
                            }
                            if (control is RadialFontListBox && (control as RadialFontListBox).isItemBackColorChanged == false)
                            {
                                if (Style == RadialMenuStyle.Metro)
                                {
                                    (control as RadialFontListBox).itemBackColor = Color.White;
                                }
                                else
                                {
                                    if (this.RadialMenuRenderer != null)
                                    {
                                        if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                                        Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                        {
                                            (control as RadialFontListBox).itemBackColor = RadialMenuRenderer.RadialMenuItemBackcolor;
                                        }
                                    }
                                }
                            }
                            // Colour palettes follow the same rule as sliders and font list boxes,
                            // keyed on their own isItemBackColorChanged flag.
                            if (control is RadialColorPalette && (control as RadialColorPalette).isItemBackColorChanged == false)
                            {
                                if (Style == RadialMenuStyle.Metro)
                                {
                                    (control as RadialColorPalette).itemBackColor = Color.White;
                                }
                                else
                                {
                                    if (this.RadialMenuRenderer != null)
                                    {
                                        if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                                     Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                        {
                                            (control as RadialColorPalette).itemBackColor = RadialMenuRenderer.RadialMenuItemBackcolor;
                                        }
                                    }
                                }
                            }
                            // Font list boxes also receive the menu's Style, with no flag check,
                            // but only for Metro or an Office2016 style that has a renderer. Other
                            // styles leave the list box's Style unchanged.
                            if (control is RadialFontListBox)
                            {
                                if (Style == RadialMenuStyle.Metro)
                                {
                                    (control as RadialFontListBox).Style = this.Style;
                                }
                                else
                                {
                                    if (this.RadialMenuRenderer != null)
                                    {
                                        if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                                      Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                        {
                                            (control as RadialFontListBox).Style = this.Style;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // The disabled Metro look is applied unconditionally through the public
                // properties, overriding any user colours, and each child's item back colour is
                // reset.
                if (this.Style == RadialMenuStyle.Metro)
                {
                    this.BackColor = Color.White;
                    colorPaletteBackColor = Color.White;
                    colorPaletteTriangleColor = Color.White;
                    ForeColor = Color.Black;
                    HighlightedArcColor = ColorTranslator.FromHtml("#80397b");
                    InnerCircleColor = Color.White;
                    CenterCircleRimColor = ColorTranslator.FromHtml("#80397b");
                    OuterArcColor = ColorTranslator.FromHtml("#80397b");
                    OuterArcHighLightedColor = Color.Gray;
                    RimBackground = ColorTranslator.FromHtml("#f1daea");
                    DrillDownArrowColor = Color.White;
                    SliderForeColor = Color.Black;

                    // Every known item type is reset through its own ResetItemBackColor call,
                    // whatever its change flag says.
                    if (items != null)
                    {
                        foreach (Control control in items)
                        {
                            if (control != null)
                            {
                                if (control is RadialMenuItem)
                                {
                                    (control as RadialMenuItem).ResetItemBackColor();
                                }
                                if (control is RadialMenuSlider)
                                {
                                    (control as RadialMenuSlider).ResetItemBackColor();
                                }
                                if (control is RadialFontListBox)
                                {
                                    (control as RadialFontListBox).ResetItemBackColor();
                                }
                                if (control is RadialColorPalette)
                                {
                                    (control as RadialColorPalette).ResetItemBackColor();
                                }
                                // Font list boxes are also resynchronised to the menu's Style
                                // while disabled.
                                if (control is RadialFontListBox)
                                {
                                    (control as RadialFontListBox).Style = this.Style;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A disabled Office2016 menu changes only the inner circle, centre rim and rim
                    // background, using the renderer's disabled slider colours. All other colours
                    // and the child items keep their enabled values.
                    if (this.RadialMenuRenderer != null)
                    {
                        if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White ||
                         Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                        {
                            InnerCircleColor = RadialMenuRenderer.RadialSliderDisabledInnerCircleFillColor;
                            CenterCircleRimColor = RadialMenuRenderer.RadialSliderDisabledCentreRimColor;
                            RimBackground = RadialMenuRenderer.RadialSliderDisabledRimBackgroundColor;
                        }
                    }
                }
            }
            // Repaints immediately so the new colours show without waiting for another
            // invalidation.
            Refresh();
        }

        /// <summary>
        /// This method is used to handle the event after size changed.
        /// </summary>
        /// <param name="e">Event Parameters</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The base handler runs first so SizeChanged subscribers see the size before it is
            // squared off.
            base.OnSizeChanged(e);
            // Keeps the menu square by forcing the width to the height. A circular layout depends
            // on this, so any width the caller sets is discarded.
            this.Width = this.Height;
            // Centres the loading label from its measured text size using integer division. For
            // example, a height of 200 and text measuring 60×15 puts the label at (100−30, 100−7)
            // = (70, 93).
            Size size = TextRenderer.MeasureText(loaderBox.Text, loaderBox.Font);
            loaderBox.Location = new Point((Width / 2) - size.Width / 2, (Height / 2) - size.Height / 2);
        }

        /// <summary>
        /// This method is used to handle the event after closeup.
        /// </summary>
        /// <param name="args">Event Parameters</param>
        protected override void OnCloseUp(PopupClosedEventArgs args)
        {
            // Any pending keyboard accelerator state is cleared before the base close-up logic
            // runs.
            if (SuperAccelerator != null)
            {
                SuperAccelerator.ClearAccelerator();
            }
            base.OnCloseUp(args);
        }

        /// <summary>
        /// When the image list's handle is recreated, the menu is repainted so its images are drawn
        /// again.
        /// </summary>
        private void ImageList_HandleRecreated(object sender, EventArgs e)
        {
            //Invalidate the sizing of RadialMenu
            Invalidate();
        }

        /// <summary>
        /// Replaces the caller's image list reference in place through ref. It invalidates only
        /// when the reference actually changes, so assigning the same list again causes no repaint.
        /// </summary>
        private void UpdateImageList(ref ImageListAdv ilTarget, ImageListAdv ilSource)
        {
            if (ilTarget != ilSource)
            {
                //Update the target imagelist.
                ilTarget = ilSource;

                Invalidate();
            }
        }

        /// <summary>
        /// Sets the start angle.
        /// </summary>
        /// <param name="startAngle">The start angle.</param>
        public void StartAngle(int startAngle)
        {
            // Stores the rotation start angle without invalidating, so the new angle shows on the
            // next paint.
            _startAngle = startAngle;
        }

        /// <summary>
        /// Builds the item tree for a folder. A single root item named after the last path segment
        /// is added to Items. Its children are the folder's files, then its subfolders, and
        /// subfolders are filled recursively through AddSubItems. Paths are split on backslashes
        /// only. Exceptions from the directory calls are not caught here.
        /// </summary>
        private void LoadFromDirectory(string path)
        {
            string[] strFile = System.IO.Directory.GetFiles(path);
            System.IO.DirectoryInfo mydir = new System.IO.DirectoryInfo(path);
            System.IO.DirectoryInfo[] subfolder = mydir.GetDirectories();
            // A single counter numbers the files and then the subfolders in sequence. The root
            // item also gets 0, and the first file child reuses that 0.
            int nIndex = 0;
            RadialMenuItem FileItem = new RadialMenuItem();
            FileItem.FilePath = path;
            // The root's text is the last backslash-separated segment. A path ending in a
            // backslash therefore yields an empty text.
            string[] pathSegments = path.Split('\\');
            FileItem.Text = pathSegments[pathSegments.Length - 1].ToString();
            FileItem.Index = nIndex;
            Items.Add(FileItem);
            // Files come first. For a folder holding a.txt, b.txt and a subfolder Sub, the
            // children are a.txt (0), b.txt (1) and Sub (2).
            foreach (string file in strFile)
            {
                RadialMenuItem fileItem = new RadialMenuItem();
                string[] str = file.Split('\\');
                fileItem.Text = str[str.Length - 1].ToString();
                fileItem.FilePath = file;
                fileItem.Index = nIndex;
                fileItem.ParentItem = FileItem;
                FileItem.Items.Add(fileItem);
                nIndex++;
            }
            // Each subfolder becomes a child item. Its path is the parent path, a backslash and
            // the DirectoryInfo's string form.
            foreach (System.IO.DirectoryInfo dir in subfolder)
            {
                RadialMenuItem dirItem = new RadialMenuItem();
                dirItem.Text = dir.ToString();
                dirItem.Index = nIndex;
                dirItem.ParentItem = FileItem;
                dirItem.FilePath = path + "\\" + dir;
                string[] strsubdir = System.IO.Directory.GetFiles(path + "\\" + dir);
                System.IO.DirectoryInfo subdir = new System.IO.DirectoryInfo(path + "\\" + dir);
                System.IO.DirectoryInfo[] subfolderdir = subdir.GetDirectories();
                // Both branches make the same call: a subfolder is expanded when it has files or
                // subfolders. An empty subfolder stays a leaf item with no children.
                if (strsubdir.Length != 0)
                {
                    AddSubItems(path + "\\" + dir, dirItem);
                }
                else if (subfolderdir.Length != 0)
                {
                    AddSubItems(path + "\\" + dir, dirItem);
                }
                FileItem.Items.Add(dirItem);
                nIndex++;
            }
            // The loader worker is set to allow cancellation and its completion hooks the handler
            // that hides the loading label. A new handler is attached on every call.
            loader.WorkerSupportsCancellation = true;
            loader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loader_RunWorkerCompleted);
        }

        /// <summary>
        /// Hides the loading label once the background loader finishes.
        /// </summary>
        private void loader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            loaderBox.Visible = false;
        }


        /// <summary>
        /// This method is used to handle the event when a drag and drop operation enters the RadialMenu.
        /// </summary>
        /// <param name="drgevent">Event Parameters</param>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
        }

        /// <summary>
        /// Recursively adds a folder's files and then its subfolders under menuItem, setting each
        /// child's ParentItem and FilePath. The index counter restarts at 0 for every folder.
        /// </summary>
        private void AddSubItems(string strFolder, RadialMenuItem menuItem)
        {
            string[] strFile = System.IO.Directory.GetFiles(strFolder);
            System.IO.DirectoryInfo mydir = new System.IO.DirectoryInfo(strFolder);
            System.IO.DirectoryInfo[] subfolder = mydir.GetDirectories();
            int nIndex = 0;
            foreach (string file in strFile)
            {
                RadialMenuItem fileItem = new RadialMenuItem();
                string[] str = file.Split('\\');
                fileItem.Text = str[str.Length - 1].ToString();
                fileItem.Index = nIndex;
                fileItem.ParentItem = menuItem;
                fileItem.FilePath = file;
                menuItem.Items.Add(fileItem);
                nIndex++;
            }
            // Each subfolder item is added to the parent before its own contents are filled in, so
            // the tree is built top-down.
            foreach (System.IO.DirectoryInfo dir in subfolder)
            {
                RadialMenuItem dirItem = new RadialMenuItem();
                dirItem.Text = dir.ToString();
                dirItem.FilePath = strFolder + "\\" + dir;
                dirItem.ParentItem = menuItem;
                dirItem.Index = nIndex;
                menuItem.Items.Add(dirItem);
                System.IO.DirectoryInfo subdir = new System.IO.DirectoryInfo(strFolder + "\\" + dir);
                System.IO.DirectoryInfo[] subdirItems = subdir.GetDirectories();
                // Recursion happens only when the subfolder has subfolders or files, so empty
                // folders end as leaves. The depth of recursion equals the folder nesting depth.
                if (subdirItems.Length != 0 || subdir.GetFiles().Length != 0)
                {
                    AddSubItems(strFolder + "\\" + dir, dirItem);
                }
                nIndex++;
            }
        }

        /// <summary>
        /// Decodes one WM_GESTURE message. Returns false when the info structure cannot be created
        /// or GetGestureInfo fails, which leaves the message unmarked in WndProc. Returns true for
        /// any successfully read gesture, including IDs it ignores. State carried between messages
        /// lives in _ptFirst, _ptSecond and _iArguments.
        /// </summary>
        private bool DecodeGesture(ref Message m)
        {
            GESTUREINFO gi;
            try
            {
                gi = new GESTUREINFO();
            }
            catch (Exception)
            {
                return false;
            }
            // cbSize must hold the structure size before the GetGestureInfo call, which reads the
            // gesture data from the message's LParam.
            gi.cbSize = _gestureInfoSize;
            if (!GetGestureInfo(m.LParam, ref gi))
            {
                return false;
            }
            Int32 gID = gi.dwID;
            switch (gID)
            {
                // Zoom: the begin message records the masked starting argument and touch point.
                // Each later message resizes the menu by the ratio of the new argument to the
                // stored one.
                case GID_ZOOM:
                    if (gi.dwFlags == GF_BEGIN)
                    {
                        _iArguments = (int)(gi.ullArguments & ULL_ARGUMENTS_BIT_MASK);
                        this._ptFirst.X = gi.ptsLocation.x;
                        this._ptFirst.Y = gi.ptsLocation.y;
                    }
                    else
                    {
                        this._ptSecond.X = gi.ptsLocation.x;
                        this._ptSecond.Y = gi.ptsLocation.y;
                        Point ptMiddle = new Point((_ptFirst.X + _ptSecond.X) / 2, (_ptFirst.Y + _ptSecond.Y) / 2);
                        // The factor is relative to the previous message, not to the gesture
                        // start. For example, a baseline of 200 and a new value of 220 give 1.1,
                        // so a 300-pixel menu becomes 330.
                        double zoomfactor = (gi.ullArguments & ULL_ARGUMENTS_BIT_MASK) / (double)_iArguments;
                        // The popup host is resized from this control's current Size before that
                        // Size is itself changed, so both scale from the same old dimensions.
                        if (PopupHost != null)
                        {
                            PopupHost.MinimumSize = MinimumSize;
                            PopupHost.Size = new Size((int)(zoomfactor * Size.Width), (int)(zoomfactor * Size.Height));
                        }
                        this.Size = new Size((int)(zoomfactor * this.Width), (int)(zoomfactor * this.Height));
                        if (PopupHost != null)
                        {
                            // The list and fontlist controls are dereferenced here without a null
                            // check whenever a popup host exists.
                            list.Size = PopupHost.Size;
                            fontlist.Size = PopupHost.Size;
                        }
                        // With a font list box open, its size limits are copied from the menu. The
                        // host and menu regions become a rectangle of the host's size, and the
                        // list box is resized to fill the host.
                        if (this.CurrentFontListbox != null && this.PopupHost != null)
                        {
                            this.CurrentFontListbox.RadialMenuFontListBox.MinimumSize = this.MinimumSize;
                            this.CurrentFontListbox.RadialMenuFontListBox.MaximumSize = this.MaximumSize;
                            this.PopupHost.Region = new Region(new Rectangle(0, 0, PopupHost.Width, PopupHost.Height));
                            this.Region = new Region(new Rectangle(0, 0, PopupHost.Width, PopupHost.Height));
                            this.CurrentFontListbox.RadialMenuFontListBox.Size = PopupHost.Size;
                        }
                        // The current point and argument become the new baseline, which makes the
                        // next zoom step incremental.
                        _ptFirst = _ptSecond;
                        _iArguments = (int)(gi.ullArguments & ULL_ARGUMENTS_BIT_MASK);
                        Invalidate();
                        if (this.PopupHost != null)
                        {
                            PopupHost.Invalidate();
                        }
                        this.PerformLayout();
                    }
                    break;
                // Pan: the begin message stores the touch point. Later messages either drag the
                // popup or, when a slider is shown and the touch is outside the circle check,
                // drive the slider.
                case GID_PAN:

                    if (gi.dwFlags == GF_BEGIN)
                    {
                        this._ptFirst.X = gi.ptsLocation.x;
                        this._ptFirst.Y = gi.ptsLocation.y;
                    }
                    else
                    {
                        this._ptSecond.X = gi.ptsLocation.x;
                        this._ptSecond.Y = gi.ptsLocation.y;

                        //Translate the mouse X and Y to moving the radial menu continuously as like the mouse operation.
                        if (!SliderVisibility)
                        {
                            // Places the popup so its centre sits under the finger: the touch
                            // point minus half the width and height.
                            this.touchPopUpPoint = new Point(_ptSecond.X - this.Width / 2, _ptSecond.Y - this.Height / 2);
                            if (this.CurrentFontListbox != null && this.PopupHost != null)
                            {
                                // While a font list box is open, the vertical position is pinned
                                // to the host's current Y, so the pan only moves the popup
                                // horizontally.
                                touchPopUpPoint.Y = PopupHost.Location.Y;
                            }
                            //Prevent the window from going out of the desktop screen.
                            if (Screen.PrimaryScreen.Bounds.Width < touchPopUpPoint.X + Width)
                            {
                                // Right-edge overflow is mirrored back by three quarters of the
                                // width plus the overshoot. With a screen width of 1920, width 200
                                // and X 1800, 2000 > 1920, so X becomes 1920 − (1800 + 150 + 200 −
                                // 1920) = 1690.
                                touchPopUpPoint = new Point(Screen.PrimaryScreen.Bounds.Width - (touchPopUpPoint.X + 3 * Width / 4 + Width - Screen.PrimaryScreen.Bounds.Width), touchPopUpPoint.Y);
                            }
                            //Prevent the window from going out of the desktop corner.
                            if (Screen.PrimaryScreen.Bounds.X > touchPopUpPoint.X)
                            {
                                // A negative X is reflected across the screen's left bound. For
                                // example, −50 becomes 50 when Bounds.X is 0. SetLocation then
                                // repeats the whole clamping.
                                touchPopUpPoint = new Point(Screen.PrimaryScreen.Bounds.X + (-touchPopUpPoint.X), touchPopUpPoint.Y);
                                SetLocation();
                            }
                            //Prevent the window from going out of the desktop screen.
                            if (CurrentFontListbox == null)
                            {
                                // The vertical clamps mirror the horizontal ones and are skipped
                                // while a font list box is open, because Y is pinned then.
                                if (Screen.PrimaryScreen.Bounds.Height < touchPopUpPoint.Y + Height)
                                {
                                    touchPopUpPoint = new Point(touchPopUpPoint.X, Screen.PrimaryScreen.Bounds.Height - (touchPopUpPoint.Y + 3 * Height / 4 + Height - Screen.PrimaryScreen.Bounds.Height));
                                }
                                //Prevent the window from going out of the desktop corner.
                                if (Screen.PrimaryScreen.Bounds.Y > touchPopUpPoint.Y)
                                {
                                    touchPopUpPoint = new Point(touchPopUpPoint.X, Screen.PrimaryScreen.Bounds.Y + (-touchPopUpPoint.Y));
                                    SetLocation();
                                }
                            }

                            // The clamped point is applied to the host only here; SetLocation only
                            // adjusts touchPopUpPoint.
                            if (this.PopupHost != null)
                            {
                                this.PopupHost.Location = touchPopUpPoint;
                            }
                            Invalidate();
                            if (this.PopupHost != null)
                            {
                                PopupHost.Invalidate();
                            }
                            // The baseline moves only on this path. The slider branch below leaves
                            // _ptFirst unchanged.
                            _ptFirst = _ptSecond;
                        }
                        else if (this.PopupHost != null)
                        {
                            // The touch point is converted from screen coordinates to coordinates
                            // relative to the popup host before the circle test.
                            Point mousepoint = new Point(_ptSecond.X - this.PopupHost.Location.X, _ptSecond.Y - this.PopupHost.Location.Y);
                            // When CheckInSideTheCircle accepts the point, the pan moves the popup
                            // exactly as in the no-slider case. Otherwise the drag is treated as
                            // input to the slider.
                            if (CheckInSideTheCircle(mousepoint))
                            {
                                this.touchPopUpPoint = new Point(_ptSecond.X - this.Width / 2, _ptSecond.Y - this.Height / 2);
                                if (this.CurrentFontListbox != null && this.PopupHost != null)
                                {
                                    touchPopUpPoint.Y = PopupHost.Location.Y;
                                }
                                //Prevent the window from going out of the desktop screen.
                                if (Screen.PrimaryScreen.Bounds.Width < touchPopUpPoint.X + Width)
                                {
                                    touchPopUpPoint = new Point(Screen.PrimaryScreen.Bounds.Width - (touchPopUpPoint.X + 3 * Width / 4 + Width - Screen.PrimaryScreen.Bounds.Width), touchPopUpPoint.Y);
                                }
                                //Prevent the window from going out of the desktop corner.
                                if (Screen.PrimaryScreen.Bounds.X > touchPopUpPoint.X)
                                {
                                    touchPopUpPoint = new Point(Screen.PrimaryScreen.Bounds.X + (-touchPopUpPoint.X), touchPopUpPoint.Y);
                                    SetLocation();
                                }
                                //Prevent the window from going out of the desktop screen.
                                if (CurrentFontListbox == null)
                                {
                                    if (Screen.PrimaryScreen.Bounds.Height < touchPopUpPoint.Y + Height)
                                    {
                                        touchPopUpPoint = new Point(touchPopUpPoint.X, Screen.PrimaryScreen.Bounds.Height - (touchPopUpPoint.Y + 3 * Height / 4 + Height - Screen.PrimaryScreen.Bounds.Height));
                                    }
                                    //Prevent the window from going out of the desktop corner.
                                    if (Screen.PrimaryScreen.Bounds.Y > touchPopUpPoint.Y)
                                    {
                                        touchPopUpPoint = new Point(touchPopUpPoint.X, Screen.PrimaryScreen.Bounds.Y + (-touchPopUpPoint.Y));
                                        SetLocation();
                                    }
                                }
                                if (this.PopupHost != null)
                                {
                                    this.PopupHost.Location = touchPopUpPoint;
                                }
                                Invalidate();
                                if (this.PopupHost != null)
                                {
                                    PopupHost.Invalidate();
                                }
                            }
                            else
                            {
                                // Outside the circle, the point sets the angle. The slider is told
                                // of a new value only when that angle is non-zero, and Populate
                                // runs either way.
                                SetAngleValue(mousepoint);
                                if (Angle != 0)
                                    this.RadialSlider.ValueChanged(mousepoint);
                                Populate();
                            }
                        }
                    }
                    break;
                // Rotate: begin and end clear the argument baseline. Each update turns the change
                // in rotation angle into a change of _startAngle, amplified six times.
                case GID_ROTATE:
                    switch (gi.dwFlags)
                    {
                        case GF_BEGIN:
                            _iArguments = 0;
                            break;
                        case GF_END:
                            _iArguments = 0;
                            break;
                        default:
                            {
                                _ptFirst.X = gi.ptsLocation.x;
                                _ptFirst.Y = gi.ptsLocation.y;
                                // The first update after a begin has a zero baseline, so its full
                                // absolute angle is applied. Later updates apply only the
                                // difference from the previous argument.
                                int iCurrentArguments = (int)(gi.ullArguments & ULL_ARGUMENTS_BIT_MASK);
                                double dblAngle = ArgToRadians(iCurrentArguments);
                                if (_iArguments != 0)
                                {
                                    dblAngle -= ArgToRadians(_iArguments);
                                }
                                _iArguments = iCurrentArguments;
                                // Example: going from argument 32768 to 34000 adds about
                                // 1232/65535 × 4π ≈ 0.236 rad. Six times that, about 1.42, is
                                // subtracted from _startAngle.
                                _startAngle -= (dblAngle * 6);
                                Invalidate();
                            }
                            break;
                    }
                    break;
                // Two-finger tap and the begin of press-and-tap only trigger a repaint. GID_BEGIN,
                // GID_END and unknown IDs are accepted without action.
                case GID_TWOFINGERTAP: this.Invalidate();
                    break;
                case GID_PRESSANDTAP:
                    if (gi.dwFlags == GF_BEGIN)
                    {
                        this.Invalidate();
                    }
                    break;
                case GID_BEGIN: break;
                case GID_END: break;
                default:

                    break;
            }
            return true;
        }
        /// <summary>
        /// Maps a gesture argument in the range 0–65535 linearly onto about −2π to +2π. An argument
        /// of 0 gives −6.283, 32768 gives about 0, and 65535 gives about +6.283.
        /// </summary>
        protected static double ArgToRadians(long arg)
        {
            return ((arg / 65535.0d) * 4 * 3.14159265) - 6.2831853;
        }
        /// <summary>
        /// Re-applies the primary-screen clamping to touchPopUpPoint only; callers assign the
        /// result to the host afterwards. Vertical checks are skipped while a font list box is
        /// open. Any exception during the adjustment is swallowed, leaving the point at whatever
        /// value it had reached.
        /// </summary>
        private void SetLocation()
        {
            try
            {
                //Prevent the window from going out of the desktop screen.
                if (Screen.PrimaryScreen.Bounds.Width < touchPopUpPoint.X + Width)
                {
                    touchPopUpPoint = new Point(Screen.PrimaryScreen.Bounds.Width - (touchPopUpPoint.X + 3 * Width / 4 + Width - Screen.PrimaryScreen.Bounds.Width), touchPopUpPoint.Y);
                }
                //Prevent the window from going out of the desktop corner.
                if (Screen.PrimaryScreen.Bounds.X > touchPopUpPoint.X)
                {
                    touchPopUpPoint = new Point(Screen.PrimaryScreen.Bounds.X + (-touchPopUpPoint.X), touchPopUpPoint.Y);
                }
                //Prevent the window from going out of the desktop screen.
                if (CurrentFontListbox == null)
                {
                    if (Screen.PrimaryScreen.Bounds.Height < touchPopUpPoint.Y + Height)
                    {
                        touchPopUpPoint = new Point(touchPopUpPoint.X, Screen.PrimaryScreen.Bounds.Height - (touchPopUpPoint.Y + 3 * Height / 4 + Height - Screen.PrimaryScreen.Bounds.Height));
                    }
                    //Prevent the window from going out of the desktop corner.
                    if (Screen.PrimaryScreen.Bounds.Y > touchPopUpPoint.Y)
                    {
                        touchPopUpPoint = new Point(touchPopUpPoint.X, Screen.PrimaryScreen.Bounds.Y + (-touchPopUpPoint.Y));
                    }
                }
                //Prevent the window from going out of the desktop screen.
                if (Screen.PrimaryScreen.Bounds.Width < touchPopUpPoint.X)
                {
                    // If the point still lies past the right edge after clamping, the method calls
                    // itself and clamps again. The same applies to the bottom edge below.
                    SetLocation();
                }
                //Prevent the window from going out of the desktop screen.
                if (CurrentFontListbox == null)
                {
                    if (Screen.PrimaryScreen.Bounds.Height < touchPopUpPoint.Y)
                    {
                        SetLocation();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Intercepts the gesture messages. WM_GESTURENOTIFY opts into all gestures, and WM_GESTURE
        /// is decoded. Every message, handled or not, still reaches the base WndProc.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            bool bHandled = false;
            switch (m.Msg)
            {
                case WM_GESTURE:
                    // Decode the Touch-message and invoke event handler with corresponding GestureEvent object
                    bHandled = DecodeGesture(ref m);
                    break;
                case WM_GESTURENOTIFY:
                    // A single configuration entry with ID 0 and GC_ALLGESTURES asks the system to
                    // deliver every gesture type with nothing blocked. If SetGestureConfig fails,
                    // an exception is thrown from inside message processing.
                    GESTURECONFIG gc; gc.dwID = 0; gc.dwWant = GC_ALLGESTURES; gc.dwBlock = 0;
                    if (!SetGestureConfig(Handle, 0, 1, ref gc, _gestureConfigSize))
                        throw new Exception("Error in execution of SetGestureConfig");
                    bHandled = true;

                    break;
                default: bHandled = false; break;
            }
            // The base handler runs after decoding. Setting Result afterwards ensures the handled
            // value of 1 is what the sender receives.
            base.WndProc(ref m);

            if (bHandled)
            {
                // Mark the message as handled
                try
                {
                    m.Result = new IntPtr(1);
                }
                catch (Exception) { }
            }

        }

        /// <summary>
        /// Unchecks every RadialMenuItem whose GroupName equals item's, across the top-level items
        /// and, through CheckOption, all nested submenus. item itself is unchecked too if it is
        /// reached, so checking it has to happen after this call. Two null group names compare
        /// equal, so ungrouped items match one another.
        /// </summary>
        void CheckOptionCheckedState(RadialMenuItem item)
        {
            foreach (Control itemType in Items)
            {
                if (itemType is RadialMenuItem)
                {
                    if (item.GroupName == ((itemType as RadialMenuItem)).GroupName)
                    {
                        (itemType as RadialMenuItem).Checked = false;
                    }
                    // Only items that have children are descended into, which keeps the recursion
                    // limited to real submenus.
                    if ((itemType as RadialMenuItem).Items.Count > 0)
                    {
                        CheckOption(item, (itemType as RadialMenuItem));
                    }

                }
            }
        }
        /// <summary>
        /// Depth-first helper for CheckOptionCheckedState. It applies the same group-name
        /// unchecking to CheckItem's children and recurses into any child that has items of its
        /// own.
        /// </summary>
        void CheckOption(RadialMenuItem item, RadialMenuItem CheckItem)
        {
            foreach (Control itemType in CheckItem.Items)
            {
                if (itemType is RadialMenuItem)
                {
                    if (item.GroupName == ((itemType as RadialMenuItem)).GroupName)
                    {
                        (itemType as RadialMenuItem).Checked = false;
                    }
                    if ((itemType as RadialMenuItem).Items.Count > 0)
                    {
                        CheckOption(item, (itemType as RadialMenuItem));
                    }
                }
            }
        }
    }
}
