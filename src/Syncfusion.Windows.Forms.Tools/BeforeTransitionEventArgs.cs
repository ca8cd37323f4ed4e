using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides data for the <see cref="Syncfusion.Windows.Forms.Tools.HubTile.BeforeTileTransition"/> event.
    /// </summary>
    public class BeforeTransitionEventArgs : CancelEventArgs
    {
        /// <summary>
        /// RightToLeft holds only until the constructor runs, because the constructor always
        /// assigns SlideTransition.
        /// </summary>
        private TransitionDirection slideTransition = TransitionDirection.RightToLeft;
        /// <summary>
        /// Gets/Sets a TransitionDirection value to specify which transition need to be apply.
        /// </summary>
        public TransitionDirection SlideTransition
        {
            get
            {
                return slideTransition;
            }
            set
            {
                if (value != this.slideTransition)
                {
                    this.slideTransition = value;
                }
            }
        }

        private int m_ImageIndex;

        /// <summary>
        /// Gets/Sets a int value to specify the imageindex on which particular action is done.
        /// </summary>
        public int ImageIndex
        {
            get
            {
                return m_ImageIndex;
            }
            set
            {
                if (value != m_ImageIndex)
                {
                    m_ImageIndex = value;
                }
            }
        }

        private TileFlipDirection m_RotateTransition;

        /// <summary>
        /// Gets/sets TileFlipDirection value to specify which direction need to be flip the tile.
        /// </summary>
        public TileFlipDirection RotateTransition
        {
            get { return m_RotateTransition; }
            set 
            {
                m_RotateTransition = value;
            }
        }

        private HubTileType m_TileType;

        /// <summary>
        /// Derives from CancelEventArgs, so a handler can set Cancel on this same instance before
        /// the transition.
        /// </summary>
        public HubTileType TileType
        {
            get { return m_TileType; }
            set
            {
                m_TileType = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the BeforeTransitionEventArgs class.
        /// </summary>
        public BeforeTransitionEventArgs(TransitionDirection direction, int imageIndex, TileFlipDirection flipdirection, HubTileType type)
        {
            // Direction and flip go through the setters while image index and type go straight to
            // fields; the result is the same because these setters only store.
            this.SlideTransition = direction;
            this.m_ImageIndex = imageIndex;
            this.RotateTransition = flipdirection;
            m_TileType = type;
        }
    }
}
