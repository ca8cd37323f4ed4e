using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Navigation
{
    /// <summary>
    /// A place of a <see cref="NavigationView"/>: a text (shown in the view's path while it or a
    /// bar under it is selected) and the bars under it (listed by its arrow).
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class Bar : Component
    {
        private readonly BarCollection bars;
        private string text = string.Empty;

        public Bar()
        {
            bars = new BarCollection(this, null);
        }

        public Bar(string text)
            : this()
        {
            this.text = text ?? string.Empty;
        }

        /// <summary>Occurs before the list of the bars under this one drops down; a handler can
        /// cancel it or set how many rows it shows.</summary>
        public event EventHandler<BarPopupEventArgs> BarPopup;

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                NavigationView view = NavigationView;
                if (view != null)
                {
                    view.Invalidate();
                }
            }
        }

        [DefaultValue(null)]
        public Image Image { get; set; }

        [DefaultValue(null)]
        public object Tag { get; set; }

        /// <summary>
        /// Gets the bars under this one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarCollection Bars
        {
            get { return bars; }
        }

        /// <summary>
        /// Gets the bar this one is under; null for a bar at the top.
        /// </summary>
        [Browsable(false)]
        public Bar Parent { get; internal set; }

        /// <summary>
        /// Gets the view the bar is in.
        /// </summary>
        [Browsable(false)]
        public NavigationView NavigationView
        {
            get { return Parent != null ? Parent.NavigationView : View; }
        }

        internal NavigationView View { get; set; }

        /// <summary>
        /// Gets the texts of the bars from the top down to this one, separated by backslashes.
        /// </summary>
        [Browsable(false)]
        public string Path
        {
            get { return Parent != null ? Parent.Path + "\\" + text : text; }
        }

        protected internal virtual void OnBarPopup(BarPopupEventArgs e)
        {
            if (BarPopup != null)
            {
                BarPopup(this, e);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// The bars of a <see cref="NavigationView"/> (its top bars) or of a <see cref="Bar"/>.
    /// </summary>
    public class BarCollection : CollectionBase
    {
        private readonly Bar owner;
        private readonly NavigationView view;

        internal BarCollection(Bar owner, NavigationView view)
        {
            this.owner = owner;
            this.view = view;
        }

        public Bar this[int index]
        {
            get { return (Bar)List[index]; }
        }

        public int Add(Bar bar)
        {
            return List.Add(bar);
        }

        public Bar Add(string text)
        {
            Bar bar = new Bar(text);
            List.Add(bar);
            return bar;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                List.Add(bar);
            }
        }

        public void Remove(Bar bar)
        {
            List.Remove(bar);
        }

        public int IndexOf(Bar bar)
        {
            return List.IndexOf(bar);
        }

        public bool Contains(Bar bar)
        {
            return List.Contains(bar);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            Bar bar = (Bar)value;
            bar.Parent = owner;
            bar.View = view;
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Bar bar = (Bar)value;
            bar.Parent = null;
            bar.View = null;
            Changed();
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Changed()
        {
            NavigationView navigationView = owner != null ? owner.NavigationView : view;
            if (navigationView != null)
            {
                navigationView.Invalidate();
            }
        }
    }
}
