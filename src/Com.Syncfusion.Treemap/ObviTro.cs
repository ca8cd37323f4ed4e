/*
 * Lays out weighted data items as nested rectangles inside an Android frame view, and manages
 * their colors, labels, legend, selection and animated drill-down. Setting data, layout or color
 * properties calls Refresh, which does nothing until OnSizeChanged has stored the view size.
 * Refresh then clears headers, labels and legends, carves the legend out of the area, groups the
 * data level by level and sizes each group with a squarified or slice-and-dice pass. The inflated
 * item, tile and label renderers read the shared lists RootTreeMapItems, Headers and Labels, and
 * are invalidated to redraw. Drill-down pushes the current state onto parallel stacks once a zoom
 * animation ends, and zooming out pops it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Linq;
using Android.Views.Animations;
using Android.Animation;
using System.Text.RegularExpressions;
using Syncfusion.Licensing;
using Android.Content.Res;
using Org.Json;

namespace Com.Syncfusion.Treemap
{
	public partial class ObviTro : FrameLayout
	{
		/// <summary>
		/// Height of the drill-down header strip in density-independent units;
		/// CalculateDrilldownHeaderBounds multiplies it by DENSITY, so at density 2 the strip is 64
		/// pixels tall.
		/// </summary>
		const float DrillDownHeaderHeight = 32;
		/// <summary>
		/// Scale applied to level header heights; Init sets it to the display density, so a level
		/// header height of 20 becomes 40 pixels at density 2.
		/// </summary>
		internal static float headerDensity = 1.0f;
		/// <summary>
		/// Static display density shared by every instance; it holds -1 until an instance runs
		/// Init, and each Init overwrites it with that instance's density.
		/// </summary>
		internal static float DENSITY = -1;
		/// <summary>
		/// Items drawn as selected; the HighlightOnSelection, SelectionMode and LayoutType setters
		/// and every Refresh (through SetDefaultProperties) empty it.
		/// </summary>
		internal IList<TreeMapItem> SelectedNodes;
		/// <summary>
		/// Current list of laid-out items the renderers draw; each grouping pass replaces it level
		/// by level, so after a pass it holds the deepest generated level.
		/// </summary>
		internal IList<TreeMapItem> RootTreeMapItems;
		/// <summary>
		/// Last item list the grouping passes produced or labeled; the LeafItemSettings setter
		/// regenerates labels from it when the settings change after a layout exists.
		/// </summary>
		internal IList<TreeMapItem> mTreeMapItems;
        internal BackgroundTilesRenderer TileLayer;
		/// <summary>
		/// Group header rectangles built by CreateBackground and CreateDrilldownHeader;
		/// ZoomInAnimation searches it for the header around a tapped item, and drill-down saves it
		/// in PreviousHeaders.
		/// </summary>
		internal List<TreeMapHeader> Headers;
		internal List<TreeMapLabel> Labels;
		internal List<Legend> Legends;
		/// <summary>
		/// Scratch list of wrapped lines shared by LabelWrap, GetLabelSplit and SplitString for the
		/// label being processed; LabelWrap replaces it with GetLabelSplit's result.
		/// </summary>
		List<string> labelList;
		IList<TreeMapLevel> mLevels;
		private Style labelStyle;
		IList<TreeMapItem> mItems;
		bool mHighlightOnSelection;

        Enums.SelectionMode mSingleSelection;
        /// <summary>
        /// Item list passed to the most recent GenerateLabels call; SetLabelText compares its count
        /// with Headers.Count to decide whether labels are treated as centered.
        /// </summary>
        IList<TreeMapItem> itemsList;
		IList<object> mSelectedTreeItems;
		private ObservableCollection<object> selectedItems;
		bool mShowTooltip;
		ColorMapping mtreeMapColorMapping;
		Enums.LayoutType mLayoutTypes;
        string mWeightValuePath;
		string mColorValuePath;
		LeafItemSetting mLeafItemSettings = null;
		LegendSetting legendSettings;
        object mDataSource;
		TreeMapAdapter adapter;
		Size treeMapSize;
		Size controlSize;
		Size legendSize;	
		LabelOverflowMode overflowMode;
		LabelRenderer labelLayer;
		/// <summary>
		/// Set by SplitString when a shortened line needs the ellipsis, and reset after that line
		/// is added.
		/// </summary>
		bool isLabelExt;
		TooltipSetting tooltipSettings;
		internal TreeMapItemRenderer ItemLayout { get; set; }

        internal TooltipDrawingEventArgs TooltipDrawingEventArgs { get; set; }
        internal TreeMapSelectedEventArgs TreeMapSelectedEventArgs { get; set; }
        internal double LegendXPosition { get; set; }
        internal double LegendYPosition { get; set; }
		/// <summary>
		/// Item list that ZoomOut restores from PreviousItems; GroupFormsTreeMapItems lays it out
		/// when no item is tapped, and SetParentForItems takes the parent of its first entry.
		/// </summary>
		internal IList<TreeMapItem> DrilledItems { get; set; }
		bool enableDrilldown;
		/// <summary>
		/// Item being drilled into; ZoomIn sets it and ZoomOut clears it, so a null value during a
		/// drilled-in Refresh sends the grouping code down its restore path.
		/// </summary>
		internal TreeMapItem TappedItem { get; set; }
		/// <summary>
		/// ZoomInAnimator_AnimationEnd pushes one entry onto each of these stacks per drill-down
		/// step, and ZoomOut and ZoomOutAnimation pop one from each, so their counts must stay
		/// equal.
		/// </summary>
		internal Stack<object> PreviousContext { get; set; }
		internal Stack<int> PreviousLevel { get; set; }
		internal Stack<string> PreviousHeaderContent { get; set; }
		internal Stack<IList<TreeMapItem>> PreviousItems { get; set; }
		internal String DrilldownHeaderContent { get; set; }
		internal Stack<TreeMapItem> PreviousTappedItems { get; set; }
		internal Stack<List<TreeMapHeader>> PreviousHeaders { get; set; }
		internal TreeMapItem PreviousDrilldownHeader { get; set; }
		/// <summary>
		/// Level the drill-down shows: -1 from Init, the tapped item's level plus one after ZoomIn,
		/// and the popped level after ZoomOut.
		/// </summary>
		internal int ZoomingLevel { get; set; }
		/// <summary>
		/// Data the layout is parsed from; it equals DataSource at the top and, while drilled into
		/// a flat level, holds only the tapped group's rows.
		/// </summary>
		internal object InternalDataSource
		{
			get { return dataSource; }
			set { dataSource = value; }
		}

		object dataSource;
		internal RectF DrilldownHeaderRect { get; set; }
		internal bool IsDrilledIn { get; set; }
		public TooltipSetting TooltipSettings
		{
			get
			{
				return tooltipSettings;
			}
			set
			{
				if (value != tooltipSettings)
				{
					tooltipSettings = value;
				}
			}
		}

		public IList<TreeMapLevel> Levels
		{
			get { return mLevels; }
			set
			{
				mLevels = value;
			}
		}

		public IList<TreeMapItem> Items
		{
			get { return mItems; }
			set
			{
				mItems = value;

			}
		}

		public bool HighlightOnSelection
		{
			get
			{
				return mHighlightOnSelection;
			}
			set
			{
				mHighlightOnSelection = value;
                // Toggling highlighting drops every existing selection, then the three layers
                // redraw.
                SelectedNodes.Clear();
                if (TileLayer != null)
					TileLayer.Invalidate();
				if (ItemLayout != null)
					ItemLayout.Invalidate();
				if (labelLayer != null)
					labelLayer.Invalidate();
				
			}
		}

		public Enums.SelectionMode SelectionMode
		{
			get
			{
				return mSingleSelection;
			}
			set
			{
				mSingleSelection = value;
                // Changing the mode also empties the selection, so switching from multiple to
                // single cannot leave several items highlighted.
                SelectedNodes.Clear();
                TileLayer.Invalidate();
                ItemLayout.Invalidate();
                labelLayer.Invalidate();
				
			}
		}

		/// <summary>
		/// Replacing the collection does not move the CollectionChanged handler attached in Init;
		/// SetItemSelectedCollectionChanged has to run again for the new collection to drive
		/// selection.
		/// </summary>
		public ObservableCollection<object> SelectedItems
		{
			get
			{
				return selectedItems;
			}
			set
			{
				selectedItems = value;
			}
		}

        internal IList<object> SelectedTreeItems
        {
            get
            {
                return mSelectedTreeItems;
            }
            set
            {
                mSelectedTreeItems = value;
            }
        }

        public bool ShowTooltip
		{
			get
			{
				return mShowTooltip;
			}
			set
			{
				mShowTooltip = value;
			}
		}

		public ColorMapping LeafItemColorMapping
		{
			get
			{
				return mtreeMapColorMapping;
			}
			set
			{
				mtreeMapColorMapping = value;
				// The mapping gets its back reference to this control before Refresh rebuilds and
				// recolors the items with it.
				mtreeMapColorMapping.TreeMap = this;
				Refresh();
			}
		}

		public Enums.LayoutType LayoutType
		{
			get
			{
				return mLayoutTypes;
			}
			set
			{
				mLayoutTypes = value;
                // A new layout type moves every rectangle, so selections are cleared before
                // Refresh rebuilds.
                SelectedNodes.Clear();
                Refresh();
			}
		}

		public string WeightValuePath
		{
			get
			{
				return mWeightValuePath;
			}
			set
			{
				mWeightValuePath = value;
			}
		}

		public string ColorValuePath
		{
			get
			{
				return mColorValuePath;
			}
			set
			{
				mColorValuePath = value;
			}
		}

		int mHighlightStrokeColor = (int)Color.Gray;

		public int HighlightStrokeColor
		{
			get
			{
				return mHighlightStrokeColor;
			}

			set
			{
				mHighlightStrokeColor = value;
			}
		}

		double mHighlightStrokeWidth = 2;
			
		public double HighlightStrokeWidth
		{
			get
			{
				return mHighlightStrokeWidth;
			}

			set
			{
				mHighlightStrokeWidth = value;
			}
		}

		[Obsolete("TreeMapSelected event is deprecated as of version 17.1, Please use ItemSelected event instead.")]
		public event EventHandler<TreeMapSelectedEventArgs> TreeMapSelected;
		public event EventHandler<TreeMapSelectedEventArgs> ItemSelected;

		/// <summary>
		/// Event raised when a tooltip is shown.
		/// </summary>
		public event EventHandler<TooltipDrawingEventArgs> TooltipDrawing;

		public LeafItemSetting LeafItemSettings
		{
			get
			{
				return mLeafItemSettings;
			}
			set
			{
				// Labels are regenerated at once only when a layout already exists; otherwise the
				// new settings are read on the next grouping pass.
				if (mLeafItemSettings != value)
				{
					mLeafItemSettings = value;
					mLeafItemSettings.TreeMap = this;
					if (mTreeMapItems != null)
					{
						Labels.Clear();
						GenerateLabels(mTreeMapItems);

					}
				}

			}
		}

		public LegendSetting LegendSettings
		{
			get
			{
				return legendSettings;
			}
			set
			{
				legendSettings = value;
			}
		}

		public object DataSource
		{
			get
			{
				return mDataSource;
			}
			set
			{

				// Reference comparison: assigning the same collection again does not refresh, so
				// in-place edits to the data need an explicit Refresh call.
				if (mDataSource != value)
				{
					mDataSource = value;
					// InternalDataSource is reset too, so any drilled-in subset is discarded in
					// favor of the new data.
					InternalDataSource = mDataSource;
					Refresh();
				}
			}
		}

        public TreeMapAdapter Adapter
        {
            get { return adapter; }
            set { adapter = value; }
        }

		public bool EnableDrilldown
		{
			get
			{
				return enableDrilldown;
			}
			set
			{
				if (enableDrilldown != value)
				{
					enableDrilldown = value;
					if (enableDrilldown)
					{
						zoomableHeaderLayout = new LinearLayout(Context);
						zoomableHeaderLayout.Visibility = ViewStates.Gone;
						zoomableItemLayout = new LinearLayout(Context);
						zoomableItemLayout.Visibility = ViewStates.Gone;
						AddView(zoomableHeaderLayout);
						AddView(zoomableItemLayout);
					}
					else
					{
						if (zoomableHeaderLayout != null)
							RemoveView(zoomableHeaderLayout);
						if (zoomableItemLayout != null)
							RemoveView(zoomableItemLayout);
						InternalDataSource = DataSource;
					}
					Refresh();
				}
			}
		}

        /// <summary>
        /// Chains to the two-argument constructor with null attributes; TreeMapAttributes then
        /// skips installing its leaf setting at runtime, leaving the one Init created.
        /// </summary>
        public ObviTro(Context context) :
			this(context, null)
        {
            ValidateLicenseKey();
        }

        public ObviTro(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
			// Init must run first because TreeMapAttributes assigns LeafItemSettings, which relies
			// on the lists and renderers Init creates.
			Init();

			TreeMapAttributes(context, attrs, 0, 0);
            ValidateLicenseKey();
        }

        void ValidateLicenseKey()
        {
		    // Design-time rendering skips the license check.
		    if (this.IsInEditMode)
                return;
			
			string message = FusionLicenseProvider.GetLicenseType(Platform.Xamarin);
            // The dialog is posted to the main looper, so it is shown after construction has
            // finished rather than from inside the constructor.
            if (!string.IsNullOrEmpty(message)) { new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => { ShowLicenseMessage(message); }); 
			}
        }

        void ShowLicenseMessage(string message)
        {
            AlertDialog alertDialog = new Android.App.AlertDialog.Builder(Context).Create();
            alertDialog.SetTitle("Syncfusion licensing");
            alertDialog.SetMessage(message);
            // The button handler does nothing beyond the dialog's own dismissal.
            alertDialog.SetButton("OK", (s, ev) =>
            {
                return;
            });
            alertDialog.Show();
        }

        void Init()
        {
			// Density is read first because label sizes, header heights, legend sizes and the
			// drill-down strip all multiply by it.
			DENSITY = Context.Resources.DisplayMetrics.Density;
			headerDensity = DENSITY == 1 ? 1 : DENSITY;
			LayoutInflater inflater =
				(LayoutInflater)this.Context.GetSystemService(Context.LayoutInflaterService);
			if (this.DataSource != null && this.WeightValuePath != null)
			{
			   if (EnableDrilldown)
				    GroupDrilldownLevels();
                else
                    GroupLevels();
			}
			// Inflating treemap_layout into this view supplies the three renderer children found
			// below; the casts expect those ids to hold exactly these renderer types.
			inflater.Inflate(Resources.GetLayout(Resource.Layout.treemap_layout), this, true);
			ItemLayout = (TreeMapItemRenderer)FindViewById(Resource.Id.layout);
			TileLayer = (BackgroundTilesRenderer)FindViewById(Resource.Id.background);
			labelLayer = (LabelRenderer)FindViewById(Resource.Id.labelLayout);
			mtreeMapColorMapping = new ColorMapping();
			Headers = new List<TreeMapHeader>();
			RootTreeMapItems = new List<TreeMapItem>();
			Labels = new List<TreeMapLabel>();
			Legends = new List<Legend>();
			TooltipSettings = new TooltipSetting();
			legendSettings = new LegendSetting();
			mLevels = new List<TreeMapLevel>();
			SelectedNodes = new List<TreeMapItem>();
			mItems = new List<TreeMapItem>();
            selectedItems = new System.Collections.ObjectModel.ObservableCollection<object>();
            mSelectedTreeItems = new List<object>();
			// LeafItemSettings goes through its setter so the setting's TreeMap reference is set;
			// mTreeMapItems is still null here, so no labels are generated yet.
			LeafItemSettings = new LeafItemSetting();
            labelLayer.TreeMapParent = this;
            TileLayer.Treemap = this;
            ItemLayout.TreeMapParent = this;
			// Hooks the collection created above so that adding, removing or resetting entries
			// drives SelectItem.
			SetItemSelectedCollectionChanged();
			LegendXPosition = LegendYPosition = 0;
			DrilledItems = new List<TreeMapItem>();
			PreviousContext = new Stack<object>();
			PreviousLevel = new Stack<int>();
			PreviousHeaderContent = new Stack<string>();
			PreviousItems = new Stack<IList<TreeMapItem>>();
			PreviousTappedItems = new Stack<TreeMapItem>();
			PreviousHeaders = new Stack<List<TreeMapHeader>>();
			ZoomingLevel = -1;
			// Default drill-down header style; its typeface is loaded from the drilldown.ttf
			// asset, which must be packaged with the app.
			DrilldownHeaderStyle = new Style()
			{
				TextColor = (int)Color.Black,
				TextSize = 14,
				BackgroundColor = (int)Color.Transparent,
				TextStyle = Typeface.CreateFromAsset(Context.Assets, "drilldown.ttf"),
                Margin = new Margin(10, 5)
			};
		}

		public Style DrilldownHeaderStyle
		{
			get;
			set;
		}

		/// <summary>
		/// Starts a drill-down when the item has children or, under flat levels, when it still
		/// holds grouped rows rather than a leaf's own record. An item already on the tapped stack
		/// is ignored, so the same group is never pushed twice. ZoomingLevel is updated even when
		/// no animation starts. Example: tapping a level-0 group with three Levels sets
		/// ZoomingLevel to 1, and 3 &gt;= 1 lets the zoom go ahead.
		/// </summary>
		internal void ZoomIn(TreeMapItem selectedItem)
		{
			if (selectedItem == null)
				return;
			if (PreviousTappedItems.Contains(selectedItem))
				return;
			ZoomingLevel = selectedItem.LevelIndex + 1;
			// A leaf carries its own record in ItemDataSource and no grouped Data, which is how
			// the deepest level is recognised here.
			bool isLeafLevel = selectedItem.Data == null && selectedItem.ItemDataSource != null ? true : false;
			bool isFlatLevel = Levels.Count > 0 && Levels[0] is TreeMapFlatLevel ? true : false;
			if (Levels.Count >= ZoomingLevel)
			{
			    if (((selectedItem.ChildItems != null && selectedItem.ChildItems.Count > 0) || (isFlatLevel && !isLeafLevel)))
                {
                    TappedItem = selectedItem;						
				    ZoomInAnimation(TappedItem);
                }
			}
		}
			
		void ZoomInAnimation(TreeMapItem tappedItem)
		{
			int animationDuration = 500;

			Rect itemBounds = new Rect((int)tappedItem.LeftPosition, (int)(tappedItem.TopPosition),
					(int)(tappedItem.LeftPosition + tappedItem.ItemWidth), (int)(tappedItem.TopPosition + tappedItem.ItemHeight));

			// The enclosing header is the first one whose bounds contain the item's bounds;
			// without one, the header animation starts from the item's rectangle.
			var treeMapHeader = Headers.Where(x => x.Bounds.Contains(tappedItem.Bounds)).Select(x => x).FirstOrDefault();

			if (treeMapHeader != null)
				startBounds = new Rect((int)treeMapHeader.LeftPosition, (int)(treeMapHeader.TopPosition),
				(int)(treeMapHeader.LeftPosition + treeMapHeader.ItemWidth), (int)(treeMapHeader.TopPosition + treeMapHeader.ItemHeight));
			else
				startBounds = itemBounds;
			endBounds = new Rect((int)treeMapSize.X, (int)treeMapSize.Y, (int)treeMapSize.Width, (int)treeMapSize.Height);

			var level = Levels[tappedItem.LevelIndex];
			// Example: border 1 and padding 5 give a 6-pixel inset, and header height 20 at
			// density 2 adds 40 pixels, so the item grows into the area shrunk by 6 on each side
			// and pushed down a further 40.
			int shapePadding = (int)(level.GroupingBorderThickness + level.GroupsPadding);
			int headerHeight = (int)(level.HeaderHeight * DENSITY);
			Rect shapeBounds = new Rect(endBounds.Left + shapePadding, endBounds.Top + headerHeight + shapePadding,
				endBounds.Right - shapePadding, endBounds.Bottom - shapePadding);

			float headerendScaleX = (float)startBounds.Width() / endBounds.Width();
			float headerEndScaleY = (float)(startBounds.Height()) / (float)(endBounds.Height() + (2 * treeMapSize.Y));

			// Zero pivots make scaling grow from the top-left corner, so the X and Y animators
			// alone set the position.
			zoomableHeaderLayout.PivotX = 0;
			zoomableHeaderLayout.PivotY = 0;

			zoomableItemLayout.PivotX = 0;
			zoomableItemLayout.PivotY = 0;

			float shapeEndScaleX = (float)shapeBounds.Width() / endBounds.Width();
			float shapeEndScaleY = (float)shapeBounds.Height() / endBounds.Height();

			float shapeStartscaleX = (float)(itemBounds.Width()) / endBounds.Width();
			float shapeStartscaleY = (itemBounds.Height()) / (float)(endBounds.Height() + (2 * treeMapSize.Y));

			if (level.ShowHeader)
			{
				zoomableHeaderLayout.Visibility = ViewStates.Visible;
				if (zoomableHeaderLayout.Background == null)
				{
					// The shape background is set once and recolored on every zoom; the cast
					// expects that resource to load as a GradientDrawable.
					zoomableHeaderLayout.SetBackgroundResource(Resource.Drawable.treeMap_animation_layout);
				}
				GradientDrawable bgShape = (GradientDrawable)zoomableHeaderLayout.Background;
				bgShape.SetStroke((int)treeMapHeader.BorderWidth, new Android.Graphics.Color(treeMapHeader.BorderColor));
				bgShape.SetColor((int)Android.Graphics.Color.White);
			}
			else
			{
				zoomableHeaderLayout.Visibility = ViewStates.Gone;
			}

			zoomableItemLayout.Visibility = ViewStates.Visible;
			if (zoomableItemLayout.Background == null)
			{
				zoomableItemLayout.SetBackgroundResource(Resource.Drawable.treeMap_animation_layout);
			}
			GradientDrawable itemShape = (GradientDrawable)zoomableItemLayout.Background;
			itemShape.SetColor((int)new Android.Graphics.Color(tappedItem.Color));
			itemShape.SetStroke((int)LeafItemSettings.StrokeWidth, new Android.Graphics.Color(LeafItemSettings.StrokeColor));

			// The item animators play together, and the header animators form a second group in
			// the same set, so everything runs for the same 500 ms with deceleration.
			zoomAnimator = new AnimatorSet();
			zoomAnimator.Play(ObjectAnimator.OfFloat(zoomableItemLayout, View.X, itemBounds.Left,
												   shapeBounds.Left)).
								With(ObjectAnimator.OfFloat(zoomableItemLayout, View.Y, itemBounds.Top,
							   shapeBounds.Top)).
							   With(ObjectAnimator.OfFloat(zoomableItemLayout, View.ScaleXs, shapeStartscaleX,
							   shapeEndScaleX)).
							   With(ObjectAnimator.OfFloat(zoomableItemLayout, View.ScaleYs, shapeStartscaleY,
							  shapeEndScaleY));
			if (level.ShowHeader)
			{
				zoomAnimator.Play(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.X, startBounds.Left,
				endBounds.Left)).
									   With(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.Y, startBounds.Top,
									 endBounds.Top)).
									   With(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.ScaleXs, headerendScaleX, 1)).
									   With(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.ScaleYs, headerEndScaleY, 1));
			}


			// Removing before adding guarantees a single subscription of each handler.
			zoomAnimator.AnimationEnd -= ZoomInAnimator_AnimationEnd;
			zoomAnimator.AnimationEnd += ZoomInAnimator_AnimationEnd;
			zoomAnimator.AnimationCancel -= ZoomInAnimator_AnimationCancel;
			zoomAnimator.AnimationCancel += ZoomInAnimator_AnimationCancel;

			zoomAnimator.SetDuration(animationDuration);
			zoomAnimator.SetInterpolator(new DecelerateInterpolator());
			zoomAnimator.Start();
		}

		LinearLayout zoomableHeaderLayout;
		LinearLayout zoomableItemLayout;
		AnimatorSet zoomAnimator;
		Rect startBounds;
		Rect endBounds;

		void ZoomInAnimator_AnimationEnd(object sender, EventArgs e)
		{
			zoomableHeaderLayout.Visibility = ViewStates.Gone;
			zoomableItemLayout.Visibility = ViewStates.Gone;
		    zoomAnimator = null;
			if (TappedItem == null || PreviousTappedItems.Contains(TappedItem))
				return;
			bool isLeafItem = false;
			// A group's rows are copied into a new JSONArray so the next Refresh can parse them
			// like top-level data; the foreach cast expects those rows to be JSON objects.
			JSONArray childItems = new JSONArray();
			if (TappedItem.Data == null && TappedItem.ItemDataSource != null)
			{
				isLeafItem = true;				
			}
			else if(TappedItem.Data != null)
			{			
				foreach (JSONObject item in TappedItem.Data)
				{
					childItems.Put(item);					
				}
			}				
			IsDrilledIn = true;			
			PreviousContext.Push(InternalDataSource);
			PreviousLevel.Push(TappedItem.LevelIndex);
			PreviousHeaderContent.Push(DrilldownHeaderContent);
			PreviousItems.Push(RootTreeMapItems);
			PreviousTappedItems.Push(TappedItem);
			PreviousHeaders.Push(Headers);
			// Hierarchical levels keep the same data source, because their drill-down lays out
			// TappedItem.ChildItems instead.
			if (Levels[0] is TreeMapFlatLevel)
				InternalDataSource = isLeafItem ? TappedItem.ItemDataSource : childItems;
			Refresh();
		}

		void ZoomInAnimator_AnimationCancel(object sender, EventArgs e)
		{
			zoomableHeaderLayout.Visibility = ViewStates.Gone;
			zoomableItemLayout.Visibility = ViewStates.Gone;
            zoomAnimator = null;
		}

		/// <summary>
		/// Steps back one drill-down level. With nothing stacked, it only marks the view as not
		/// drilled in. Otherwise it pops the saved level, items, data source, header text and
		/// tapped item, plays the shrink animation and rebuilds. TappedItem is cleared first so the
		/// grouping code takes its restore path through DrilledItems and PreviousDrilldownHeader.
		/// </summary>
		internal void ZoomOut()
		{
			TappedItem = null;
			if (PreviousLevel.Count == 0)
			{
				IsDrilledIn = false;				
				return;
			}

			// IsDrilledIn stays true after the last level is popped; a later ZoomOut with empty
			// stacks clears it.
			ZoomingLevel = PreviousLevel.Pop();
			DrilledItems = PreviousItems.Pop();
			InternalDataSource = PreviousContext.Pop();
			DrilldownHeaderContent = PreviousHeaderContent.Pop();
            PreviousDrilldownHeader = PreviousTappedItems.Pop();			
			// The animation runs before Refresh and reads PreviousDrilldownHeader and
			// PreviousHeaders (which it pops itself), so these pops must stay in this order.
			ZoomOutAnimation();
			Refresh();
		}

		void ZoomOutAnimation()
		{
			int animationDuration = 500;
			var header = PreviousDrilldownHeader;
			var previousHeaders = PreviousHeaders.Pop();
			var level = Levels[header.LevelIndex];

			int shapePadding = (int)(level.GroupingBorderThickness + level.GroupsPadding);
			int headerHeight = (int)(level.HeaderHeight * DENSITY);
			TreeMapHeader tappedHeader = null;

			Rect headerBounds = new Rect((int)header.Bounds.Left, (int)(header.Bounds.Top),
					(int)(header.Bounds.Right), (int)(header.Bounds.Bottom));

			endBounds = new Rect((int)treeMapSize.X, (int)treeMapSize.Y, (int)treeMapSize.Width, (int)treeMapSize.Height);

			if (level.ShowHeader)
			{
				// The saved header whose bounds contain the tapped item's bounds supplies both the
				// start rectangle and the stroke used below.
				foreach (var item in previousHeaders)
				{
					if (item.Bounds.Contains(header.Bounds))
					{
						tappedHeader = item;						
						startBounds = new Rect((int)item.Bounds.Left, (int)item.Bounds.Top, (int)item.Bounds.Right, (int)item.Bounds.Bottom);
						break;
					}
				}
			}
			else
            {				
				startBounds = headerBounds;
            }

			Rect shapeBounds = new Rect(endBounds.Left + shapePadding, endBounds.Top + headerHeight + shapePadding,
			endBounds.Right - shapePadding, endBounds.Bottom - shapePadding);

			float shapeEndScaleX = (float)(shapeBounds.Width()) / endBounds.Width();
			float shapeEndScaleY = (float)(shapeBounds.Height()) / endBounds.Height();

			float shapePivotFactorY = (float)startBounds.Height() / (float)(endBounds.Height() + (2 * treeMapSize.Y));

			float headerPivotFactorX = (float)startBounds.Width() / endBounds.Width();

			float shapeEndScale = (float)headerBounds.Width() / endBounds.Width();

			float shapeScale = (float)(headerBounds.Height()) / (float)(endBounds.Height() + (2 * treeMapSize.Y));			

			if (level.ShowHeader)
			{
				zoomableHeaderLayout.Visibility = ViewStates.Visible;
				if (zoomableHeaderLayout.Background == null)
				{
					zoomableHeaderLayout.SetBackgroundResource(Resource.Drawable.treeMap_animation_layout);
				}
				GradientDrawable bgShape = (GradientDrawable)zoomableHeaderLayout.Background;
				bgShape.SetStroke((int)tappedHeader.BorderWidth, new Android.Graphics.Color(tappedHeader.BorderColor));
				bgShape.SetColor((int)Android.Graphics.Color.White);	
			}
			else
			{
				zoomableHeaderLayout.Visibility = ViewStates.Gone;
			}

			zoomableItemLayout.Visibility = ViewStates.Visible;
			if (zoomableItemLayout.Background == null)
			{
				zoomableItemLayout.SetBackgroundResource(Resource.Drawable.treeMap_animation_layout);
			}
			GradientDrawable itemShape = (GradientDrawable)zoomableItemLayout.Background;
			itemShape.SetColor((int)new Android.Graphics.Color(header.Color));
			itemShape.SetStroke((int)LeafItemSettings.StrokeWidth, new Android.Graphics.Color(LeafItemSettings.StrokeColor));


			zoomableItemLayout.PivotX = 0;
			zoomableItemLayout.PivotY = 0;

			zoomAnimator = new AnimatorSet();

			zoomAnimator.Play(ObjectAnimator.OfFloat(zoomableItemLayout, View.X, shapeBounds.Left,
												   headerBounds.Left)).
								With(ObjectAnimator.OfFloat(zoomableItemLayout, View.Y, shapeBounds.Top,
							   headerBounds.Top)).
							   With(ObjectAnimator.OfFloat(zoomableItemLayout, View.ScaleXs, shapeEndScaleX,
							   shapeEndScale)).
							   With(ObjectAnimator.OfFloat(zoomableItemLayout, View.ScaleYs, shapeEndScaleY,
							  shapeScale));
			if (level.ShowHeader)
            {
				zoomAnimator.Play(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.X, endBounds.Left,
				startBounds.Left)).
									   With(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.Y, endBounds.Top,
									 startBounds.Top)).
									   With(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.ScaleXs, 1, headerPivotFactorX)).
									   With(ObjectAnimator.OfFloat(zoomableHeaderLayout, View.ScaleYs, 1, shapePivotFactorY));
			}
			zoomAnimator.SetDuration(animationDuration);
			zoomAnimator.SetInterpolator(new DecelerateInterpolator());
			zoomAnimator.AnimationEnd -= ZoomOutAnimator_AnimationEnd;
			zoomAnimator.AnimationEnd += ZoomOutAnimator_AnimationEnd;
			zoomAnimator.AnimationCancel -= ZoomOutAnimator_AnimationCancel;
			zoomAnimator.AnimationCancel += ZoomOutAnimator_AnimationCancel;
			zoomAnimator.Start();
		}

		void ZoomOutAnimator_AnimationCancel(object sender, EventArgs e)
		{
			zoomableHeaderLayout.Visibility = ViewStates.Gone;
			zoomableItemLayout.Visibility = ViewStates.Gone;
            zoomAnimator = null;
		}

		void ZoomOutAnimator_AnimationEnd(object sender, EventArgs e)
		{
			zoomableHeaderLayout.Visibility = ViewStates.Gone;
			zoomableItemLayout.Visibility = ViewStates.Gone;
            zoomAnimator = null;
		}

		/// <summary>
		/// Reserves a strip at the top of treeMapSize for the drill-down header and shrinks the
		/// layout area below it. Example: an area at Y 0 with height 800 at density 2 gives a
		/// 64-pixel strip, a new Y of 64 and a height of 736. Each call shrinks the area again, so
		/// it must run once per Refresh, after CalculateSize has reset treeMapSize.
		/// </summary>
		void CalculateDrilldownHeaderBounds()
		{
			var headerHeight = DrillDownHeaderHeight * DENSITY;
			DrilldownHeaderRect = new RectF((float)treeMapSize.X, (float)treeMapSize.Y, (float)treeMapSize.Width, (float)treeMapSize.Y + headerHeight);
			treeMapSize = new Size(DrilldownHeaderRect.Left, DrilldownHeaderRect.Bottom, treeMapSize.Width, treeMapSize.Height - DrilldownHeaderRect.Height());
		}

		/// <summary>
		/// Builds legend entries only for a range color mapping with the legend shown; any other
		/// mapping, or a hidden legend, empties the list before the view and tile layer redraw.
		/// </summary>
		internal void LegendRefreshed()
		{
		    if (legendSettings.ShowLegend && LeafItemColorMapping is RangeColorMapping)
				GenerateLegend();
			else
				Legends.Clear();			
			Invalidate();
			if (TileLayer != null)
				TileLayer.Invalidate();
		}

		/// <summary>
		/// Rebuilds the whole layout, and does nothing until OnSizeChanged has set controlSize. It
		/// resets headers, labels, legends and selection, removes any open tooltip view and
		/// invalidates the layers. When there is data or there are explicit items, it computes the
		/// legend strip and treemap area, then runs the grouping pass that matches EnableDrilldown.
		/// Sizing must come before grouping, because every layout reads treeMapSize.
		/// </summary>
		public void Refresh()
		{
			if(controlSize != null)
			{
				SetDefaultProperties();
				Invalidate();
				if (ItemLayout != null)
				{
					// An open tooltip is detached from the item layer and from this view and
					// disposed, so no tooltip survives a rebuild.
					if (ItemLayout.TooltipView != null)
					{
						ItemLayout.TooltipView.RemoveView(ItemLayout.Tooltip);
						ItemLayout.Tooltip = null;
						ItemLayout.RemoveView(ItemLayout.TooltipView);
						this.RemoveView(ItemLayout.TooltipView);
						ItemLayout.TooltipView.Dispose();
						ItemLayout.TooltipView = null;
					}
					ItemLayout.Invalidate();
				}
				if (TileLayer != null)
					TileLayer.Invalidate();
				if (labelLayer != null)
					labelLayer.Invalidate();
				if (mDataSource != null || mItems.Count() > 0)
				{
					// A fresh list rather than Clear, because the drill-down stacks may still hold
					// the previous list.
					RootTreeMapItems = new List<TreeMapItem>();
					CalculatelegendSize();
					LegendRefreshed();
					CalculateSize();
					if (EnableDrilldown)
						GroupDrilldownLevels();
					else
						GroupLevels();
                }
            }
		}
		/// <summary>
		/// Grouping pass used when drill-down is on; it builds only the level being viewed.
		/// Explicit Items go through GroupFormsTreeMapItems. Otherwise the data is parsed into one
		/// top item. With no Levels, its children are laid out directly. Flat levels build just the
		/// level at ZoomingLevel, or the leaves under the last level, and hierarchical levels go to
		/// GroupFormsTreeMapItems.
		/// </summary>
		internal void GroupDrilldownLevels()
		{
			Labels = new List<TreeMapLabel>();

			if (mItems.Count > 0)
				GroupFormsTreeMapItems(mItems);
			else
			{
				List<TreeMapItem> flat = new List<TreeMapItem>();
				Headers = new List<TreeMapHeader>();

				var topGroupItem = GetTopGroupitem(null, LeafItemSettings.LabelPath);
				flat.Add(topGroupItem);
				RootTreeMapItems = topGroupItem.ChildItems;

				if (Levels.Count == 0)
				{

					RootTreeMapItems = topGroupItem.ChildItems;
					GetTopLevels(RootTreeMapItems, LeafItemSettings.Gap);
					GenerateTreeMapItems(RootTreeMapItems);

					if (LeafItemSettings.ShowLabels)
						GenerateLabels(topGroupItem.ChildItems);


				}
				if (Levels.Count > 0)
				{
					if (Levels[0] is TreeMapFlatLevel)
					{
						// The loop runs Levels.Count + 1 times, and the extra index stands for the
						// leaf setting. Indexes below ZoomingLevel are skipped, and the first one
						// reached builds its level and breaks. Example: with two levels and
						// ZoomingLevel 2, i = 2 takes LeafItemSettings and groups the rows by the
						// level-1 path. ZoomingLevel -1 or 0 handles i = 0.
						for (int i = 0; i <= Levels.Count; i++)
						{

							if (ZoomingLevel <= i)
							{
								if (IsDrilledIn && ZoomingLevel > 0)
								{
									CalculateDrilldownHeaderBounds();
								}
								object level = null;
								if (i != Levels.Count)
									level = Levels[i];
								else
									level = LeafItemSettings;
								if (level is LeafItemSetting)
								{
									// Leaf case: the previous level's groups fill the area and are
									// then split into their rows; Levels[i - 1] exists because i
									// equals Levels.Count here and Levels is not empty.
									var prevLevel = Levels[i - 1];
									// topGroupItem.Data holds the rows of the current
									// InternalDataSource, which after a flat drill-down are only
									// the tapped group's rows.
									var levelGroup = GetGroupItem(prevLevel.GroupingPath, topGroupItem.Data, (prevLevel.HeaderHeight * headerDensity), prevLevel.LabelPath);
									RootTreeMapItems = levelGroup;
									SetLevelIndex(levelGroup, i);
									GetTopLevels(levelGroup, prevLevel.GroupingGap);
									flat = new List<TreeMapItem>();
									GenerateSubItems(RootTreeMapItems, level, flat, prevLevel);
									// Parent links are set only when drilled in; SetPaletteColor
									// gives items below level 0 their parent's color through them.
									if (ZoomingLevel > 0)
										SetParentForItems(flat);
									RootTreeMapItems = flat;
									SetLevelIndex(flat, i);
									GenerateTreeMapItems(RootTreeMapItems);
									if (IsDrilledIn && ZoomingLevel > 0)
										CreateDrilldownHeader(topGroupItem, level);
									GenerateLabels(RootTreeMapItems);
									break;
								}

								else
								{
									TreeMapLevel flatLevel = (TreeMapLevel)level;
									var item = GetGroupItem(flatLevel.GroupingPath, topGroupItem.Data, flatLevel.HeaderHeight * headerDensity, flatLevel.LabelPath);
									SetLevelIndex(item, i);
									GetTopLevels(item, flatLevel.GroupingGap);
									RootTreeMapItems = item;
									flat = new List<TreeMapItem>();
									GenerateSubItems(RootTreeMapItems, level, flat, flatLevel);
									SetLevelIndex(flat, i);
									if (ZoomingLevel > 0)
										SetParentForItems(flat);
									RootTreeMapItems = flat;
									GenerateTreeMapItems(RootTreeMapItems);
									GenerateLabels(RootTreeMapItems);
									// At the top level no drill-down header is made; when drilled
									// in, the header takes the first group's children and data.
									if (!IsDrilledIn || ZoomingLevel <= 0)
										break;
									CreateDrilldownHeader(item[0], level);
									break;
								}
							}
						}
					}
					else
					{

						GroupFormsTreeMapItems(RootTreeMapItems);
					}
				}
			}
		}

		/// <summary>
		/// Stamps each item with level index i, which ZoomIn, the zoom animations and palette
		/// coloring read.
		/// </summary>
		void SetLevelIndex(List<TreeMapItem> treeMapItems, int i)
		{
			foreach (var item in treeMapItems)
			{
				item.LevelIndex = i;
			}
		}

		/// <summary>
		/// Lays out explicit items or hierarchical levels, and falls back to GroupTreeMapItems when
		/// there are no Levels. When not drilled in, it sizes rootItems and splits them once with
		/// Levels[0]. When drilled in, it takes the tapped item's children or the restored
		/// DrilledItems, picks the level at ZoomingLevel (or the leaf setting past the last level),
		/// reserves the header strip and lays out that one level.
		/// </summary>
		void GroupFormsTreeMapItems(IList<TreeMapItem> rootItems)
		{
			List<TreeMapItem> flat;
			if (Levels.Count == 0)
			{
				GroupTreeMapItems();
				return;
			}
			object level = Levels[0];
			if (!IsDrilledIn)
			{
				if (mLevels.Count > 0)
					GetTopLevels(rootItems, mLevels[0].GroupingGap);
				else
					GetTopLevels(rootItems, LeafItemSettings.Gap);
				flat = new List<TreeMapItem>();
				GenerateSubItems(rootItems, level, flat, (TreeMapLevel)level);
				RootTreeMapItems = flat;
				GenerateTreeMapItems(RootTreeMapItems);
			}
			else
			{
				var header = new List<TreeMapItem>();
				// On zoom-out TappedItem is null, so the saved header item and the items popped
				// into DrilledItems stand in for the tapped item and its children.
				header.Add(TappedItem == null ? PreviousDrilldownHeader : TappedItem);
				RootTreeMapItems = TappedItem == null ? DrilledItems : TappedItem.ChildItems;
				bool isDrillHeader = IsDrilledIn && ZoomingLevel > 0;
				if (ZoomingLevel < Levels.Count)
					level = Levels[ZoomingLevel];
				else
					level = LeafItemSettings;
				if (isDrillHeader)
				{
					CalculateDrilldownHeaderBounds();
				}
				flat = new List<TreeMapItem>();
				// At the leaf level, the single header item is sized to the whole area and split
				// with the last level's settings, instead of laying out the children directly.
				if (level is LeafItemSetting)
				{
					GetTopLevels(header, Levels[0].GroupingGap);
					GenerateSubItems(header, level, flat, Levels[Levels.Count - 1]);
				}
				else
				{
					GetTopLevels(RootTreeMapItems, Levels[0].GroupingGap);
					GenerateSubItems(RootTreeMapItems, level, flat, (TreeMapLevel)level);
				}
				if (isDrillHeader)
				{
					CreateDrilldownHeader(header[0], level);
				}
				SetParentForItems(flat);
				RootTreeMapItems = flat;
				// Every produced item is stamped with ZoomingLevel, so the next ZoomIn computes
				// the level after it.
				SetLevelIndex(RootTreeMapItems.ToList(), ZoomingLevel);
				GenerateTreeMapItems(RootTreeMapItems);
			}

			if (level is TreeMapHierarchicalLevel)
			{
				// Group items and leaf items are labeled under separate switches: the hierarchical
				// level's ShowLabels for groups, and LeafItemSettings.ShowLabels for leaves.
				var leafItems = RootTreeMapItems.Where(item => item.IsLeafItem).ToList();
				var hierarchicalItems = RootTreeMapItems.Except(leafItems).ToList();
				if (((TreeMapHierarchicalLevel)level).ShowLabels)
					GenerateLabels(hierarchicalItems);
				if (LeafItemSettings.ShowLabels)
					GenerateLabels(leafItems);
			}
			else
				GenerateLabels(RootTreeMapItems);
		}

		/// <summary>
		/// Points each item at the item drilled into; when restoring, TappedItem is null and the
		/// parent of the first DrilledItems entry is used, so DrilledItems must not be empty then.
		/// </summary>
		void SetParentForItems(List<TreeMapItem> subItems)
		{
			var parent = TappedItem != null ? TappedItem : DrilledItems[0].ParentItem;
			foreach (var item in subItems)
			{
				item.ParentItem = parent;
			}
		}

		/// <summary>
		/// Grouping pass used without drill-down; it builds every level at once. Explicit Items go
		/// to GroupTreeMapItems, or to ArrangeHierarchicalItems when the first level is
		/// hierarchical. A data source is parsed into one top item. With no Levels its children are
		/// sized as leaves, flat levels are nested one per loop step, and hierarchical levels go to
		/// GroupHierarchicalLevel.
		/// </summary>
		internal void GroupLevels()
		{
			Labels = new List<TreeMapLabel>();

			List<TreeMapItem> flat;
			if (mItems.Count > 0)
			{

				if (Levels.Count <= 0 || !(Levels[0] is TreeMapHierarchicalLevel))
					GroupTreeMapItems();
				else
				{
					ArrangeHierarchicalItems(Items);
				}
			}
			else
			{
				flat = new List<TreeMapItem>();
				Headers = new List<TreeMapHeader>();

				var topGroupItem = GetTopGroupitem(null, LeafItemSettings.LabelPath);
				flat.Add(topGroupItem);
				RootTreeMapItems = topGroupItem.ChildItems;


				if (Levels.Count == 0)
				{

					RootTreeMapItems = topGroupItem.ChildItems;
					GetTopLevels(RootTreeMapItems, LeafItemSettings.Gap);
					GenerateTreeMapItems(RootTreeMapItems);

					if (LeafItemSettings.ShowLabels)
						GenerateLabels(topGroupItem.ChildItems);
					
					mTreeMapItems  =  topGroupItem.ChildItems;

				}

				if (Levels.Count > 0)
				{

					if (Levels[0] is TreeMapFlatLevel)
					{
						// Step 0 groups all rows by the first level's path and sizes those groups.
						// Each later step splits the previous step's items using the previous
						// level, and the step at Levels.Count splits them into leaves. Example:
						// with Continent as the only level, step 0 makes one group per continent
						// and step 1 places each row inside its continent.
						for (int i = 0; i <= Levels.Count; i++)
						{
							object level = null;
							if (i != Levels.Count)
								level = Levels[i];
							if (i != 0)
							{
								List<TreeMapItem> prevFlat = flat;
								TreeMapFlatLevel prevLevel = (TreeMapFlatLevel)Levels[i - 1];
								flat = new List<TreeMapItem>();
								if (level == null)
									level = LeafItemSettings;
								GenerateSubItems(prevFlat, level, flat, prevLevel);
								RootTreeMapItems = flat;
								// Only the final leaf list is colored.
								if (i == Levels.Count)
									GenerateTreeMapItems(flat);

								if (level is LeafItemSetting)
								{
									if (((LeafItemSetting)level).ShowLabels)
										GenerateLabels(flat);
								}
								else if (level is TreeMapLevel)
								{
									if (((TreeMapLevel)level).ShowLabels)
										GenerateLabels(flat);
								}
								mTreeMapItems  = flat;
							}
							else
							{
								var item = GetGroupItem(((TreeMapLevel)level).GroupingPath, topGroupItem.Data, (((TreeMapLevel)level).HeaderHeight * headerDensity), ((TreeMapLevel)level).LabelPath);
								RootTreeMapItems = item;
								GetTopLevels(item, ((TreeMapLevel)level).GroupingGap);
								flat = item;
							}
						}
					}
					else
						GroupHierarchicalLevel(topGroupItem.ChildItems);
				}
			}
		}

		/// <summary>
		/// Sizes the top items with the first level's gap, then repeatedly splits every item that
		/// still has children using LeafItemSettings. Items without children are set aside in
		/// result, and the loop ends once none are left with children. Example: two top items, each
		/// with two childless children, take one pass and leave four items in result. If nothing
		/// was set aside, the last list is drawn.
		/// </summary>
		void ArrangeHierarchicalItems(IList<TreeMapItem> items)
		{
			GetTopLevels(items, Levels[0].GroupingGap);
			RootTreeMapItems = items;
			Headers = new List<TreeMapHeader>();
			List<TreeMapItem> flat = new List<TreeMapItem>();
			var prev = new List<TreeMapItem>(items);
			var result = new List<TreeMapItem>();
			while (CheckForNextLevel(prev))
			{

				var level = LeafItemSettings;
				var prevLevel = Levels[0];
                flat.Clear();
				GenerateSubItems(prev, level, flat, prevLevel);
				var list = flat.Where(item => item.ChildItems.Count > 0).ToList();
				var difference = flat.Except(list);
				result.AddRange(difference);
				prev = list;
			}
			RootTreeMapItems = (result.Count != 0) ? result : prev;
			GenerateTreeMapItems(RootTreeMapItems);

			if (LeafItemSettings.ShowLabels)
				GenerateLabels(RootTreeMapItems);
		}

		/// <summary>
		/// Lays out explicit Items without levels or with flat levels. The top items fill the area,
		/// and each loop step replaces RootTreeMapItems with the current items' children, sized
		/// inside their parents with the next level's settings, until no item has children. Past
		/// the last Level the leaf setting applies; with no Levels at all, new default TreeMapLevel
		/// objects are used.
		/// </summary>
		void GroupTreeMapItems()
		{

			if (mLevels.Count > 0)
			{
				GetTopLevels (mItems, mLevels [0].GroupingGap);
			}
			else
			{
				GetTopLevels (mItems, LeafItemSettings.Gap);
			}
			RootTreeMapItems = mItems;
			Headers = new List<TreeMapHeader>();
			List<TreeMapItem> flat;
			int levelIndex = 0;
			while(CheckForNextLevel(RootTreeMapItems))
			{
				object level;
				TreeMapLevel prevLevel;
				if(Levels.Count == 0)
				{
					level = new TreeMapLevel();
					prevLevel = new TreeMapLevel();
				}
				else
				if(levelIndex >= Levels.Count - 1)
				{
					level = LeafItemSettings;
					prevLevel = Levels[Levels.Count - 1];
				}
				else
				{
					level = Levels[levelIndex + 1];
					prevLevel = Levels[levelIndex];
				}
				// The copy is cleared at once; it only serves as an empty list for
				// GenerateSubItems to fill.
				flat = new List<TreeMapItem>(RootTreeMapItems);
				flat.Clear();
				GenerateSubItems(RootTreeMapItems, level, flat, prevLevel);
				RootTreeMapItems = flat;
				levelIndex++;
			}
			GenerateTreeMapItems(RootTreeMapItems);

			if (LeafItemSettings.ShowLabels)
				GenerateLabels(RootTreeMapItems);
			
			mTreeMapItems  = RootTreeMapItems;
		}

		/// <summary>
		/// Records the new size and removes the custom views attached to the current items from the
		/// item layer, then rebuilds. The first call is what lets Refresh do anything at all. The
		/// legend settings and the first level also get their back reference here.
		/// </summary>
		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			controlSize = new Size(0, 0, w, h);
			foreach(TreeMapItem item in RootTreeMapItems)
			{
				if(item.CustomView != null)
				{
					ItemLayout.RemoveView(item.CustomView);					
					item.CustomView.Dispose();
					item.CustomView = null;
				}
			}
            Refresh();			
			legendSettings.TreeMapParent = this;
			if (mLevels.Count > 0)
				mLevels[0].TreeMapParent = this;
			base.OnSizeChanged(w, h, oldw, oldh);
		}

		/// <summary>
		/// Computes the legend rectangle that GenerateLegend passes to TileLayer.MeasureLegend,
		/// scaling the configured size by density. Example: width 100 at density 2 on the right
		/// gives X equal to the control width and width 200. The bottom position uses a fixed
		/// offset of 60 from the control's bottom. A hidden legend leaves the previous rectangle in
		/// place.
		/// </summary>
		void CalculatelegendSize()
		{
			if (LegendSettings.ShowLegend)
            {
				var legendWidth = LegendSettings.LegendSize.Width * DENSITY;
				var legendHeight = LegendSettings.LegendSize.Height * DENSITY;
				switch (LegendSettings.LegendPosition)
				{
				case Enums.LegendPosition.Left:

					legendSize = new Size(0, 0, legendWidth, controlSize.Height);
					break;
				case Enums.LegendPosition.Top:

					legendSize = new Size(0, 0, controlSize.Width, legendHeight);
					break;
				case Enums.LegendPosition.Right:

					legendSize = new Size(controlSize.Width, 0, legendWidth, controlSize.Height);
					break;
				case Enums.LegendPosition.Bottom:

					legendSize = new Size(0, controlSize.Height - 60, controlSize.Width, legendHeight);
					break;
				}
			}
		}

		/// <summary>
		/// Sets treeMapSize, the area every layout fills, by removing the legend strip from the
		/// control area. A legend size of 0 by 0 is first replaced by LegendXPosition and
		/// LegendYPosition; any other size is scaled by density. Example: a 1080 by 1600 control
		/// with a top legend of height 50 at density 2 gives Y 100 and height 1500. Without a
		/// legend, the whole control is used.
		/// </summary>
		void CalculateSize()
		{
			if (LegendSettings.ShowLegend && LegendSettings.LegendSize.Height == 0 && LegendSettings.LegendSize.Width == 0)
			{
				switch (LegendSettings.LegendPosition)
				{
				case Enums.LegendPosition.Left:
					LegendSettings.LegendSize = new Size(LegendXPosition, LegendYPosition);

					treeMapSize = new Size(LegendSettings.LegendSize.Width, 0, controlSize.Width - LegendSettings.LegendSize.Width, controlSize.Height);
					break;
				case Enums.LegendPosition.Top:
					LegendSettings.LegendSize = new Size(LegendXPosition, LegendYPosition);

					treeMapSize = new Size(0, LegendSettings.LegendSize.Height, controlSize.Width, controlSize.Height - LegendSettings.LegendSize.Height);
					break;
				case Enums.LegendPosition.Right:
					LegendSettings.LegendSize = new Size(LegendXPosition, LegendYPosition);

					treeMapSize = new Size(0, 0, controlSize.Width - LegendSettings.LegendSize.Width, controlSize.Height);
					break;
				case Enums.LegendPosition.Bottom:
					LegendSettings.LegendSize = new Size(LegendXPosition, LegendYPosition);

					treeMapSize = new Size(0, 0, controlSize.Width, controlSize.Height - LegendSettings.LegendSize.Height);
					break;
				}
			}
			else if (LegendSettings.ShowLegend)
			{
				var legendWidth = LegendSettings.LegendSize.Width * DENSITY;
				var legendHeight = LegendSettings.LegendSize.Height * DENSITY;
				switch (LegendSettings.LegendPosition)
				{
				case Enums.LegendPosition.Left:

					treeMapSize = new Size(legendWidth, 0, controlSize.Width - legendWidth, controlSize.Height);
					break;
				case Enums.LegendPosition.Top:

					treeMapSize = new Size(0, legendHeight, controlSize.Width, controlSize.Height - legendHeight);
					break;
				case Enums.LegendPosition.Right:

					treeMapSize = new Size(0, 0, controlSize.Width - legendWidth, controlSize.Height);
					break;
				case Enums.LegendPosition.Bottom:

					treeMapSize = new Size(0, 0, controlSize.Width, controlSize.Height - legendHeight);
					break;
				}
			}
			else
				treeMapSize = controlSize;
		}

		/// <summary>
		/// Appends one label per item to Labels, measuring the text with the leaf label style at
		/// density scale, and lets GetlabelPosition place and fit it. Callers empty Labels before a
		/// pass, since every call adds. The list is also kept in itemsList for SetLabelText.
		/// </summary>
		internal void GenerateLabels(IList<TreeMapItem> items)
		{
			Paint paint = new Paint();

			labelStyle = LeafItemSettings.LabelStyle;
			itemsList = items;
			overflowMode = LeafItemSettings.OverflowMode;
			for (int i = 0; i < items.Count; i++)
			{
				TreeMapLabel label = new TreeMapLabel();
				TreeMapItem item = items[i];
				label.LabelString = item.Label;
				Rect bounds = new Rect();
				paint.TextSize = (float)labelStyle.TextSize * DENSITY;

				paint.SetTypeface(labelStyle.TextStyle);
				if (!string.IsNullOrEmpty(label.LabelString))
					paint.GetTextBounds(label.LabelString, 0, label.LabelString.Length, bounds);
				float itemWidth = paint.MeasureText(label.LabelString);
				var fontMetrics = paint.GetFontMetrics();
				// This line height comes from font metrics and includes leading, so it is usually
				// taller than the glyph bounds measured above.
				float textHeight = fontMetrics.Bottom - fontMetrics.Top + fontMetrics.Leading;

				GetlabelPosition(item, label, items, itemWidth, textHeight, paint);
			}

			if (labelLayer != null)
				labelLayer.Invalidate();
		}

		/// <summary>
		/// Places the label and applies the overflow mode. When the item list is as long as
		/// Headers, the text is centered in the item; otherwise it starts at the item's corner. The
		/// label area is the item minus a fixed 10 pixels, and the stroke width is taken off both
		/// sides before fitting. With ShowLabels off, a zero-sized label is still added, so Labels
		/// gets one entry per item either way.
		/// </summary>
		void GetlabelPosition(TreeMapItem item, TreeMapLabel label, IList<TreeMapItem> items, double textWidth, double textHeight, Paint paint)
		{
			int labelPathWidth = 10;
			if (LeafItemSettings.ShowLabels)
			{
				Margin textMargin = new Margin(labelStyle.Margin.Left * DENSITY, labelStyle.Margin.Top * DENSITY);

				if (items.Count == Headers.Count)
				{
					label.LeftPosition = item.LeftPosition + ((item.ItemWidth - textWidth) / 2);
					label.TopPosition = item.TopPosition + ((item.ItemHeight - textHeight) / 2);
					// Example: for an item 100 pixels wide and text 120 pixels wide, the centered
					// left edge falls 10 pixels before the item, so the label snaps to the item's
					// left edge.
					if(label.LeftPosition - item.LeftPosition - textMargin.Left < 0)
					{
						label.LeftPosition = item.LeftPosition;
					}
					if(label.TopPosition - item.TopPosition - textMargin.Top < 0)
					{
						label.TopPosition = item.TopPosition;
					}

				}
				else
				{
					label.LeftPosition = item.LeftPosition;
					label.TopPosition = item.TopPosition;
				}

				label.Height = (item.ItemHeight - labelPathWidth) ;
				label.Width = (item.ItemWidth - labelPathWidth);
				paint.TextSize = (float)labelStyle.TextSize * DENSITY;

				if(overflowMode == LabelOverflowMode.Wrap)
				{
					labelList = new List<string>();
					label.LabelList = LabelWrap(label, item, (label.Width - 2 * LeafItemSettings.StrokeWidth), (label.Height - 2 * LeafItemSettings.StrokeWidth), textMargin, paint);
				}
				else if (overflowMode == LabelOverflowMode.Hide)
				{
					// Hide drops the whole label when the text plus margin is wider than the
					// usable width, or when the usable height cannot hold one line.
					bool isHide = textMargin.Left + paint.MeasureText(label.LabelString) > (label.Width - (2 * LeafItemSettings.StrokeWidth))
								|| (textMargin.Top + label.Height - 2 * LeafItemSettings.StrokeWidth) < textHeight;

					if (isHide)
					{
						label.LabelString = null;
					}
				}
				else
				{
					label.LabelString = TrimmedLabel(label.LabelString, (label.Width - 2 * LeafItemSettings.StrokeWidth), (label.Height - 2 * LeafItemSettings.StrokeWidth), textMargin, paint);
				}
			}
			else
			{
				label.Height = 0;
				label.Width = 0;
			}

			Labels.Add(label);

		}

		/// <summary>
		/// Breaks the label into lines that fit shapeWidth, adding one character at a time. When a
		/// character would overflow, the line so far is stored and the index steps back, so that
		/// character starts the next line. If not even one character fits, or the height cannot
		/// hold a line, the label is nulled and splitting stops. Example: 'Canada' with room for
		/// three characters gives 'Can' and 'ada'.
		/// </summary>
		List<string> GetLabelSplit(TreeMapLabel label, double shapeWidth, double shapeHeight, float textHeight, Margin margin, Paint paint)
		{
			string tempStr = string.Empty;
			char[] labelStringArray = label.LabelString.ToCharArray();
			for (int i = 0; i < labelStringArray.Length; i++)
			{
				if (paint.MeasureText(tempStr + labelStringArray[i]) + margin.Left < shapeWidth && shapeHeight > margin.Top + textHeight)
				{
					tempStr += labelStringArray[i];
					if (i == labelStringArray.Length - 1)
						labelList.Add(tempStr);
				}
				else if (!string.IsNullOrEmpty(tempStr))
				{
					labelList.Add(tempStr);
					tempStr = string.Empty;
					i--;
				}
				else
				{
					label.LabelString = null;
					break;
				}
			}
			return labelList;
		}

		/// <summary>
		/// Fits a line that would run past the label's bottom. On the last line, characters are
		/// kept while they fit; on earlier lines, room is left for '...' and the ellipsis is
		/// appended. The line is added only if at least one character fit.
		/// </summary>
		void SplitString(TreeMapLabel label, int n, char[] labelStringArray, LabelItem labelItem, float top, float textHeight, Margin margin, Paint paint)
		{
			string tempStr = string.Empty;
			string continuation = "...";
			float continuationWidth = paint.MeasureText(continuation);
			for (int i = 0; i < labelStringArray.Length; i++)
			{
				float charWidth = paint.MeasureText(tempStr + labelStringArray[i]);
				if (n == labelList.Count() - 1 && charWidth + margin.Left < (label.Width - 2 * LeafItemSettings.StrokeWidth)
					   && margin.Top + label.Height - 2 * LeafItemSettings.StrokeWidth > textHeight)
				{
					tempStr += labelStringArray[i];
				}
				else if (charWidth + continuationWidth + margin.Left < (label.Width - 2 * LeafItemSettings.StrokeWidth)
					   && margin.Top + label.Height - 2 * LeafItemSettings.StrokeWidth > textHeight)
				{
					tempStr += labelStringArray[i];
					isLabelExt = true;
				}
				else
				{
					break;
				}
			}
			if (!string.IsNullOrEmpty(tempStr))
			{
				if (isLabelExt)
				{
					labelItem.Label = tempStr + continuation;
					labelItem.TopPosition = top;
					label.LabelList.Add(labelItem);
				}
				else
				{
					labelItem.Label = tempStr;
					labelItem.TopPosition = top;
					label.LabelList.Add(labelItem);
				}
				isLabelExt = false;
			}
		}

		/// <summary>
		/// Turns wrapped lines into positioned LabelItems, advancing top by one line height per
		/// line. A line starting below the label's bottom nulls the label string, and a line that
		/// starts inside but ends outside is shortened by SplitString. For centered labels, once
		/// the stacked lines plus the centering offset pass the item's height, the TopPosition of
		/// every added line is recomputed from top.
		/// </summary>
		void SetLabelText(TreeMapLabel label, TreeMapItem item, List<string> labelList, float top, float textHeight, Margin margin, Paint paint)
		{
			float itembottom = 0;
			float lineHeight = 0;
			float lineSpacing = 5;
			LabelItem labelItem = null;
			for (int n = 0; n < labelList.Count(); n++)
			{
				lineHeight = textHeight;
				if (top < label.Height + label.TopPosition)
				{
					labelItem = new LabelItem();
					if (n > 0)
						labelItem.TopPosition = lineSpacing;
					if ((top + lineHeight) > (label.Height + label.TopPosition))
					{
						char[] labelStringArray = labelList[n].ToCharArray();
						SplitString(label, n, labelStringArray, labelItem, top, textHeight, margin, paint);
					}
					else
					{
						labelItem.Label = labelList[n];
						labelItem.TopPosition = top;
						label.LabelList.Add(labelItem);
					}
					if (itemsList.Count == Headers.Count)
					{
						itembottom += textHeight;
						if ((item.ItemHeight - textHeight) / 2 + itembottom > item.ItemHeight)
						{
							float height = 0;
							for (int j = 0; j < label.LabelList.Count; j++)
							{
								label.LabelList[j].TopPosition = top + height;
								height = label.LabelList[j].TopPosition + textHeight;
							}
						}
					}
				}
				else
				{
					label.LabelString = null;
				}
				top += lineHeight;
			}
		}

		/// <summary>
		/// Wraps only when the whole text does not fit on one line in the width or height. The
		/// first line then sits below the label top by the margin, the glyph height and the stroke
		/// width. A text that splits into a single line is not positioned here, and the method
		/// returns whatever LabelList already holds.
		/// </summary>
		List<LabelItem> LabelWrap(TreeMapLabel label, TreeMapItem item, double shapeWidth, double shapeHeight, Margin margin, Paint paint)
		{
			Rect bounds = new Rect();
			paint.TextSize = (float)labelStyle.TextSize * DENSITY;
			paint.SetTypeface(labelStyle.TextStyle);
			if (!string.IsNullOrEmpty(label.LabelString))
				paint.GetTextBounds(label.LabelString, 0, label.LabelString.Length, bounds);
			var fontMetrics = paint.GetFontMetrics();
			float textHeight = fontMetrics.Bottom - fontMetrics.Top + fontMetrics.Leading;

			if (!(margin.Left + paint.MeasureText(label.LabelString) < shapeWidth) || !(shapeHeight > (margin.Top + textHeight)))
			{
				labelList = GetLabelSplit(label, shapeWidth, shapeHeight, textHeight, margin, paint);
				if (labelList != null && labelList?.Count > 1)
				{
					float top = (float)label.TopPosition + (float)margin.Top + (float)bounds.Height() + (float)LeafItemSettings.StrokeWidth;
					SetLabelText(label, item, labelList, top, textHeight, margin, paint);
				}
			}
			return label.LabelList;
		}

		/// <summary>
		/// Returns the label unchanged when it fits. Otherwise it returns the longest prefix that
		/// fits together with '...' and the margin, or null if none does, which includes a height
		/// too small for one line. Example: width 100, ellipsis width 15 and margin 10 leave under
		/// 75 pixels for the prefix.
		/// </summary>
		static string TrimmedLabel(string label, double shapeWidth, double shapeHeight, Margin margin, Paint paint)
		{
			string tempStr = string.Empty;
			string continuation = "...";
			float textWidth = paint.MeasureText(label);
			float continuationWidth = paint.MeasureText(continuation);
			var fontMetrics = paint.GetFontMetrics();
			float textHeight = fontMetrics.Bottom - fontMetrics.Top + fontMetrics.Leading;


			if (!(textWidth + margin.Left < shapeWidth) || !(shapeHeight > (textHeight + margin.Top)))
			{
				char[] labelStringArray = label.ToCharArray();
				for (int i = 0; i < labelStringArray.Length; i++)
				{
					if (paint.MeasureText(tempStr + labelStringArray[i]) + continuationWidth + margin.Left < shapeWidth && shapeHeight > textHeight + margin.Top)
					{
						tempStr += labelStringArray[i];
					}
					else
					{
						break;
					}
				}
				if (!string.IsNullOrEmpty(tempStr))
				{
					label = tempStr + continuation;
				}
				else
				{
					label = null;
				}
			}
			return label;
		}

		/// <summary>
		/// True as soon as any item has children; the grouping loops use it as their stop
		/// condition.
		/// </summary>
		bool CheckForNextLevel(IList<TreeMapItem> items)
		{
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].ChildItems.Count > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the child tree for hierarchical levels from the bound objects before any layout.
		/// For level 0 it reads each root item's bound object at the level's GroupingPath and
		/// HeaderPath, groups the result into children and collects them; each later level repeats
		/// this for the previous level's children. Items whose grouping returns null keep their
		/// existing children. ArrangeHierarchicalItems then lays out the finished tree.
		/// </summary>
		void GroupHierarchicalLevel(IList<TreeMapItem> rootItems)
		{
			ObservableCollection<TreeMapItem> previousCollection = null;

			foreach (TreeMapLevel leveltype in Levels)
			{
				if (previousCollection != null)
				{

					ObservableCollection<TreeMapItem> currentCollection = new ObservableCollection<TreeMapItem>();

					foreach (var item in previousCollection)
					{
						var data = Reflection(item.BoundedObject, leveltype.GroupingPath);
						item.Header = Reflection(item.BoundedObject, ((TreeMapHierarchicalLevel)leveltype).HeaderPath).ToString();
						var cascadeData = GetGroupItem(((TreeMapHierarchicalLevel)leveltype).HeaderPath, data, (leveltype.HeaderHeight * headerDensity), LeafItemSettings.LabelPath);

						if (cascadeData != null)
						{
							item.ChildItems = cascadeData;
							foreach (var cascadeItem in cascadeData)
							{
								currentCollection.Add(cascadeItem);
							}
						}
					}
					previousCollection = currentCollection;
				}
				else
				{
					ObservableCollection<TreeMapItem> currentCollection = new ObservableCollection<TreeMapItem>();

					foreach (var item in rootItems)
					{
						if (item.BoundedObject != null)
						{
							var data = Reflection(item.BoundedObject, leveltype.GroupingPath);
							item.Header = Reflection(item.BoundedObject, ((TreeMapHierarchicalLevel)leveltype).HeaderPath).ToString();
							var cascadeData = GetGroupItem(((TreeMapHierarchicalLevel)leveltype).HeaderPath, data, (leveltype.HeaderHeight * headerDensity), LeafItemSettings.LabelPath);
							if (cascadeData != null)
							{
								item.ChildItems = cascadeData;
								foreach (var cascadeItem in cascadeData)
								{
									currentCollection.Add(cascadeItem);
								}
							}
						}
					}
					previousCollection = currentCollection;
				}
			}
			ArrangeHierarchicalItems(rootItems);
		}

		/// <summary>
		/// Core splitting step. For each parent in cloneItems, it finds the child list and lays it
		/// out inside the parent, below the previous level's header and within its padding and
		/// border, using the active layout type. Children come from grouping the parent's rows by
		/// the current path, from its existing ChildItems, or from a single copy of a parent that
		/// has neither. Each parent also gets header data, and a header background when PrevItem
		/// shows headers. The children are appended to subItems in order.
		/// </summary>
		void GenerateSubItems(IList<TreeMapItem> cloneItems, object currentlevelItem, List<TreeMapItem> subItems, TreeMapLevel PrevItem)
		{
			string path = string.Empty;
			double gap = 0;
			double headerHeight = 0;
			string labelPath = string.Empty;
			bool isLeafItem = false;

			if (currentlevelItem is LeafItemSetting)
			{
				var PrevItemLabelPath = LeafItemSettings;
				labelPath = path = PrevItemLabelPath.LabelPath;
				gap = PrevItemLabelPath.Gap;
			}
			else
			{
				var CurrentLabelPath = (TreeMapLevel)currentlevelItem;
				path = CurrentLabelPath.GroupingPath;
				labelPath = CurrentLabelPath.LabelPath;
				gap = CurrentLabelPath.GroupingGap;
				headerHeight = CurrentLabelPath.HeaderHeight * headerDensity;
			}
			int actualCount = cloneItems.Count;
			// The grouping path falls back from the level path to the leaf label path, then to the
			// weight path.
			if (path == null)
				path = LeafItemSettings.LabelPath;
			if (path == null)
				path = WeightValuePath;
			int counter = 0;
			for (int i = 0; i < actualCount; i++)
			{
				isLeafItem = currentlevelItem is LeafItemSetting ? true : false;
				bool inheritParentHeader = true;
				double prevItemHeight = 0;
				if (PrevItem.ShowHeader)
					prevItemHeight = PrevItem.HeaderHeight * headerDensity;
				var parentItem = cloneItems[i];
				IList<TreeMapItem> childItems = new List<TreeMapItem>();
				// Hierarchical levels: with drill-down on, children are regrouped from the bound
				// object, and a parent without a child group becomes a leaf with the leaf label
				// and no header. Otherwise a parent with no children is wrapped as a single leaf
				// whose header loses the drill-down marker characters.
				if (PrevItem is TreeMapHierarchicalLevel)
				{
					if (parentItem.BoundedObject != null && EnableDrilldown)
					{
						var data = Reflection(parentItem.BoundedObject, PrevItem.GroupingPath);
						parentItem.Header = Reflection(parentItem.BoundedObject, ((TreeMapHierarchicalLevel)PrevItem).HeaderPath).ToString();
						var childGroup = GetGroupItem(((TreeMapHierarchicalLevel)PrevItem).HeaderPath, data, headerHeight, labelPath);

						if (!(currentlevelItem is LeafItemSetting))
						{
							if (childGroup != null)
							{
								var parentLabel = Reflection(parentItem.BoundedObject, ((TreeMapHierarchicalLevel)PrevItem).LabelPath).ToString();
								parentItem.Label = parentLabel;
							}
							else
							{
								inheritParentHeader = false;
								var leafItemLabel = Reflection(parentItem.BoundedObject, LeafItemSettings.LabelPath).ToString();
								parentItem.Label = leafItemLabel;
								parentItem.IsLeafItem = true;
								prevItemHeight = 0;
								isLeafItem = true;

							}
							childItems = GroupChildItems(parentItem, childGroup);
						}
						else
						{
							childItems = childGroup;
						}
						if (childItems == null)
						{
							// When the current level is the leaf setting and the parent has no
							// child group, the parent is skipped entirely and gets no header or
							// children.
							continue;
						}
										
					}
					else if (parentItem.ChildItems.Count == 0)
					{
						var childItem = new List<TreeMapItem>();
						var item = new TreeMapItem();
						item.Weight = parentItem.Weight;
						item.ColorWeight = parentItem.ColorWeight;
						item.Data = parentItem.Data;
						item.ItemDataSource = parentItem.ItemDataSource;
						item.Label = parentItem.Label;
						item.IsLeafItem = true;
						var currentHeader = parentItem.Header;

						// These private-use characters are the marker prefixes that
						// CreateBackground and CreateDrilldownHeader add; removing them leaves the
						// leaf copy with the plain header text.
						if (parentItem.Header.Contains("\uE701"))
						{
							currentHeader = Regex.Replace(currentHeader, "\uE701", String.Empty);
						}
						if (currentHeader.Contains("\uE700"))
						{
							currentHeader = Regex.Replace(currentHeader, "\uE700", String.Empty);
						}

						item.Header = currentHeader;
						childItem.Add(item);
						childItems = childItem;
						isLeafItem = true;
						prevItemHeight = 0;
						inheritParentHeader = false;
					}
					else if (EnableDrilldown && !(currentlevelItem is LeafItemSetting))
					{
						childItems = GroupChildItems(parentItem, null);
					}
					else
					{
						childItems = parentItem.ChildItems;
						foreach (var childItem in childItems)
						{
							childItem.IsLeafItem = true;
							if (childItem.Data != null)
								childItem.Label = Reflection(childItem.Data[0], LeafItemSettings.LabelPath).ToString();
						}
					}
				}
				else if (parentItem.ChildItems.Count == 0 && parentItem.Data != null)
				{
					// Flat levels: a parent that still holds rows is split into groups by path,
					// and one with neither rows nor children is copied into a single child
					// covering it.
					childItems = GetGroupItem(path, parentItem.Data, headerHeight, labelPath);
				}
				else if (parentItem.ChildItems.Count == 0)
				{
					var childItem = new List<TreeMapItem>();
					var item = new TreeMapItem();
					item.Weight = parentItem.Weight;
					item.ColorWeight = parentItem.ColorWeight;
					item.Label = parentItem.Label;
					childItem.Add(item);
					childItems = childItem;
				}
				else if (EnableDrilldown && parentItem.ItemDataSource != null && !(currentlevelItem is LeafItemSetting))
				{
					childItems = GroupChildItems(parentItem, null);
				}
				else
				{
					childItems = parentItem.ChildItems;
				}
				// Slice-and-dice insets the child area by the padding on the left and top, and
				// shrinks its size by the border plus twice the padding. Squarified insets every
				// side by border plus padding. Example: for a 200-pixel-wide parent with border 1
				// and padding 5, squarified children get 188 pixels starting 6 pixels in.
				if (LayoutType == Enums.LayoutType.SliceAndDiceHorizontal)
				{
					CalculateSliceAndDiceSize(childItems, parentItem.LeftPosition + PrevItem.GroupsPadding,
					parentItem.TopPosition + PrevItem.GroupsPadding, parentItem.ItemWidth - (PrevItem.GroupingBorderThickness + 2 * (PrevItem.GroupsPadding)),
					parentItem.ItemHeight - (PrevItem.GroupingBorderThickness + 2 * (PrevItem.GroupsPadding)), gap, prevItemHeight, true, false, 0);
				}
				else if (LayoutType == Enums.LayoutType.SliceAndDiceVertical)
				{
					CalculateSliceAndDiceSize(childItems, parentItem.LeftPosition + PrevItem.GroupsPadding,
					parentItem.TopPosition + PrevItem.GroupsPadding, parentItem.ItemWidth - (PrevItem.GroupingBorderThickness + 2 * (PrevItem.GroupsPadding)),
					parentItem.ItemHeight - (PrevItem.GroupingBorderThickness + 2 * (PrevItem.GroupsPadding)), gap, prevItemHeight, false, false, 0);
				}
				else if (LayoutType == Enums.LayoutType.SliceAndDiceAuto)
				{
					CalculateSliceAndDiceSize(childItems, parentItem.LeftPosition + PrevItem.GroupsPadding,
					parentItem.TopPosition + PrevItem.GroupsPadding, parentItem.ItemWidth - (PrevItem.GroupingBorderThickness + 2 * (PrevItem.GroupsPadding)),
					parentItem.ItemHeight - (PrevItem.GroupingBorderThickness + 2 * (PrevItem.GroupsPadding)), gap, prevItemHeight, false, true, 0);
				}
				else
				{
					double padding = PrevItem.GroupingBorderThickness + PrevItem.GroupsPadding;
					CalculateSquarifiedSize(childItems, parentItem.LeftPosition + padding,
						parentItem.TopPosition + padding, parentItem.ItemWidth - 2 * padding,
						 parentItem.ItemHeight - 2 * padding, gap, prevItemHeight, 0);
				}
				// cloneItems[i] is the same object as parentItem, so these assignments update the
				// parent in place.
				var header = cloneItems[i];
				header.HeaderHeight = PrevItem.HeaderHeight * headerDensity;
				header.HeaderTopPosition = parentItem.TopPosition;
				header.Header = parentItem.Header;
				// Parents turned into leaves above keep their existing ChildItems; the others get
				// the new children unless they already had some.
				if (inheritParentHeader)
				{
					header.ChildItems = parentItem.ChildItems.Count > 0 ? parentItem.ChildItems : childItems;
				}
				header.Data = parentItem.Data;
				header.LevelIndex = parentItem.LevelIndex;
				header.ItemDataSource = parentItem.ItemDataSource;
				if (PrevItem.ShowHeader)
					CreateBackground(header, PrevItem, isLeafItem);
				for (int j = 0; j < childItems.Count; j++)
				{
					subItems.Add(childItems[j]);
					// Flat children take this step's leaf flag; hierarchical children keep the
					// flag set while grouping them.
					if (!(PrevItem is TreeMapHierarchicalLevel))
						childItems[j].IsLeafItem = isLeafItem;
					counter++;
				}
			}
			// Group labels for the parents are made here, but for hierarchical levels only when
			// drill-down is off; GroupFormsTreeMapItems labels drilled hierarchical items.
			if (PrevItem.ShowLabels)
			{
				if (PrevItem is TreeMapFlatLevel || (PrevItem is TreeMapHierarchicalLevel && !EnableDrilldown))
					GenerateLabels(cloneItems);
			}
			mTreeMapItems  = cloneItems;
		}

		/// <summary>
		/// Wraps a parent in one new item that copies its weight, color value, label, header and
		/// data, and takes either the given children or the parent's own. Drill-down then shows the
		/// parent as a single block filling its area.
		/// </summary>
		static IList<TreeMapItem> GroupChildItems(TreeMapItem treeitem, List<TreeMapItem> childItems)
		{
			List<TreeMapItem> items = new List<TreeMapItem>();
			TreeMapItem item = new TreeMapItem();
			item.Weight = treeitem.Weight;
			item.ColorWeight = treeitem.ColorWeight;
			item.Label = treeitem.Label;
			if (childItems == null)
			{
				item.ChildItems = treeitem.ChildItems;
			}
			else
			{
				item.ChildItems = childItems;
			}
			item.Header = treeitem.Header;
			item.ItemDataSource = treeitem.ItemDataSource;
			item.Data = treeitem.Data;
			item.IsLeafItem = treeitem.IsLeafItem;
			items.Add(item);
			return items;
		}

		/// <summary>
		/// Adds a header rectangle the size of the group minus its border on both sides, styled
		/// from the level. With drill-down on, non-leaf headers get a marker-character prefix and
		/// leaf headers an empty one, each followed by a space.
		/// </summary>
		void CreateBackground(TreeMapItem header, TreeMapLevel level, bool isLeafItem)
		{
			TreeMapHeader headerBackground = new TreeMapHeader();
			headerBackground.ItemHeight = (header.ItemHeight - (2 * level.GroupingBorderThickness));
			headerBackground.TopPosition = header.TopPosition;
			if (EnableDrilldown)
			{
				var arrowDirection = isLeafItem ? string.Empty : "\uE700";
				headerBackground.Header = arrowDirection + " " + header.Header;
			}
			else
				headerBackground.Header = header.Header;
			headerBackground.HeaderStyle = level.HeaderStyle;
			headerBackground.ItemWidth = (header.ItemWidth - (2 * level.GroupingBorderThickness));
			headerBackground.LeftPosition = header.LeftPosition;
			headerBackground.BorderWidth = level.GroupingBorderThickness;
			headerBackground.Headerheight = level.HeaderHeight;
			headerBackground.BorderColor = level.GroupingBorderColor;
			headerBackground.HeaderBackgroundColor = level.GroupingBackground;
			headerBackground.ChildItems = header.ChildItems;
			headerBackground.LevelIndex = header.LevelIndex;
			headerBackground.Data = header.Data;
			headerBackground.ItemDataSource = header.ItemDataSource;
			Headers.Add(headerBackground);
		}

		/// <summary>
		/// Adds the header drawn in the strip reserved by CalculateDrilldownHeaderBounds. Its text
		/// is the tapped item's header, or the saved text when restoring. That text is stored back
		/// in DrilldownHeaderContent, so the next drill-down pushes it. A marker-character prefix
		/// is used unless level is the first Level object.
		/// </summary>
		void CreateDrilldownHeader(TreeMapItem headerItem, object level)
		{
			var direction = "\uE701";
			string content;
			var firstLevel = Levels[0];
			content = TappedItem != null ? TappedItem.Header : DrilldownHeaderContent;
			DrilldownHeaderContent = content;
			TreeMapHeader headerBackground = new TreeMapHeader();
			headerBackground.ItemHeight = DrilldownHeaderRect.Height();
			headerBackground.ItemWidth = DrilldownHeaderRect.Width();
			headerBackground.TopPosition = DrilldownHeaderRect.Top;
			headerBackground.LeftPosition = DrilldownHeaderRect.Left;
			headerBackground.IsDrilldownHeader = true;
			direction = level is TreeMapLevel && level == Levels[0] ? string.Empty : direction;

			headerBackground.Header = direction + " " + content;
			ApplyHeaderStyle(headerBackground, firstLevel);
			headerBackground.ChildItems = headerItem.ChildItems;
			headerBackground.LevelIndex = headerItem.LevelIndex;
			headerBackground.Data = headerItem.Data;
			headerBackground.ItemDataSource = headerItem.ItemDataSource;
			Headers.Add(headerBackground);
		}

		/// <summary>
		/// The drill-down header takes DrilldownHeaderStyle for text and fill but the first level's
		/// border; its height is stored as the unscaled constant.
		/// </summary>
		void ApplyHeaderStyle(TreeMapHeader header, TreeMapLevel firstLevel)
		{
			header.HeaderStyle = DrilldownHeaderStyle;
			header.ItemBackgroundColor = DrilldownHeaderStyle.BackgroundColor;
			header.BorderWidth = firstLevel.GroupingBorderThickness;
			header.Headerheight = DrillDownHeaderHeight;
			header.BorderColor = firstLevel.GroupingBorderColor;
		}

		/// <summary>
		/// Groups the rows of an IList of objects, a JSONArray or a Java iterable by the string
		/// value at path, keeping first-seen order. For each distinct value it builds one item with
		/// the summed weight and color values, the rows as Data, the last row's label and the first
		/// row as bound object. Groups whose total weight is not positive are dropped. Example:
		/// rows Asia 3, Europe 2, Asia 4 give Asia (7) then Europe (2). The result is null without
		/// data or WeightValuePath.
		/// </summary>
		List<TreeMapItem> GetGroupItem(string path, object dataSource, double headerHeight, string labelPath)
		{
			if (path == null)
				path = WeightValuePath;
			var groupedProperties = new List<object>();
			if (dataSource != null && WeightValuePath != null)
			{
				object item;
				if (dataSource is IList<object>)
				{
					IList<object> dataCollection = (IList<object>)dataSource;
					for (int i = 0; i < dataCollection.Count; i++)
					{
						item = dataCollection[i];
						var prop = Reflection(item, path).ToString();
						if (!groupedProperties.Contains(prop))
						{
							groupedProperties.Add(prop);
						}
					}
				}
				else if (dataSource is JSONArray)
				{
					JSONArray jsonArray = (JSONArray)dataSource;
					for (int i = 0; i < jsonArray.Length(); i++)
					{
						// An array entry that is not a JSON object throws a JSONException, which
						// is caught, so that entry is skipped.
						try
						{
							item = jsonArray.GetJSONObject(i);
							var prop = Reflection(item, path).ToString();
							if (!groupedProperties.Contains(prop))
							{
								groupedProperties.Add(prop);
							}
						}
						catch (JSONException)
						{

						}
					}
				}
				else
				{
					// Any other source is cast to a Java iterable, and the grouping keys are
					// collected from its iterator.
					var iterator = ((Java.Lang.IIterable)dataSource).Iterator();

					while (iterator.HasNext)
					{
						item = iterator.Next();
						var prop = Reflection(item, path).ToString();
						if (!groupedProperties.Contains(prop))
						{
							groupedProperties.Add(prop);
						}
					}
				}
				if (labelPath == null)
					labelPath = WeightValuePath;
				List<TreeMapItem> Items = new List<TreeMapItem>();
				for (int i = 0; i < groupedProperties.Count; i++)
				{
					TreeMapItem treeItem = new TreeMapItem();
					List<object> children = new List<object>();
					var header = groupedProperties[i].ToString();
					double color = 0, weight = 0;
					object label = null;
					double totalLeaf = 0;
					if (dataSource is JSONArray)
					{
						JSONArray jsonArray = (JSONArray)dataSource;
						for (int j = 0; j < jsonArray.Length(); j++)
						{
							try
							{
								item = jsonArray.GetJSONObject(j);
								if (Reflection(item, path).ToString().Equals(header))
								{
									var weightValue = Reflection(item, WeightValuePath);
									var colorValue = Reflection(item, ColorValuePath);
									label = Reflection(item, labelPath);

									children.Add(item);
									totalLeaf++;
									if (item is JSONObject)
									{
										if (weightValue != null)
										{
											weight += Double.Parse(weightValue.ToString());
										}
										if (colorValue != null)
										{
											color += Double.Parse(colorValue.ToString());
										}
									}
									else
									{
										if (weightValue != null)
										{
											weight += Double.Parse(weightValue.ToString());
										}
										if (colorValue != null)
										{
											color += Double.Parse(colorValue.ToString());
										}
									}
								}
							}
							catch (JSONException)
							{

							}
						}
					}
					else if (dataSource is IList<object>)
					{
						IList<object> dataCollection = (IList<object>)dataSource;
						for (int j = 0; j < dataCollection.Count; j++)
						{
							object subItem = dataCollection[j];
							if (Reflection(subItem, path).ToString().Equals(header))
							{
								var weightValue = Reflection(subItem, WeightValuePath);
								var colorValue = Reflection(subItem, ColorValuePath);
								label = Reflection(subItem, labelPath);

								children.Add(subItem);
								totalLeaf++;
								if (subItem is JSONObject)
								{
									if (weightValue != null)
									{
										weight += Double.Parse(weightValue.ToString());
									}
									if (colorValue != null)
									{
										color += Double.Parse(colorValue.ToString());
									}
								}
								else
								{
									if (weightValue != null)
									{
										weight += Double.Parse(weightValue.ToString());
									}
									if (colorValue != null)
									{
										color += Double.Parse(colorValue.ToString());
									}
								}
							}
						}
					}
					treeItem.Header = header;
					treeItem.Data = children;
					treeItem.Weight = weight;
					treeItem.Label = label.ToString();
					treeItem.ColorWeight = color;
					treeItem.HeaderHeight = headerHeight;
					treeItem.BoundedObject = children[0];
					if (weight > 0)
						Items.Add(treeItem);
				}
				return Items;
			}
			return null;
		}
		/// <summary>
		/// For a JSON object, returns the value stored under path, or null when the key is missing.
		/// For other objects the result is non-null only when a public field named path exists.
		/// </summary>
		object Reflection(object item, string path)
		{
			if (item is JSONObject)
			{
				try
				{
					var prop = ((JSONObject)item).Get(path);
					return prop;
				}
				catch (JSONException)
				{
					return null;
				}
			}

			object itemProperty = null;

			if (path != null)
			{
				foreach (var prop in item.GetType().GetFields())
				{
					if (prop.Name.Equals(path))
					{
						try
						{
							itemProperty = item;
						}
						catch (AccessViolationException)
						{
						}
					}
				}
			}

			return itemProperty;
		}

		/// <summary>
		/// Colors items through the color mapping and falls back to a fixed gray when the mapping
		/// returns 0; desaturation and palette mappings then override the colors across the whole
		/// list.
		/// </summary>
		void GenerateTreeMapItems(IList<TreeMapItem> items)
		{
			if (items != null)
			{
				for (int i = 0; i < items.Count; i++)
				{
					TreeMapItem item = items[i];
					int itemColor = item.GenerateColorMappings(this);
					if (itemColor != 0)
						item.Color = itemColor;
					else
						item.Color = (int)Color.ParseColor("#BBBDC0");
				}

				if (LeafItemColorMapping is DesaturationColorMapping)
				{
					SetDesaturationColor(items);
				}
				else if (LeafItemColorMapping is PaletteColorMapping)
				{
					SetPaletteColor(items);
				}
			}
		}

		/// <summary>
		/// Lays out the top items over the whole treemap area with the chosen layout type and no
		/// header offset.
		/// </summary>
		void GetTopLevels(IList<TreeMapItem> rootItems, double gap)
		{
			double width = treeMapSize.Width;
			double height = treeMapSize.Height;
			double xPos = treeMapSize.X;
			double yPos = treeMapSize.Y;
			if (LayoutType == Enums.LayoutType.Squarified)
			{
				CalculateSquarifiedSize(rootItems, xPos, yPos, width, height, gap, 0, 0);
			}
			else if (LayoutType == Enums.LayoutType.SliceAndDiceHorizontal)
			{
				CalculateSliceAndDiceSize(rootItems, xPos, yPos, width, height, gap, 0, true, false, 0);
			}
			else if (LayoutType == Enums.LayoutType.SliceAndDiceVertical)
			{
				CalculateSliceAndDiceSize(rootItems, xPos, yPos, width, height, gap, 0, false, false, 0);
			}
			else if (LayoutType == Enums.LayoutType.SliceAndDiceAuto)
			{
				CalculateSliceAndDiceSize(rootItems, xPos, yPos, width, height, gap, 0, false, true, 0);
			}
		}

		/// <summary>
		/// Splits the area into strips proportional to weight: side by side for horizontal, stacked
		/// for vertical, and for auto along whichever side is longer. Each strip's length is area /
		/// total weight * weight / the fixed side, and every strip but the last loses the gap.
		/// Example: width 300, height 100 and weights 1 and 2 laid out horizontally give strips 100
		/// and 200 wide. A header height is reserved only when it is smaller than the height.
		/// </summary>
		void CalculateSliceAndDiceSize(IList<TreeMapItem> items, double xPos, double yPos, double width, double height, double gap, double headerHeight, bool isHorizontal, bool isAuto, double legendHeight)
		{
			double totalWeight = GetTotalWeight(items);
			Size treeMapBounds = new Size(width, height - legendHeight);

			double levelHeaderHeight = (headerHeight < treeMapBounds.Height) ? headerHeight : 0;
			treeMapBounds.Height = treeMapBounds.Height - levelHeaderHeight;
			Size bounds = new Size(treeMapBounds.Width, treeMapBounds.Height);
			bounds.X = xPos;
			bounds.Y = yPos + levelHeaderHeight;
			double area = treeMapBounds.Height * treeMapBounds.Width;
			int count = items.Count;
			if (isAuto)
				isHorizontal = (width > height) ? true : false;
			if (isHorizontal)
			{
				double treeMapHeight = treeMapBounds.Height;
				double x = 0;
				for (int i = 0; i < count; i++)
				{
					TreeMapItem treeMapItem = items[i];
					double calArea = area / totalWeight * Math.Abs(treeMapItem.Weight) / treeMapHeight;
					// A strip no longer than the gap gets no gap subtracted.
					gap = calArea > (gap) ? gap : 0;
					if (x <= treeMapBounds.Width)
					{
						treeMapItem.ItemWidth = (i != count - 1) ? (calArea - gap) : (calArea);
						treeMapItem.ItemHeight = treeMapHeight;
						treeMapItem.LeftPosition = x + xPos;
						treeMapItem.TopPosition = yPos + headerHeight;
						x += calArea;
					}
				}
			}
			else
			{
				double treemapWidth = treeMapBounds.Width;
				double y = 0;
				for (int i = 0; i < count; i++)
				{
					TreeMapItem treeMapItem = items[i];
					double calArea = area / totalWeight * Math.Abs(treeMapItem.Weight) / treemapWidth;
					gap = calArea > (gap) ? gap : 0;
					if (y <= treeMapBounds.Height)
					{
						treeMapItem.ItemWidth = treemapWidth;
						treeMapItem.ItemHeight = (i != count - 1) ? (calArea - gap) : (calArea);
						treeMapItem.LeftPosition = xPos;
						treeMapItem.TopPosition = y + yPos + levelHeaderHeight;
						y += calArea;
					}
				}
			}
		}

		/// <summary>
		/// Squarified layout: each item's target area is its share of the total weight, items are
		/// sorted largest first, and GetGroupTotalWeight picks runs of items that keep the
		/// rectangles near square. Each run fills a strip along the shorter side of the remaining
		/// area, its items stacked inside, and the remaining area shrinks by that strip. SortArray
		/// reorders the caller's list in place.
		/// </summary>
		void CalculateSquarifiedSize(IList<TreeMapItem> items, double xPos, double yPos, double width, double height, double Gap, double headerHeight, double legendHeight)
		{
			double totalWeight = GetTotalWeight(items);
			Size treeMapBounds = new Size(width, height - legendHeight);
			double levelHeaderHeight = (headerHeight < treeMapBounds.Height) ? headerHeight : 0;
			treeMapBounds.Height = treeMapBounds.Height - levelHeaderHeight;
			for (int i = items.Count - 1; i >= 0; i--)
			{
				TreeMapItem item = items[i];
				// Example: a 400 by 300 area with weights 3, 2 and 1 gives target areas of 60000,
				// 40000 and 20000.
				item.AreaByWeight = (treeMapBounds.Height * treeMapBounds.Width * Math.Abs(item.Weight)) / totalWeight;
				item.HeaderTopPosition = yPos;
			}
			Size bounds = new Size(treeMapBounds.Width, treeMapBounds.Height);
			bounds.X = xPos;
			bounds.Y = yPos + levelHeaderHeight;
			var orderedItems = SortArray(items);
			double itemWidth = 0;
			double itemLeft = 0;
            int j = 0;
			for (int i = 0; i < items.Count; i = j)
			{
				TreeMapItem firstItem = orderedItems[i];
				// Example, continued: in the 400 by 300 area the 60000 item alone forms a 200 by
				// 300 column, because adding the 40000 item would worsen the aspect ratio from 1.5
				// to about 2.8.
				var treeMapItems = GetGroupTotalWeight(firstItem, orderedItems, bounds, i);
				double totalWeightValue = (double)treeMapItems[0];
				j = (int)treeMapItems[1];
				Size itemBounds = new Size();
				// When the remaining area is wider than it is tall, the run becomes a column of
				// width run area / height on the left and the area moves right; otherwise it
				// becomes a row on top and the area moves down.
				bool isWidthGreater = (bounds.Width > bounds.Height) ? true : false;
				for (int k = i; k < j; k++)
				{
					TreeMapItem currentItem = orderedItems[k];
					double areaPerTotalWeight = totalWeightValue;
					if ((k == i))
					{
						itemBounds.X = bounds.X;
						itemBounds.Y = bounds.Y;
						if (isWidthGreater)
						{
							itemBounds.Width = (areaPerTotalWeight / bounds.Height);
							itemBounds.Height = bounds.Height;
							bounds.X += (itemBounds.Width);
							bounds.Width = Math.Max(0, bounds.Width) - (itemBounds.Width);
						}
						else
						{
							itemBounds.Width = bounds.Width;
							itemBounds.Height = (areaPerTotalWeight / bounds.Width);
							bounds.Y += (itemBounds.Height);
							bounds.Height = Math.Max(0, bounds.Height) - (itemBounds.Height);
						}
						itemWidth = itemBounds.X;
						itemLeft = itemBounds.Y;
					}
					Size size = new Size();
					if (orderedItems.IndexOf(currentItem) != (orderedItems.Count - 1))
					{
						size.X = 0;
						size.Y = 0;
						// Inside a strip each item's length is its area divided by the strip's
						// thickness. Items other than the last in the strip also lose the gap
						// along the strip, and every item except the final sorted one loses it
						// across.
						size.Width = (isWidthGreater) ? itemBounds.Width - Gap : ((currentItem.AreaByWeight / itemBounds.Height));
						size.Height = (isWidthGreater) ? ((currentItem.AreaByWeight / itemBounds.Width)) : itemBounds.Height - Gap;
						if (j - k != 1)
						{
							if (isWidthGreater)
							{
								size.Height = size.Height - Gap;
							}
							else
							{
								size.Width = size.Width - Gap;
							}
						}
					}
					else
					{
						size.Width = (isWidthGreater) ? itemBounds.Width : (currentItem.AreaByWeight / itemBounds.Height);
						size.Height = (isWidthGreater) ? ((currentItem.AreaByWeight / itemBounds.Width)) : itemBounds.Height;
					}
					currentItem.ItemWidth = size.Width;
					currentItem.ItemHeight = size.Height;
					currentItem.LeftPosition = itemWidth;
					currentItem.TopPosition = itemLeft;
					if (isWidthGreater)
					{
						itemLeft += ((j - k != 1) ? (size.Height + Gap) : (size.Height));
					}
					else
					{
						itemWidth += ((j - k != 1) ? (size.Width + Gap) : (size.Width));
					}
				}
			}
		}

		/// <summary>
		/// Starts each rebuild with empty legend, header and label lists and no selection.
		/// </summary>
		void SetDefaultProperties()
		{
			Legends = new List<Legend>();
			Headers = new List<TreeMapHeader>();
			Labels = new List<TreeMapLabel>();
            SelectedNodes.Clear();
        }

		/// <summary>
		/// Hands the legend settings, the range mapping and both sizes to TileLayer, which measures
		/// the legend entries.
		/// </summary>
		void GenerateLegend()
		{
            legendSettings.TreeMapParent = this;
			Legends = new List<Legend>();
			var rangeColor = (RangeColorMapping)LeafItemColorMapping;
			if (TileLayer != null && rangeColor != null)
			{

                TileLayer.MeasureLegend(legendSettings, rangeColor, controlSize, legendSize);
			}
		}

		/// <summary>
		/// Bubble sort by target area, largest first, swapping inside the given list so callers see
		/// the new order; items with equal areas keep their order.
		/// </summary>
		IList<TreeMapItem> SortArray(IList<TreeMapItem> items)
		{
			bool swapped = true;
			while (swapped)
			{
				swapped = false;
				for (int j = 0; j < items.Count - 1; j++)
				{
					if (items[j].AreaByWeight < items[j + 1].AreaByWeight)
					{
						TreeMapItem temp = items[j];
						items[j] = items[j + 1];
						items[j + 1] = temp;
						swapped = true;
					}
				}
			}
			return items;
		}

		/// <summary>
		/// Grows a run from index j while each added item lowers the worst aspect ratio of the
		/// run's first and last items. The first item of a run is always accepted, and when the run
		/// stops early the rejected item's area is taken off again. Returns a two-entry list: the
		/// run's total area and the index just after it.
		/// </summary>
		List<object> GetGroupTotalWeight(TreeMapItem firstTreemapItem, IList<TreeMapItem> orderedItems, Size availableArea, int j)
		{
			double total = 0;
			double prevAspect = 0;
			for (; j < orderedItems.Count; j++)
			{
				var shortSide = GetShortersideLength(availableArea.Width, availableArea.Height);
				TreeMapItem item = orderedItems[j];
				total = total + item.AreaByWeight;
				double shortSideLength = (total / shortSide);
				double firstSideLength = (firstTreemapItem.AreaByWeight / shortSideLength);
				double lastSideLength = (item.AreaByWeight / shortSideLength);
				if (j == 0)
				{
					prevAspect = AspectRatio(shortSideLength, shortSide);
				}
				double currentAspect = Math.Max(AspectRatio(firstSideLength, shortSideLength), AspectRatio(lastSideLength, shortSideLength));
				if (total == item.AreaByWeight || currentAspect < prevAspect)
				{
					prevAspect = currentAspect;
				}
				else
				{
					total -= item.AreaByWeight;
					shortSideLength = (total / shortSide);
					prevAspect = Math.Max(AspectRatio(firstSideLength, shortSideLength), AspectRatio(lastSideLength, shortSideLength));
					break;
				}
			}
			var result = new List<object>();
			result.Add(total);
			result.Add(j);
			return result;
		}

		/// <summary>
		/// Longer over shorter, so for positive inputs the result is at least 1, with 1 for a
		/// square.
		/// </summary>
		double AspectRatio(double x, double y)
		{
			return ((x > y)) ? (x / y) : (y / x);
		}

		double GetShortersideLength(double width, double height)
		{
			return ((width > height)) ? height : width;
		}

		/// <summary>
		/// Absolute values, so a negative weight still takes area.
		/// </summary>
		double GetTotalWeight(IList<TreeMapItem> items)
		{
			double total = 0;
			for (int i = 0; i < items.Count; i++)
			{
				total = total + Math.Abs(items[i].Weight);
			}
			return total;
		}

		/// <summary>
		/// Parses each row of InternalDataSource, a JSONArray or a Java iterable, into one leaf
		/// item with its weight, color value and label. All of them are wrapped in a single top
		/// item whose Data holds the raw rows, and those rows are what the grouping levels later
		/// split.
		/// </summary>
		TreeMapItem GetTopGroupitem(string path, string labelPath)
		{
			if (path == null)
				path = WeightValuePath;
			if (labelPath == null)
				labelPath = WeightValuePath;
			object item;
			List<TreeMapItem> childItems = new List<TreeMapItem>();
			List<object> jsonObjectCollection = new List<object>();
			double weights = 0;
			double colorWeight = 0;
			if (InternalDataSource is JSONArray)
			{
				JSONArray jsonArray = (JSONArray)InternalDataSource;
				for (int i = 0; i < jsonArray.Length(); i++)
				{
					try
					{

						item = jsonArray.GetJSONObject(i);
						ParseObject(item, labelPath, weights, colorWeight, childItems, jsonObjectCollection);
					}
					catch (JSONException)
					{
					}
				}
			}
			else
			{
				var iterator = ((Java.Lang.IIterable)InternalDataSource).Iterator();
				while (iterator.HasNext)
				{
					item = iterator.Next();
					ParseObject(item, labelPath, weights, colorWeight, childItems, jsonObjectCollection);
				}
			}

			return new TreeMapItem { Weight = weights, ColorWeight = colorWeight, Data = jsonObjectCollection, ChildItems = childItems };
		}

		/// <summary>
		/// Creates one item from a row; weight and color values are parsed from their text with
		/// Double.Parse, so non-numeric values throw. The row itself becomes the bound object and
		/// is also added to itemColl.
		/// </summary>
		void ParseObject(object objec, string labelPath, double weight, double colorWeight, List<TreeMapItem> innerobjCollection, List<object> itemColl)
		{
			var weightValue = Reflection(objec, WeightValuePath);
			var colorValue = Reflection(objec, ColorValuePath);
			var label = Reflection(objec, labelPath);
			TreeMapItem innerobjItem = new TreeMapItem();

			if (weightValue != null)
			{
				weight = weight + Double.Parse(weightValue.ToString());
				innerobjItem.Weight = Double.Parse(weightValue.ToString());
			}
			if (colorValue != null)
			{
				colorWeight = colorWeight + Double.Parse(colorValue.ToString());
				innerobjItem.ColorWeight = Double.Parse(colorValue.ToString());
			}
			innerobjItem.Label = label.ToString();
			innerobjItem.BoundedObject = objec;
			innerobjCollection.Add(innerobjItem);
			itemColl.Add(objec);
		}

		/// <summary>
		/// Toggles the selection of obj when highlighting is on. Selecting adds the item to
		/// SelectedNodes (emptying it first in single mode) and raises ItemSelected with true;
		/// selecting it again removes it and raises false. Explicit items are matched by reference
		/// against the top items and their direct children. For data sources, an item whose Data
		/// rows contain obj is toggled, and selecting also raises TreeMapSelected. The item layer
		/// then redraws.
		/// </summary>
		public void SelectItem(object obj)
		{
            if (HighlightOnSelection && !IsContainsDuplicateItems(obj))
			{
				if (mItems.Count != 0)
				{
					for (int i = 0; i < mItems.Count; i++)
					{
						TreeMapItem item = mItems[i];
						if (item.ChildItems.Count != 0)
						{
							for (int j = 0; j < item.ChildItems.Count; j++)
							{
								if (item.ChildItems[j] == obj)
								{
									if (!SelectedNodes.Contains(item.ChildItems[j]))
									{
										if (SelectionMode == Enums.SelectionMode.Single)
                                            SelectedNodes.Clear();
                                        SelectedNodes.Add(item.ChildItems[j]);
										OnItemSelected(item.ChildItems[j].ItemDataSource, true);
									}
									else
									{
									    OnItemSelected(item.ChildItems[j].ItemDataSource, false);
									    SelectedNodes.Remove(item.ChildItems[j]);
									}
								}
							}
						}
						else
						{
							if (item == obj)
							{
								if (!SelectedNodes.Contains(item))
								{
									if (SelectionMode == Enums.SelectionMode.Single)
                                        SelectedNodes.Clear();
                                    SelectedNodes.Add(item);
									OnItemSelected(item.ItemDataSource, true);
                                }
								else
								{
								    OnItemSelected(item.ItemDataSource, false);
								    SelectedNodes.Remove(item);
								}
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < RootTreeMapItems.Count; i++)
					{
						TreeMapItem item = RootTreeMapItems[i];
						if (item.Data.Contains(obj))
						{
							if (!SelectedNodes.Contains(item))
							{
								if (SelectionMode == Enums.SelectionMode.Single)
                                    SelectedNodes.Clear();
                                SelectedNodes.Add(item);
								TreeMapSelectedEventArgs obje = new TreeMapSelectedEventArgs();
								obje.P0 = item.Data;
								OnTreeMapSelected(obje);
								OnItemSelected(item.Data, true);
                            }
							else
							{
								OnItemSelected(item.Data, false);
								SelectedNodes.Remove(item);
							}
						}
					}
				}
                ItemLayout.Invalidate();
            }
		}

		/// <summary>
		/// Wraps the data and the selection state in event args and raises ItemSelected when it has
		/// subscribers.
		/// </summary>
		void OnItemSelected(object selectedItem, bool isSelected)
		{
			TreeMapSelectedEventArgs args = new TreeMapSelectedEventArgs()
			{
				Item = selectedItem,
				IsSelected = isSelected
			};

			if (ItemSelected != null)
				ItemSelected(this, args);
		}

		internal virtual void OnTreeMapSelected(TreeMapSelectedEventArgs args)
		{
            if (TreeMapSelected != null)
            {
                TreeMapSelected(this, args);
            }
        }

		internal virtual void OnTooltipDrawing(TooltipDrawingEventArgs args)
        {
            if (TooltipDrawing != null)
            {
                TooltipDrawing(this, args);
            }
        }

        /// <summary>
        /// Counts the entries of SelectedItems that are the same reference as obj, and returns true
        /// as soon as a second one is found; one or no match returns false.
        /// </summary>
        bool IsContainsDuplicateItems(object obj)
		{
			int i = 0;
			for (int j = 0; j < SelectedItems.Count; j++)
			{
				if (SelectedItems[j] == obj)
				{
					i++;
				}
				if (i > 1)
				{
					SelectedItems.Remove(j);
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Gives every item the mapping's single color and steps opacity down from From toward To,
        /// in order of descending color value. Out-of-range values reset From to 1 and To to 0.
        /// Example: From 1, To 0 and four items give opacities 1, 0.75, 0.5 and 0.25. The sorted
        /// copy holds the same item objects, so the caller's items change.
        /// </summary>
        void SetDesaturationColor(IList<TreeMapItem> items)
		{
			items = items.OrderByDescending(x => x.ColorWeight).ToList();
			var desaturation = (DesaturationColorMapping)LeafItemColorMapping;
			var opacityFrom = desaturation.From;
			var opacityTo = desaturation.To;
			if (opacityFrom < 0 || opacityFrom > 1)
				opacityFrom = 1;
			if (opacityTo > 1 || opacityTo < 0)
			{

				opacityTo = 0;
			}
			var color = desaturation.Color;
			var colorActualDifference = (double)(opacityFrom - opacityTo) / items.Count;
			for (int i = 0; i < items.Count; i++)
			{
				items[i].Color = color;
				items[i].Opacity = opacityFrom;
				opacityFrom -= colorActualDifference;
            }
		}

		/// <summary>
		/// Mirrors changes to SelectedItems: only the first added or removed entry is passed to
		/// SelectItem, which toggles it, and a reset clears every highlight.
		/// </summary>
		public void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if(e.Action == NotifyCollectionChangedAction.Add)
			{
				var newItem = e.NewItems[0];
				SelectItem(newItem);
            }
			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				var oldItem = e.OldItems[0];
				SelectItem(oldItem);
            }
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                SelectedNodes.Clear();
                Invalidate();
                ItemLayout.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (this.Handle != IntPtr.Zero)
                {
                    if (this.LayoutParameters != null && this.LayoutParameters.Handle != IntPtr.Zero)
                    {
                        this.LayoutParameters.Dispose();
                    }


                    ViewGroup l = this;
                    if (l != null)
                    {
                        int childViewCount = l.ChildCount;
                        for (int i = 0; i < childViewCount; i++)
                        {
                            View view = l.GetChildAt(i);
                            if (view != null && view.Handle != IntPtr.Zero)
                            {
                                view.Dispose();
                            }
                        }
                        l.RemoveAllViews();
                        l.RemoveAllViewsInLayout();
                    }
                }
               
                if (startBounds != null)
                {
                    startBounds.Dispose();
                    startBounds = null;
                }
                if (endBounds != null)
                {
                    endBounds.Dispose();
                    endBounds = null;
                }
                if (zoomAnimator != null)
                {
                    // All four handlers are removed because the same field may hold either the
                    // zoom-in or the zoom-out animator.
                    zoomAnimator.AnimationCancel -= ZoomInAnimator_AnimationCancel;
                    zoomAnimator.AnimationEnd -= ZoomInAnimator_AnimationEnd;
                    zoomAnimator.AnimationCancel -= ZoomOutAnimator_AnimationCancel;
                    zoomAnimator.AnimationEnd -= ZoomOutAnimator_AnimationEnd;
                    zoomAnimator.Dispose();
                    zoomAnimator = null;
                }
                if(zoomableItemLayout != null)
                {
                    zoomableItemLayout.Dispose();
                    zoomableItemLayout = null;
                }
                if(zoomableHeaderLayout != null)
                {
                    zoomableHeaderLayout.Dispose();
                    zoomableHeaderLayout = null;
                }
                if(DrilledItems != null)
                {
                    DrilledItems.Clear();
                    DrilledItems = null;
                }
                if(TappedItem != null)
                {
                    TappedItem.Dispose();
                    TappedItem = null;
                }
                if (PreviousDrilldownHeader != null)
                {
                    PreviousDrilldownHeader.Dispose();
                    PreviousDrilldownHeader = null;
                }
                if (PreviousContext != null)
                {
                    PreviousContext.Clear();
                    PreviousContext = null;
                }
                if (PreviousLevel != null)
                {
                    PreviousLevel.Clear();
                    PreviousLevel = null;
                }
                if (PreviousHeaderContent != null)
                {
                    PreviousHeaderContent.Clear();
                    PreviousHeaderContent = null;
                }
                if (PreviousItems != null)
                {
                    PreviousItems.Clear();
                    PreviousItems = null;
                }
                if (PreviousTappedItems != null)
                {
                    PreviousTappedItems.Clear();
                    PreviousTappedItems = null;
                }
                if (PreviousHeaders != null)
                {
                    PreviousHeaders.Clear();
                    PreviousHeaders = null;
                }

                if (Levels != null)
                {
                   foreach(var item in Levels)
                    {
                        item.Dispose();
                    }
                    Levels.Clear();
                }
                if (Items != null)
                {
                    foreach (var item in Items)
                    {
                        item.Dispose();
                    }
                    Items.Clear();
                }
                if(Labels != null)
                    Labels.Clear();
                if(Headers != null)
                    Headers.Clear();
                if(Legends != null)
                    Legends.Clear();
                if(RootTreeMapItems != null)
                    RootTreeMapItems.Clear();
                if(SelectedNodes != null)
                    SelectedNodes.Clear();
                if (SelectedItems != null)
                {
                    selectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
                    SelectedItems.Clear();
                }

                LeafItemColorMapping.Dispose();
                if (LeafItemColorMapping is RangeColorMapping)
                {
                    IList<Range> range = (LeafItemColorMapping as RangeColorMapping).Ranges;
                    if (range != null && range.Count > 0)
                        range.Clear();
                }
                if (LegendSettings != null && LegendSettings.TreeMapParent != null)
                {
                    LegendSettings.TreeMapParent = null;
                }
                
                if(LeafItemSettings != null)
                    LeafItemSettings.Dispose();
                if (TileLayer != null && TileLayer.Handle != IntPtr.Zero)
                {
                    TileLayer.Dispose();
                    TileLayer = null;
                }
                if (labelLayer != null && labelLayer.Handle != IntPtr.Zero)
                {
                    labelLayer.Dispose();
                    labelLayer = null;
                }
                if (ItemLayout != null && ItemLayout.Handle != IntPtr.Zero)
                {
                    ItemLayout.Dispose();
                    ItemLayout = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removing before adding keeps a single subscription even when this is called repeatedly.
        /// </summary>
        internal void SetItemSelectedCollectionChanged()
        {
            if(SelectedItems != null)
            {
                SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
                SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
            }
            
        }

        internal void TreeMapAttributes(Android.Content.Context context, Android.Util.IAttributeSet attributes, int styleAttributes, int styleRes)
		{
			// The typed array is recycled after the leaf and level defaults are read from it. A
			// control inflated with attributes takes the leaf setting read from them.
			TypedArray styledAttrs = context.Theme.ObtainStyledAttributes(attributes, Resource.Styleable.ObviTro, styleAttributes, styleRes);
			LeafItemSetting leafItemSetting = new LeafItemSetting();
			leafItemSetting.TreeMap = this;
			TreeMapFlatLevel level = new TreeMapFlatLevel();
			// Edit mode fills the control with the built-in sample data, mapping and legend before
			// the attribute values are read.
			if (IsInEditMode)
			{
				CreateDesignTreeMap(styledAttrs, this, leafItemSetting, level);
			}
			else if (attributes != null)
			{
				LeafItemSettings = leafItemSetting;
			}

			// The attribute values are read after the leaf setting has been installed, and they
			// still reach it because the control holds that same object.
			TreeMapLeafItemSettingProperties(styledAttrs, leafItemSetting);
			TreeMapLevelProperties(styledAttrs, level);
			styledAttrs.Recycle();
		}

		/// <summary>
		/// Assigns palette colors cyclically in order of descending color value; with drill-down
		/// on, items below level 0 take their parent's color when they have a parent. An empty
		/// palette leaves the colors unchanged. Example: three colors and five items use palette
		/// indexes 0, 1, 2, 0, 1.
		/// </summary>
		void SetPaletteColor(IList<TreeMapItem> items)
		{
			items = items.OrderByDescending(x => x.ColorWeight).ToList();
			var palette = (PaletteColorMapping)LeafItemColorMapping;
			for (int i = 0; i < items.Count; i++)
			{

				if (palette.Colors.Count > 0)
				{
					int currentItemColor = (palette.Colors[(i % palette.Colors.Count)]);
					if (EnableDrilldown)
					{
						if(items[i].LevelIndex == 0)
						items[i].Color = currentItemColor;
						else
						items[i].Color = items[i].ParentItem != null ? items[i].ParentItem.Color : currentItemColor;
					}
					else
					items[i].Color = currentItemColor;
				}
			}
		}

		/// <summary>
		/// Reads the leaf defaults from XML attributes: gap 5, labels shown, white stroke of width
		/// 2, trim overflow, and white label text of size 18.
		/// </summary>
		void TreeMapLeafItemSettingProperties(TypedArray styledAttrs, LeafItemSetting leafItemSetting)
		{
			leafItemSetting.Gap = styledAttrs.GetFloat(Resource.Styleable.ObviTro_leafItemSettingGap, 5);
			leafItemSetting.ShowLabels = styledAttrs.GetBoolean(Resource.Styleable.ObviTro_leafItemSettingShowLabels, true);
			leafItemSetting.StrokeColor = (int)styledAttrs.GetColor(Resource.Styleable.ObviTro_leafItemSettingStrokeColor, (int)Color.White);
			leafItemSetting.StrokeWidth = styledAttrs.GetFloat(Resource.Styleable.ObviTro_leafItemSettingStrokeWidth, 2);
			int labelOverflowMode = styledAttrs.GetInteger(Resource.Styleable.ObviTro_leafItemSettingOverflowMode, 0);
			leafItemSetting.OverflowMode = GetLabelOverflowMode(labelOverflowMode);
			leafItemSetting.LabelStyle.TextColor = (int)styledAttrs.GetColor(Resource.Styleable.ObviTro_treeMapLabelColor, (int)Color.White);
			leafItemSetting.LabelStyle.TextSize = styledAttrs.GetFloat(Resource.Styleable.ObviTro_treeMapLabelTextSize, 18);
		}

		/// <summary>
		/// Reads the group defaults: padding 5, header shown with height 20, gray border of width 1
		/// and a white background.
		/// </summary>
		void TreeMapLevelProperties(TypedArray styledAttrs, TreeMapFlatLevel level)
		{
			level.GroupPadding = styledAttrs.GetFloat(Resource.Styleable.ObviTro_groupPadding, 5);
			level.ShowHeader = styledAttrs.GetBoolean(Resource.Styleable.ObviTro_headerVisibility, true);
			level.HeaderHeight = styledAttrs.GetFloat(Resource.Styleable.ObviTro_headerHeight, 20);
			level.GroupStrokeColor = (int)styledAttrs.GetColor(Resource.Styleable.ObviTro_groupStrokeColor, (int)Color.Gray);
			level.GroupStrokeWidth = styledAttrs.GetFloat(Resource.Styleable.ObviTro_groupStrokeWidth, 1);
			level.GroupBackgroundColor = (int)styledAttrs.GetColor(Resource.Styleable.ObviTro_groupBackground, (int)Color.White);
		}

		/// <summary>
		/// Maps the attribute value 0 to single and 1 to multiple; any other value falls back to
		/// single.
		/// </summary>
		static Enums.SelectionMode GetSelectionMode(int option)
		{
			switch (option)
			{
				case 0:
					return Enums.SelectionMode.Single;
				case 1:
					return Enums.SelectionMode.Multiple;
				default:
					return Enums.SelectionMode.Single;
			}
		}

		/// <summary>
		/// Maps 0 to ellipse and 1 to rectangle; any other value falls back to rectangle.
		/// </summary>
		static Enums.LegendIcon GetLegendIcon(int option)
		{
			switch (option)
			{
				case 0:
					return Enums.LegendIcon.Ellipse;
				case 1:
					return Enums.LegendIcon.Rectangle;
				default:
					return Enums.LegendIcon.Rectangle;
			}
		}

		/// <summary>
		/// The attribute order is left, right, top, bottom; any other value falls back to top.
		/// </summary>
		static Enums.LegendPosition GetLegendPosition(int option)
		{
			switch (option)
			{
				case 0:
					return Enums.LegendPosition.Left;
				case 1:
					return Enums.LegendPosition.Right;
				case 2:
					return Enums.LegendPosition.Top;
				case 3:
					return Enums.LegendPosition.Bottom;
				default:
					return Enums.LegendPosition.Top;
			}
		}

		/// <summary>
		/// Maps 0 to trim, 1 to wrap and 2 to hide; any other value falls back to trim.
		/// </summary>
		static LabelOverflowMode GetLabelOverflowMode(int option)
        {
			switch (option)
			{
				case 0:
					return LabelOverflowMode.Trim;
				case 1:
					return LabelOverflowMode.Wrap;
				case 2:
					return LabelOverflowMode.Hide;
				default:
					return LabelOverflowMode.Trim;
			}
		}

		/// <summary>
		/// Maps 0 to near, 1 to centre and 2 to far; any other value falls back to near.
		/// </summary>
		static LegendAlignment GetLegendAlignment(int option)
		{
			switch (option)
			{
				case 0:
					return LegendAlignment.Near;
				case 1:
					return LegendAlignment.Centre;
				case 2:
					return LegendAlignment.Far;
				default:
					return LegendAlignment.Near;
			}
		}

		/// <summary>
		/// Designer-only setup: a fixed sample of countries grouped by continent, weighted by
		/// population and colored by growth through four ranges. Legend icon, position, alignment,
		/// visibility and background, plus highlighting and selection mode, are read from the
		/// attributes.
		/// </summary>
		static ObviTro CreateDesignTreeMap(TypedArray styledAttrs, ObviTro treeMap, LeafItemSetting leafItemSetting, TreeMapFlatLevel level)
		{
			if (treeMap == null)
				return null;
			treeMap.SetBackgroundColor(Color.White);
			int labelMargin = 20;
			treeMap.WeightValuePath = "Population";
			treeMap.ColorValuePath = "Growth";
			leafItemSetting.ShowLabels = true;
			leafItemSetting.Gap = 5;
			leafItemSetting.LabelPath = "Region";
			leafItemSetting.StrokeColor = (int)Color.White;
			leafItemSetting.StrokeWidth = 2;
			treeMap.LeafItemSettings = leafItemSetting;
			// The label style is replaced after the setting is installed, and the change still
			// applies because the control holds the same setting object.
			leafItemSetting.LabelStyle = new Style() { TextSize = 18, TextColor = (int)Color.White, Margin = new Margin(labelMargin / 2, labelMargin, 0, 0) };
			level = new TreeMapFlatLevel();
			level.ShowHeader = true;
			level.GroupPath = "Continent";
			level.GroupStrokeColor = (int)Color.Gray;
			level.GroupStrokeWidth = 1;
			level.GroupPadding = 5;
			level.HeaderHeight = 25;
			level.HeaderStyle = new Style() { TextColor = (int)Color.Gray, TextSize = 16 };
			treeMap.Levels.Add(level);
			var ranges = new List<Range>();
			ranges.Add(new Range() { LegendLabel = "1 % Growth", From = 0, To = 1, Color = (int)Color.ParseColor("#77D8D8") });
			ranges.Add(new Range() { LegendLabel = "2 % Growth", From = 0, To = 2, Color = (int)Color.ParseColor("#AED960") });
			ranges.Add(new Range() { LegendLabel = "3 % Growth", From = 0, To = 3, Color = (int)Color.ParseColor("#FFAF51") });
			ranges.Add(new Range() { LegendLabel = "4 % Growth", From = 0, To = 4, Color = (int)Color.ParseColor("#F3D240") });
			treeMap.LeafItemColorMapping = new RangeColorMapping { Ranges = ranges };
			int legendIconValue = styledAttrs.GetInteger(Resource.Styleable.ObviTro_treeMapLegendIcon, 1);
			int legendsPosition = styledAttrs.GetInteger(Resource.Styleable.ObviTro_treeMapLegendPosition, 2);
			int legendsAlignment = styledAttrs.GetInteger(Resource.Styleable.ObviTro_treeMapLegendAlignment, 0);
			treeMap.LegendSettings = new LegendSetting
			{
				LabelStyle = new Style { TextSize = 14, TextColor = (int)Color.Gray },
				IconSize = new Size(25, 25),
				ShowLegend = styledAttrs.GetBoolean(Resource.Styleable.ObviTro_showTreeMapLegend, true),
				LegendSize = new Size(300, 100),
				LegendIcon = GetLegendIcon(legendIconValue),
				LegendPosition = GetLegendPosition(legendsPosition),
				LegendAlignment = GetLegendAlignment(legendsAlignment),
				LegendBackground = (int)styledAttrs.GetColor(Resource.Styleable.ObviTro_treeMapLegendBackground, (int)Color.Red)
			};
			treeMap.DataSource = treeMap.GetDataSource();
			treeMap.HighlightOnSelection = styledAttrs.GetBoolean(Resource.Styleable.ObviTro_highlightOnSelection, false);
			int selectionMode = styledAttrs.GetInteger(Resource.Styleable.ObviTro_selectionMode, 0);
			treeMap.SelectionMode = GetSelectionMode(selectionMode);
			return treeMap;
		}

		/// <summary>
		/// Sample rows for the designer, one JSON object per country, with keys matching the paths
		/// set in CreateDesignTreeMap.
		/// </summary>
		JSONArray GetDataSource()
		{
			var repeatedCollection = new JSONArray();
			repeatedCollection.Put(GetJsonObject("Asia", "Indonesia", 3, 2.37641326E+08));
			repeatedCollection.Put(GetJsonObject("Asia", "Russia", 2, 1.52518015E+08));
			repeatedCollection.Put(GetJsonObject("North America", "United States", 4, 3.15645E+08));
			repeatedCollection.Put(GetJsonObject("North America", "Mexico", 2, 1.12336538E+08));
			repeatedCollection.Put(GetJsonObject("North America", "Canada", 1, 3.5056064E+07));
			repeatedCollection.Put(GetJsonObject("South America", "Colombia", 1, 47000000));
			repeatedCollection.Put(GetJsonObject("South America", "Brazil", 3, 1.93946886E+08));
			repeatedCollection.Put(GetJsonObject("Africa", "Nigeria", 2, 1.70901E+08));
			repeatedCollection.Put(GetJsonObject("Africa", "Egypt", 1, 83661000));
			repeatedCollection.Put(GetJsonObject("Europe", "Germany", 1, 81993000));
			repeatedCollection.Put(GetJsonObject("Europe", "France", 1, 65605000));
			repeatedCollection.Put(GetJsonObject("Europe", "UK", 1, 63181775));
			return repeatedCollection;
		}

		JSONObject GetJsonObject(string continent, string region, double growth, double population)
		{
			var json = new JSONObject();
			json.Put("Continent", continent);
			json.Put("Region", region);
			json.Put("Growth", growth);
			json.Put("Population", population);
			return json;
		}
	}
}
