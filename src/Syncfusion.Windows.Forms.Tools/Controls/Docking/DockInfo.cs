using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The direction a docking window takes in its parent: beside it (Horizontal, docked left or
    /// right), above or below it (Vertical), or as a tab of it. None marks a window that floats.
    /// A sizing controller arranges its children in its direction.
    /// </summary>
    public enum DockingPosition
    {
        None,
        Horizontal,
        Vertical,
        Tabbed
    }

    /// <summary>
    /// How the docking manager behaves: the Visual Studio 2008 or 2010 way.
    /// </summary>
    public enum DockBehavior
    {
        VS2008,
        VS2010
    }

    /// <summary>
    /// Where a docking window's label stands on its caption.
    /// </summary>
    public enum DockLabelAlignmentStyle
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// The state of a caption: the window holding the focus has the active caption.
    /// </summary>
    public enum CaptionState
    {
        Active,
        InActive
    }

    /// <summary>
    /// The state of a caption button: normal, under the mouse, or pressed.
    /// </summary>
    public enum CaptionButtonState
    {
        Normal,
        Active,
        Pushed
    }

    /// <summary>
    /// The look of the dock hints shown while a window is dragged.
    /// </summary>
    public enum DragProviderStyle
    {
        Office2016Colorful,
        Office2016DarkGray,
        Office2016Black
    }

    /// <summary>
    /// Where a docking controller stands or is to stand: the controller it docks to
    /// (<see cref="dController"/>), the edge (<see cref="dStyle"/>) and direction
    /// (<see cref="DP"/>), its area, its index among tabs and its priority among siblings.
    /// </summary>
    [Serializable]
    public class DockInfo
    {
        [NonSerialized]
        public DockControllerBase dController;
        public DockingStyle dStyle = DockingStyle.None;
        public DockingPosition DP = DockingPosition.None;
        public Rectangle rcDockArea = Rectangle.Empty;
        public int nDockIndex = -1;
        public int nPriority = -1;

        /// <summary>
        /// The unique name of the controller docked to, for a dock info read back from a saved
        /// layout before the controller is looked up.
        /// </summary>
        public string ControlleName;

        public DockInfo()
        {
        }

        public DockInfo(DockInfo info)
        {
            if (info != null)
            {
                dController = info.dController;
                dStyle = info.dStyle;
                DP = info.DP;
                rcDockArea = info.rcDockArea;
                nDockIndex = info.nDockIndex;
                nPriority = info.nPriority;
                ControlleName = info.ControlleName;
            }
        }

        /// <summary>
        /// The direction of a window docked at the edge given.
        /// </summary>
        public static DockingPosition PositionOf(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Left:
                case DockingStyle.Right:
                case DockingStyle.Fill:
                    return DockingPosition.Horizontal;
                case DockingStyle.Top:
                case DockingStyle.Bottom:
                    return DockingPosition.Vertical;
                case DockingStyle.Tabbed:
                    return DockingPosition.Tabbed;
                default:
                    return DockingPosition.None;
            }
        }

        /// <summary>
        /// Sets the edge and the direction that goes with it.
        /// </summary>
        internal void SetStyle(DockingStyle style)
        {
            dStyle = style;
            DP = PositionOf(style);
        }
    }

    /// <summary>
    /// Thrown when the splitters between docking windows are to be narrower than 0 or wider than
    /// 30 pixels.
    /// </summary>
    [Serializable]
    public class SplitterWidthException : ArgumentOutOfRangeException
    {
        public SplitterWidthException()
            : base("SplitterWidth", "The splitter width must be between 0 and 30.")
        {
        }
    }

    /// <summary>
    /// Works out the sizes of docking windows: the splitter width between them and how far a
    /// window may grow in the room its parent has.
    /// </summary>
    public class ControllerSizeCalculator
    {
        private int splitterWidth = 4;

        /// <summary>
        /// The smallest width or height a docking window keeps.
        /// </summary>
        public const int MinimumSize = 20;

        /// <summary>
        /// Gets or sets the width of the splitters between docking windows.
        /// </summary>
        public int SplitterWidth
        {
            get { return splitterWidth; }
            set { splitterWidth = value; }
        }

        /// <summary>
        /// The size a window docked beside others may take in the room given: it leaves the
        /// splitter and the smallest size of the window beside it.
        /// </summary>
        public int FitSize(int size, int room)
        {
            int largest = room - splitterWidth - MinimumSize;
            if (size > largest)
            {
                size = largest;
            }
            return Math.Max(size, MinimumSize);
        }
    }

    /// <summary>
    /// Marks the docking manager as a component the designer of the docking layout calls.
    /// </summary>
    public interface IDockingManagerDesignerInvoke
    {
    }

    /// <summary>
    /// A listener of the messages the application's message loop takes out of its queue.
    /// </summary>
    public interface IGetMsgProcListener
    {
    }

    /// <summary>
    /// A listener of the messages sent to the windows of the application.
    /// </summary>
    public interface ICallWndProcListener
    {
    }
}
