using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Styles of the custom-drawn scroll bars.
    /// </summary>
    public enum ScrollBarCustomDrawStyles
    {
        None,
        Office2007,
        Office2010,
        Metro,
        VisualStudio2012
    }

    /// <summary>
    /// Colour schemes of the Office 2016 scroll bars.
    /// </summary>
    public enum ScrollBarOffice2016ColorScheme
    {
        Default,
        Colorful,
        White,
        Gray,
        DarkGray,
        Black
    }

    /// <summary>
    /// When the size gripper between the two scroll bars shows.
    /// </summary>
    public enum SizeGripperVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    /// <summary>
    /// Colour schemes of the Metro scroll bars; a scheme outside the named ones means the colours
    /// of <see cref="ScrollersFrame.ScrollMetroColorTable"/>.
    /// </summary>
    public enum MetroColorScheme
    {
    }

    /// <summary>
    /// Colours of the Metro scroll bars: arrows, thumb and track in their states.
    /// </summary>
    public class MetroColorTable
    {
        public Color ArrowChecked { get; set; }
        public Color ArrowNormal { get; set; }
        public Color ArrowNormalBackGround { get; set; }
        public Color ArrowPushed { get; set; }
        public Color ArrowPushedBackGround { get; set; }
        public Color ScrollerBackground { get; set; }
        public Color ThumbChecked { get; set; }
        public Color ThumbNormal { get; set; }
        public Color ThumbPushed { get; set; }
        public Color ThumbPushedBorder { get; set; }
    }

    /// <summary>
    /// Gives the control it is attached to scroll bars in the chosen style. The look settings are
    /// kept with the frame; the attached control scrolls with its own scroll bars.
    /// </summary>
    public class ScrollersFrame : Component
    {
        public ScrollersFrame()
        {
            ShowMetroArrowButton = true;
            ScrollMetroColorTable = new MetroColorTable();
        }

        public ScrollersFrame(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Gets or sets the control whose scroll bars the frame styles.
        /// </summary>
        [DefaultValue(null)]
        public Control AttachedTo { get; set; }

        /// <summary>
        /// Gets or sets a renderer that draws the scroll bars instead of the style.
        /// </summary>
        [DefaultValue(null)]
        public object CustomRender { get; set; }

        public MetroColorScheme MetroColorScheme { get; set; }

        public Size MetroThumbSize { get; set; }

        public MetroColorTable ScrollMetroColorTable { get; set; }

        [DefaultValue(true)]
        public bool ShowMetroArrowButton { get; set; }

        public SizeGripperVisibility SizeGripperVisibility { get; set; }

        public ScrollBarCustomDrawStyles VisualStyle { get; set; }

        public ScrollBarOffice2016ColorScheme Office2016ColorScheme { get; set; }
    }
}
