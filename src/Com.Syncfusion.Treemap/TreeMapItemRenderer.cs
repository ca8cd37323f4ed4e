/*
 * Draws the tree map's tiles on a canvas (or places views from the parent's adapter), turns
 * touches into selection, drill-down and tooltip actions, and shows tooltips that hide themselves
 * after a delay. Draw rebuilds the hit rectangles in rectang, and OnTouchEvent maps a rectangle's
 * index straight to the same index in the parent's RootTreeMapItems, so the two lists must stay in
 * the same order. A Down event picks selectedItem and tappedItem; the following Up event reads
 * them to decide whether to show a tooltip or zoom in. Tooltip display runs OnToolTipTouched, then
 * SetBounds, then the show animation and AutoHideTooltip, whose delayed runnable later calls
 * HideTooltip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Java.Lang;
using Org.Json;
using Exception = System.Exception;
using Math = System.Math;
using Object = Java.Lang.Object;

using RectangleF = Android.Graphics.RectF;

namespace Com.Syncfusion.Treemap
{
    internal class TreeMapItemRenderer : FrameLayout
    {
        private Paint paint= new Paint();
        /// <summary>
        /// Hit rectangles rebuilt on every Draw; index i belongs to RootTreeMapItems[i].
        /// </summary>
        private List<RectangleF> rectang = new List<RectangleF>();
        private bool isSelected;
        /// <summary>
        /// Set on Down and kept until the next Down, so the Up handler reads the item chosen by the
        /// preceding press.
        /// </summary>
        private TreeMapItem selectedItem;
        private int selectedPointX;
        private int selectedPointY;
        private Handler handler;
        private Runnable runnable;
        private object itemData;
        /// <summary>
        /// The item that a click drills into; null after a zoom out, so the following Up does
        /// nothing with it.
        /// </summary>
        private TreeMapItem tappedItem;
        /// <summary>
        /// Press position on Down, compared on Up to tell a click from a drag.
        /// </summary>
        private int touchXPoint;
        private int touchYPoint;
        internal ObviTro TreeMapParent;
        public TreeMapItemRenderer(Context context)
            : base(context)
        {
            // ViewGroup subclasses skip drawing by default; without this call, Draw would not
            // paint the tiles.
            this.SetWillNotDraw(false);
        }

        public TreeMapItemRenderer(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.SetWillNotDraw(false);
        }

        public TreeMapItemRenderer(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
            this.SetWillNotDraw(false);
        }

        /// <summary>
        /// Constructor used by the Xamarin runtime when it wraps an existing Java instance.
        /// </summary>
        protected TreeMapItemRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// To show the tooltip.
        /// </summary>
        internal TooltipView TooltipView { get; set; }
        /// <summary>
        /// Tooltip View
        /// </summary>
        internal View Tooltip { get; set; }

        /// <summary>
        /// Always returns true, so Android keeps sending the Move and Up events of a gesture after
        /// its Down has been consumed.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            var x = (int)e.GetX();
            var y = (int)e.GetY();
            bool isClick = false;
            RectangleF headerFrame = new RectangleF();
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    {
                        touchXPoint = x;
                        touchYPoint = y;
                        // Each rectangle under the finger toggles its item: an unselected item is
                        // added to the selection, and Single mode first clears the selection; a
                        // selected item is removed.
                        foreach (var rect in rectang)
                        {
                            if (rect.Contains(x, y))
                            {
                                selectedPointX = x;
                                selectedPointY = y - 60;
                                selectedItem = TreeMapParent.RootTreeMapItems[rectang.IndexOf(rect)];
                                isSelected = true;
                                if (!TreeMapParent.SelectedNodes.Contains(selectedItem))
                                {
                                    if (TreeMapParent.SelectionMode == Enums.SelectionMode.Single)
                                    {
                                        TreeMapParent.SelectedNodes.Clear();
                                        TreeMapParent.SelectedItems.Clear();
                                    }

                                    // If the parent has Items, the TreeMapItem itself is selected;
                                    // otherwise each object in the item's Data list is added or
                                    // removed separately.
                                    if (TreeMapParent.Items.Count() != 0)
                                    {
                                        TreeMapParent.SelectedItems.Add(selectedItem);
                                    }
                                    else
                                    {
                                        var list = (List<object>)selectedItem.Data;
                                        if (list != null)
                                        {
                                            foreach (var item in list)
                                            {
                                                TreeMapParent.SelectedItems.Add(item);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (TreeMapParent.Items.Count() != 0)
                                    {
                                        TreeMapParent.SelectedItems.Remove(selectedItem);
                                    }
                                    else
                                    {
                                        foreach (var item in (List<object>)selectedItem.Data)
                                        {
                                            TreeMapParent.SelectedItems.Remove(item);
                                        }
                                    }
                                }
                                Invalidate();
                            }
                        }

                        // A tap inside the selected tile targets that tile, unless it lands on the
                        // drill-down header, which zooms out. Otherwise the headers are searched,
                        // and the first tile lying fully inside the tapped header becomes the
                        // drill-down target.
                        if (TreeMapParent.EnableDrilldown)
                        {
                            if (selectedItem != null && isSelected && selectedItem.Frame.Contains(x, y))
                            {
                                if (TreeMapParent.DrilldownHeaderRect != null && TreeMapParent.DrilldownHeaderRect.Contains(x, y))
                                {
                                    TreeMapParent.ZoomOut();
                                    tappedItem = null;
                                }
                                else
                                {
                                    tappedItem = selectedItem;
                                }
                            }
                            else
                            {
                                foreach (var header in TreeMapParent.Headers)
                                {
                                    if (header.Frame != null && header.Frame.Contains(x, y))
                                    {
                                        if (header.IsDrilldownHeader && TreeMapParent.DrilldownHeaderRect.Contains(x, y))
                                        {
                                            TreeMapParent.ZoomOut();
                                            tappedItem = null;
                                            break;
                                        }

                                        headerFrame = header.Frame;
                                        var firstOrDefault = rectang.Where((rect) =>
                                        {
                                            return headerFrame.Contains(rect);
                                        }).FirstOrDefault();
                                        var rectIndex = rectang.IndexOf(firstOrDefault);
                                        if (rectIndex >= 0)
                                        {
                                            tappedItem = TreeMapParent.RootTreeMapItems[rectIndex];
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        // Refreshed after every Down, whether or not a tile was hit, from the Data
                        // of each node in SelectedNodes.
                        TreeMapParent.SelectedTreeItems = GetSelectedItems();
                        break;

                    }
                case MotionEventActions.Up:
                {

                        if (selectedItem != null && selectedItem.Frame.Contains(x, y))
                        {
                            // Tooltips appear only when drill-down is off, or when the tapped item
                            // is a leaf and so cannot be drilled into.
                            if (TreeMapParent.EnableDrilldown && (tappedItem != null && tappedItem.IsLeafItem) || !TreeMapParent.EnableDrilldown)
                            {
                                OnToolTipTouched(e);
                            }
                        }
                        // A click means the finger moved no more than 5 × DENSITY pixels on each
                        // axis; with DENSITY 2, that is up to 10 pixels.
                        if (Math.Abs(touchXPoint - x) <= 5 * ObviTro.DENSITY && Math.Abs(touchYPoint - y) <= 5 * ObviTro.DENSITY)
                        {
							isClick=true;
                        }

						if (TreeMapParent.EnableDrilldown & isClick)
						{
							if (tappedItem != null)
							{
								TreeMapParent.ZoomIn(tappedItem);
							}
						}
						isSelected = false;


						Invalidate();
                    break;
                }
            }
            return true;
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);


            float strokewidth = (float)TreeMapParent.LeafItemSettings.StrokeWidth;
            // A new list on each pass, so tiles left over from a previous layout or drill level no
            // longer answer touches.
            rectang =new List<RectangleF>(); 
            foreach (var item in TreeMapParent.RootTreeMapItems)
            {
                // Hit frame built from the item's position and the stroke width; for left 10, top
                // 20, width 100, height 50 and stroke 2, it gives (12, 22, 106, 66).
                RectangleF rect = new RectangleF((float)item.LeftPosition + strokewidth, (float)item.TopPosition + strokewidth, ((float)item.ItemWidth - (2 * strokewidth)) + ((float)item.LeftPosition), (float)item.TopPosition - (2 * strokewidth) + (float)item.ItemHeight);
                item.Frame = rect;
                if (TreeMapParent.Adapter != null)
                {
                    // The adapter view is created only once per item and is then moved and resized
                    // on every redraw to match the item's current layout.
                    if (item.CustomView == null)
                    {
                        item.CustomView = TreeMapParent.Adapter.GetTreeMapItemView(item);
                        AddView(item.CustomView);
                    }
                    if (item.CustomView != null)
                    {
                        item.CustomView.SetX((float)item.LeftPosition);
                        item.CustomView.SetY((float)item.TopPosition);
                        item.CustomView.LayoutParameters = new LayoutParams((int)item.ItemWidth, (int)item.ItemHeight);
                        rectang.Add(rect);
                    }
                }
                if (item.CustomView == null)
                {
                    rectang.Add(rect);
                    paint.SetStyle(Paint.Style.Fill);
                    paint.Color = new Android.Graphics.Color(item.Color);
                    // Opacity is a fraction from 0 to 1; for 0.5, the cast gives 0, which is not
                    // 255, so alpha becomes 127. Setting Color for the next item brings alpha back
                    // from that item's color.
                    if ((int)item.Opacity != 255)
                    {
                        paint.Alpha = (int)(item.Opacity * 255);
                    }
                    canvas.DrawRect((float)item.LeftPosition, (float)item.TopPosition, (float)item.ItemWidth + (float)item.LeftPosition, ((float)item.TopPosition) + (float)item.ItemHeight, paint);
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.Color = new Android.Graphics.Color(item.ItemBackgroundColor);
                    paint.Color = new Android.Graphics.Color(TreeMapParent.LeafItemSettings.StrokeColor);
                    paint.StrokeWidth = (float)TreeMapParent.LeafItemSettings.StrokeWidth;

                    // The border is drawn only for a positive stroke width; zero leaves the tiles
                    // without a border.
                    if (TreeMapParent.LeafItemSettings.StrokeWidth > 0)
                    {
                        canvas.DrawRect((float)item.LeftPosition, (float)item.TopPosition, (float)item.ItemWidth + (float)item.LeftPosition, ((float)item.TopPosition) + (float)item.ItemHeight, paint);
                    }

                }
            }


            if (TreeMapParent.HighlightOnSelection)
            {
                paint.SetStyle(Paint.Style.Stroke);
                paint.Color = new Android.Graphics.Color(TreeMapParent.HighlightStrokeColor);
                paint.StrokeWidth = (float)TreeMapParent.HighlightStrokeWidth;

                // The highlight is drawn after all tiles so that it shows on top of them and of
                // their borders.
                for (int i = 0; i<TreeMapParent.SelectedNodes.Count; i++)
                {
                    canvas.DrawRect((float)TreeMapParent.SelectedNodes[i].LeftPosition, (float)TreeMapParent.SelectedNodes[i].TopPosition, (float)TreeMapParent.SelectedNodes[i].ItemWidth + (float)TreeMapParent.SelectedNodes[i].LeftPosition, ((float)TreeMapParent.SelectedNodes[i].TopPosition) + (float)TreeMapParent.SelectedNodes[i].ItemHeight, paint);
                }
            }
        }

        /// <summary>
        /// Releases the Java-backed paint, handler and runnable and drops the parent reference.
        /// Each Handle check skips an object whose Java peer is already gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (TreeMapParent != null)
            {
                TreeMapParent = null;
            }
            if (paint!= null && paint.Handle != IntPtr.Zero)
            {
                paint.Dispose();
               paint = null;
            }
            if (handler != null && handler.Handle != IntPtr.Zero)
            {
                handler.Dispose();
                handler = null;
            }
            if (runnable != null && runnable.Handle != IntPtr.Zero)
            {
                RemoveCallbacks(runnable);
                runnable = null;
            }
            if (TooltipView != null && TooltipView.Handle != IntPtr.Zero)
            {
				TooltipView.Dispose();
				TooltipView = null;
			}
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text bounds plus margins; a 40×12 label with margins of 5 on every side measures 50×22.
        /// The text bounds are also written into labelRect for the caller.
        /// </summary>
        private static SizeF MeasureLabel(string label, Rect labelRect,Paint paintText,float leftMargin, float topMargin, float rightMargin, float bottomMargin)
        {
            paintText.GetTextBounds(label, 0, label.Length, labelRect);
            SizeF size = new SizeF();
            size.Width = labelRect.Width() + leftMargin + rightMargin;
            size.Height = labelRect.Height() + topMargin + bottomMargin;
            return size;
        }

        /// <summary>
        /// Each node's Data is added as a single entry, not unpacked; nodes with null Data are left
        /// out.
        /// </summary>
        private List<object> GetSelectedItems()
        {
            List<object> datasourceItems = new List<object>();
            foreach (var items in TreeMapParent.SelectedNodes)
            {
                if (items.Data != null)
                {
					datasourceItems.Add(items.Data);
				}
			}
            return datasourceItems;
        }

        /// <summary>
        /// Any tooltip that is still shown is removed and disposed first, so no more than one
        /// tooltip from this renderer is shown at a time.
        /// </summary>
        private void OnToolTipTouched(MotionEvent e)
        {
            var tooltipSetting = this.TreeMapParent.TooltipSettings;
            if (TreeMapParent.ShowTooltip)
            {
                if (TooltipView != null)
                {
                    TooltipView.RemoveView(Tooltip);
                    TreeMapParent.RemoveView(TooltipView);
                    TooltipView.Dispose();
                    TooltipView = null;
                }

                TooltipView = new TooltipView(Context);
                TooltipView.TooltipSettings = tooltipSetting;
                tooltipSetting.Context = TooltipView.Context;
                // Data source for the tooltip, in order: the first element of Data, then
                // BoundedObject, then ItemDataSource.
                if (selectedItem.Data != null)
                {
                    itemData = selectedItem.Data[0];
                }
                else if (selectedItem.Data == null && selectedItem.BoundedObject != null)
                {
                  
                    itemData = selectedItem.BoundedObject;
                }
                else
                {
                    itemData = selectedItem.ItemDataSource;
                }
                // The tooltip is placed at the centre of the item's Bounds, not at the touch
                // point.
                var x = (int)(selectedItem.Bounds.CenterX() );
                var y = (int)(selectedItem.Bounds.CenterY() );
                SetBounds(x, y, tooltipSetting);
            }
        }

        /// <summary>
        /// Prefers a custom view from the tooltip settings and falls back to a text view built from
        /// the weight value; without item data, nothing is shown.
        /// </summary>
        private void SetBounds(int x, int y, TooltipSetting tooltipSettings)
        {
            if (itemData != null)
            {
                Tooltip = tooltipSettings.GetView(itemData, TreeMapParent.Context);
                if (Tooltip == null)
                {
                    TooltipView.IsDefaultView=true;
                    Tooltip = GetDefaultView(itemData, tooltipSettings, TooltipView);
                }

                if (Tooltip != null)
                {
                    // A view that has never been measured reports 0×0, so it is measured here
                    // before its height is used to place it.
                    if (Tooltip.MeasuredWidth == 0 && Tooltip.MeasuredHeight == 0)
                    {
                        Tooltip.Measure(Width, Height);
                    }
                    // A tile taller than the tooltip moves the anchor up by a quarter of the
                    // tooltip height, otherwise down. With a tooltip 80 high and a centre y of
                    // 300, a 200-high tile gives 280 and a 60-high tile gives 320.
                    if (selectedItem.ItemHeight > Tooltip.MeasuredHeight)
                    {
                        y -= Tooltip.MeasuredHeight/4;
                    }
                    else
                    {
                        y = (int)(selectedItem.Bounds.CenterY() + Tooltip.MeasuredHeight/4);
                    }
                    TooltipView.CalculateSizeAndPosition(TooltipView, x, y, Width, Height, Tooltip);
                    // The default view is not added as a child; only a custom view is placed
                    // inside TooltipView.
                    if (!TooltipView.IsDefaultView)
                    {
                        TooltipView.AddView(Tooltip);
                    }
                    TreeMapParent.AddView(TooltipView);
                    TooltipView.BringToFront();
                    TooltipView.Invalidate();
                    TooltipAnimationStart(TooltipView);
                    AutoHideTooltip(tooltipSettings, TooltipView);
                }
            }
        }

        private void TooltipAnimationStart(View view)
        {
            if (view.Animation == null)
            {
                view.StartAnimation(AnimationUtils.LoadAnimation(TreeMapParent.Context, Resource.Animation.Scale_in));
            }
        }

        /// <summary>
        /// Duration is scaled by 1000 because PostDelayed takes milliseconds; an infinite duration
        /// posts nothing, so the tooltip stays until the next one replaces it.
        /// </summary>
        private void AutoHideTooltip(TooltipSetting tooltipSetting, TooltipView tooltipView)
        {
            var time = tooltipSetting.Duration * 1000;
            if (handler == null)
            {
                // Created lazily on the thread that handles touches, which for a view is the UI
                // thread, so the delayed hide runs there too.
                handler = new Handler();
            }
            if (!(double.IsPositiveInfinity(time) || double.IsNegativeInfinity(time)))
            {
                // Cancels the hide timer of the previous tooltip, so an earlier timer cannot hide
                // the new tooltip too soon.
                if (runnable != null && runnable.Handle != IntPtr.Zero)
                {
                    if (handler!= null && handler.Handle != IntPtr.Zero)
                    {
                        handler.RemoveCallbacks(runnable);
                    }
                    runnable = null;
                }

                runnable = new Runnable(HideTooltip);
                if (handler!=null && handler.Handle !=IntPtr.Zero)
                {
                    handler.PostDelayed(runnable, time);
                }
            }
        }

        /// <summary>
        /// Runs when the delay ends; it drops the spent runnable and then animates and removes the
        /// current tooltip if it still exists.
        /// </summary>
        private void HideTooltip()
        {
            if (runnable != null && runnable.Handle != IntPtr.Zero)
            {
                if (handler != null && handler.Handle != IntPtr.Zero)
                {
                    handler.RemoveCallbacks(runnable);
                }
                runnable = null;
            }
            if (TooltipView != null && TooltipView.Handle != IntPtr.Zero)
            {
                TooltipAnimationEnd(TooltipView);
            }
        }

        /// <summary>
        /// Starts the scale-out animation, then clears it and takes the view out of the parent in
        /// the same call.
        /// </summary>
        private void TooltipAnimationEnd(View tooltipView)
        {
            tooltipView.StartAnimation(AnimationUtils.LoadAnimation(TreeMapParent.Context, Resource.Animation.Scale_out));
            if (tooltipView.Animation != null && tooltipView != null)
            {
                tooltipView.ClearAnimation();
                TreeMapParent.RemoveView(tooltipView);
                tooltipView = null;
            }
        }

        /// <summary>
        /// Builds a text view that shows the item's value at WeightValuePath; it returns null when
        /// no path is set, and then no tooltip is shown.
        /// </summary>
        private View GetDefaultView(object itemData, TooltipSetting tooltipSetting, TooltipView tooltipView)
        {
            string binding = TreeMapParent.WeightValuePath;
            string tooltipValue = null;
            if (string.IsNullOrEmpty(binding))
            {
                return null;
            }
            // JSON items are read with GetDouble; any other object is read through reflection from
            // the public property named by the path.
            var obj = itemData as JSONObject;
            if (obj != null)
            {
                JSONObject json = obj;
                if (json != null)
                {
                    tooltipValue =json.GetDouble(binding).ToString();
                }
            }
            else
            {
                tooltipValue = itemData.GetType().GetProperty(binding).GetValue(itemData, null).ToString();
            }

            var labelRect = new Rect();

            float leftMargin = tooltipSetting.MarginLeft;
            float topMargin = tooltipSetting.MarginTop;
            float rightMargin = tooltipSetting.MarginRight;
            float bottomMargin = tooltipSetting.MarginBottom;
            // Uses the shared drawing paint for measurement; Draw resets the style and color it
            // needs each time, but the text size and typeface set here stay on it.
            paint.TextSize = tooltipSetting.TextSize;
            paint.SetTypeface(tooltipSetting.TypeFace);
            var size = MeasureLabel(tooltipValue, labelRect, paint, leftMargin, topMargin, rightMargin, bottomMargin);
            tooltipView.LabelRect = labelRect;
            TextView defaultTooltip = new TextView(Context)
            {
                Text = tooltipValue
            };
            defaultTooltip.SetWidth((int)size.Width);
            defaultTooltip.SetHeight((int)size.Height);
            // The measured text is also stored in the settings and passed on to tooltipView
            // through LabelRect.
            tooltipSetting.Value = tooltipValue;

            return defaultTooltip;
        }
    }
}
