using Android.Graphics;
using Android.Views;
using Android.Widget;
using Context = Android.Content.Context;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// The drop-down button of the header: a tap lists the headers that do not fit in a popup, and picking one
    /// selects its tab.
    /// </summary>
    internal class MoreButtonRenderer : View
    {
        private readonly TabHeaderContainer headerContainer;
        private readonly int moreButtonIndex;
        private readonly Paint paint = new Paint(PaintFlags.AntiAlias);

        internal MoreButtonRenderer(Context context, SfTabView tabView, TabHeaderContainer headerContainer, int moreButtonIndex) : base(context)
        {
            this.TabView = tabView;
            this.headerContainer = headerContainer;
            this.moreButtonIndex = moreButtonIndex;
            this.SetWillNotDraw(false);
            this.Click += (sender, e) => this.ShowPopup();
        }

        internal SfTabView TabView { get; }

        /// <summary>
        /// Gets or sets the index of the item whose row was pressed last.
        /// </summary>
        internal int ItemTag { get; set; }

        internal bool IsDown { get; set; }

        internal bool IsAnimating { get; set; }

        /// <summary>
        /// Gets the popup listing the hidden headers, while it is open.
        /// </summary>
        internal PopupWindow Popup { get; private set; }

        /// <summary>
        /// Gets the list in the popup: one row for each hidden header, tagged with its item's index.
        /// </summary>
        internal LinearLayout PopupContent { get; private set; }

        /// <summary>
        /// Opens the popup with the titles of the items from the button's index on.
        /// </summary>
        internal void ShowPopup()
        {
            this.PopupContent = new LinearLayout(this.Context) { Orientation = Orientation.Vertical };
            for (int index = this.moreButtonIndex; index < this.TabView.Items.Count; index++)
            {
                var item = this.TabView.Items[index];
                var row = new CustomTextLayout(this.Context, this.TabView, this) { Tag = index, ContentDescription = item.Title };
                row.AddView(new TextView(this.Context) { Text = item.Title });
                this.PopupContent.AddView(row);
            }

            this.Popup = new PopupWindow(this.PopupContent, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, true);
            this.Popup.ShowAsDropDown(this);
        }

        protected override void OnDraw(Canvas canvas)
        {
            var settings = this.TabView.OverflowButtonSettings;
            paint.Color = settings != null ? settings.TitleFontColor : Color.Black;
            paint.TextSize = 18 * this.Resources.DisplayMetrics.Density;
            var text = "\u22EE";
            canvas.DrawText(text, (this.Width - paint.MeasureText(text)) / 2, this.Height / 2f + paint.TextSize / 3, paint);
        }
    }
}
