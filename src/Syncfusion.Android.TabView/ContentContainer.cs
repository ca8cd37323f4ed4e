using Android.Content;
using Android.Runtime;

namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// This class represents the Content Container, which houses the Tab Content.
    /// </summary>
    internal class ContentContainer : SfSwipePager
    {
        #region Constructor

        /// <summary>
        /// This constructor is used for initializing new instance of the <see cref="ContentContainer"/> class.
        /// </summary>
        /// <param name="context">The Current Application.</param>
        /// <param name="tabview">The attached SfTabView control.</param>
        internal ContentContainer(Context context, SfTabView tabview) : base(context, tabview)
        {
        }

       #endregion

        #region Properties

        /// <summary>
        /// Mirrors the pager's latest NewValue, so the index is known before subscribers of the
        /// base event run.
        /// </summary>
        internal int SelectedIndex { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Raise the Selection changed event.
        /// </summary>
        /// <param name="args">The property source.</param>
        internal override void RaiseSelectionChanged(IndexChangedEventArgs args)
        {
            // Set before the base call, so handlers reading SelectedIndex see the new value.
            this.SelectedIndex = args.NewValue;
            base.RaiseSelectionChanged(args);
        }

        #endregion
    }
}
