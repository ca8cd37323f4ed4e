/*
 * Supplies the support types for a rating control: event data carrying a float rating, an
 * accessibility object that reports the control to accessibility clients, and per-style color
 * tables. The accessibility object keeps the control it was built with. On each request it reads
 * that control's Name, Style, Shape, Value, ItemSize, bounds, focus and Enabled state rather than
 * caching them. The renderer classes are plain color tables: GetColorTable picks one by style, and
 * each getter parses a fixed HTML color string into a Color. Every subclass overrides all ten
 * colors of the base, and the base itself serves the Office2016Colorful style.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using Syncfusion.Licensing;

namespace Syncfusion.Windows.Forms.Tools
{
    #region RatingValueChangedEventArgs Class

    /// <summary>
    /// Provides Rating Control event arguments for the <see cref="!:RatingControl.RatingValueChanged" /> event.
    /// </summary>
    public class RatingValueChangedEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RatingValueChangedEventArgs"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public RatingValueChangedEventArgs(float value)
        {
            // Goes through the Value setter, so the stored rating is the float exactly as passed,
            // with no range check or rounding.
            Value = value;
        }
        #endregion
        #region Private Variables
        /// <summary>
        /// Backing field for Value; it is read and written only through that property.
        /// </summary>
        private float m_value;
        #endregion
        #region Public Methods

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        /// <value>The value.</value>
        public float Value
        {
            get
            {
                return m_value;
            }
            // No validation is applied, so any float, including a negative or NaN, is stored as
            // given.
            set
            {
                m_value = value;
            }
        }
        #endregion
    }
    #endregion

    #region RatingControlAccessibleObject class
    /// <summary>
    /// Exposes a RatingControl to accessibility clients. Every member reads live from the control
    /// passed to the constructor, so the object stays current without change notifications.
    /// </summary>
    internal class RatingControlAccessibleObject : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; every member below dereferences it.
        /// </summary>
        RatingControl ratingcontrol = null;

        public RatingControlAccessibleObject(RatingControl m_RatingControl)
            : base(m_RatingControl)
        {
            ratingcontrol = m_RatingControl;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Animation;
            }
        }

        public override string Name
        {
            get
            {
                // Builds the name from the control's Name, then three tab characters and a comma,
                // then Style and Shape as text, separated by a comma.
                return ratingcontrol.Name + "\t\t\t,"
                + ratingcontrol.Style.ToString() + ","
                + ratingcontrol.Shape.ToString();
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // Converts the client area to screen coordinates. Description, by contrast,
                // reports the control's Bounds relative to its parent.
                return ratingcontrol.RectangleToScreen(ratingcontrol.ClientRectangle);
            }
        }

        public override string Description
        {
            get
            {
                // Lists, comma-separated and in this order: the label Ratingcontrol, Value, Style,
                // ItemSize, the control's Bounds X, Y, Width and Height, Name, ContainsFocus and
                // Enabled. Value is a float formatted with the current culture, so its decimal
                // separator follows that culture.
                return "Ratingcontrol," + ratingcontrol.Value.ToString() + "," + ratingcontrol.Style.ToString() + "," + ratingcontrol.ItemSize.ToString() + ","
                    + ratingcontrol.Bounds.X.ToString() + "," + ratingcontrol.Bounds.Y.ToString() + "," + ratingcontrol.Bounds.Width.ToString() + ","
                    + ratingcontrol.Bounds.Height.ToString() + "," + ratingcontrol.Name.ToString() + "," + ratingcontrol.ContainsFocus.ToString() + "," + ratingcontrol.Enabled.ToString();
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // Delegates to the parent control's accessibility object, so the control needs a
                // parent when this is read.
                return ratingcontrol.Parent.AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // Only visibility is reported: a visible control yields None, so focus and
                // disabled state are not signalled here.
                if (!ratingcontrol.Visible)
                    return AccessibleStates.Invisible;
                else
                    return AccessibleStates.None;
            }
        }

        public override string Value
        {
            get
            {
                // Maps the accessible value to the control's Text, not to the numeric rating; that
                // rating appears in Description instead.
                return ratingcontrol.Text;
            }
            set
            {
                ratingcontrol.Text = value;
            }
        }

        public override AccessibleObject GetFocused()
        {
            // Returns this object only when the control itself has focus; if focus is on a child
            // control, the result is null.
            if (ratingcontrol.Focused)
            {
                return this;
            }
            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // Accessibility hit tests arrive in screen coordinates, so they are converted to
            // client coordinates before looking up a child control at that point.
            Control c = ratingcontrol.GetChildAtPoint(ratingcontrol.PointToClient(new Point(x, y)));
            if (c != null)
            {
                return c.AccessibilityObject;
            }
            // When no child is under the point, the base class decides whether the point hits the
            // control itself.
            return base.HitTest(x, y);
        }  
    }
    #endregion

    #region RatingControlRenderer
    /// <summary>
    /// Color table for drawing rating items. This base supplies the Office2016Colorful colors, and
    /// subclasses override them per style.
    /// </summary>
    internal class RatingControlRenderer
    {
        internal virtual Color ItemBackColor
        {
            // Each read parses the HTML string into a Color; the result is not cached.
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        internal virtual Color ItemBorderColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        internal virtual Color ItemHighlightColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        internal virtual Color ItemHighlightEndColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        internal virtual Color ItemHighlightStartColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }
        internal virtual Color ItemHighlightBorderColor
        {
            get { return ColorTranslator.FromHtml("#ababab"); }
        }
        internal virtual Color ItemSelectionColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal virtual Color ItemSelectionEndColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal virtual Color ItemSelectionStartColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal virtual Color ItemSelectionBorderColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        /// <summary>
        /// Maps a style to a new color table on each call; for example, Office2016Black returns an
        /// Office2016BlackRatingControlRenderer. Any style not listed returns null, so callers must
        /// check for null before reading colors.
        /// </summary>
        internal static RatingControlRenderer GetColorTable(RatingControl.Styles theme)
        {
            RatingControlRenderer _ColorTable = null;
            switch (theme)
            {
                case RatingControl.Styles.Office2016Colorful:
                    _ColorTable = new RatingControlRenderer();
                    break;
                case RatingControl.Styles.Office2016White:
                    _ColorTable = new Office2016WhiteRatingControlRenderer();
                    break;
                case RatingControl.Styles.Office2016DarkGray:
                    _ColorTable = new Office2016DarkRatingControlRenderer();
                    break;
                case RatingControl.Styles.Office2016Black:
                    _ColorTable = new Office2016BlackRatingControlRenderer();
                    break;
                default:
                    _ColorTable = null;
                    break;
            }
            return _ColorTable;
        }
    }
    /// <summary>
    /// Colors returned by GetColorTable for Office2016DarkGray.
    /// </summary>
    internal class Office2016DarkRatingControlRenderer : RatingControlRenderer
    {
        internal override Color ItemBackColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }
        internal override Color ItemBorderColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }
        internal override Color ItemHighlightColor
        {
            get { return ColorTranslator.FromHtml("#ababab"); }
        }
        internal override Color ItemHighlightEndColor
        {
            get { return ColorTranslator.FromHtml("#ababab"); }
        }
        internal override Color ItemHighlightStartColor
        {
            get { return ColorTranslator.FromHtml("#ababab"); }
        }
        internal override Color ItemHighlightBorderColor
        {
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }
        internal override Color ItemSelectionColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color ItemSelectionEndColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color ItemSelectionStartColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
        internal override Color ItemSelectionBorderColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }
    }
    /// <summary>
    /// Colors for Office2016Black. Selection colors match the base table, while background and
    /// highlight colors differ.
    /// </summary>
    internal class Office2016BlackRatingControlRenderer : RatingControlRenderer
    {
        internal override Color ItemBackColor
        {
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }
        internal override Color ItemBorderColor
        {
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }
        internal override Color ItemHighlightColor
        {
            get { return ColorTranslator.FromHtml("#888888"); }
        }
        internal override Color ItemHighlightEndColor
        {
            get { return ColorTranslator.FromHtml("#888888"); }
        }
        internal override Color ItemHighlightStartColor
        {
            get { return ColorTranslator.FromHtml("#888888"); }
        }
        internal override Color ItemHighlightBorderColor
        {
            // The highlight border equals ItemBackColor in this table.
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }
        internal override Color ItemSelectionColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionEndColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionStartColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionBorderColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
    }
    /// <summary>
    /// Colors for Office2016White. Back, border and selection colors equal the base's; only the
    /// four highlight colors change.
    /// </summary>
    internal class Office2016WhiteRatingControlRenderer : RatingControlRenderer
    {
        internal override Color ItemBackColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        internal override Color ItemBorderColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }
        internal override Color ItemHighlightColor
        {
            // Here the highlight fill differs from the highlight start and end colors, unlike the
            // other tables, where all three are equal.
            get { return ColorTranslator.FromHtml("#e6f2fa"); }
        }
        internal override Color ItemHighlightEndColor
        {
            get { return ColorTranslator.FromHtml("#cde6f7"); }
        }
        internal override Color ItemHighlightStartColor
        {
            get { return ColorTranslator.FromHtml("#cde6f7"); }
        }
        internal override Color ItemHighlightBorderColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionEndColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionStartColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
        internal override Color ItemSelectionBorderColor
        {
            get { return ColorTranslator.FromHtml("#0067b0"); }
        }
    }
    #endregion  
}
