using System;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides data for the <see cref="Syncfusion.Windows.Forms.Tools.HubTile.TileTransitionCompleted"/> event.
    /// </summary>
    public class TransitionCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// This default is always overwritten, since the constructor assigns the field from its
        /// direction argument.
        /// </summary>
        private TransitionDirection slideTransition = TransitionDirection.RightToLeft;
        /// <summary>
        /// Gets/Sets a TransitionDirection value to specify which transition need to be apply.
        /// </summary>
        public TransitionDirection SlideTransition
        {
            get
            {
                return this.slideTransition;
            }
            set
            {
                // The check only skips storing an equal value; no notification follows either way.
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
                this.m_RotateTransition = value;
            }
        }

        private HubTileType m_TileType;

        public HubTileType TileType
        {
            get { return m_TileType; }
            set
            {
                m_TileType = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the TransitionCompletedEventArgs class.
        /// </summary>
        public TransitionCompletedEventArgs(TransitionDirection direction, int imageIndex, TileFlipDirection flipdirection, HubTileType type)
        {
            // All four values are written straight to the fields; the setters are bypassed but
            // they only store, so nothing is lost.
            this.slideTransition = direction;
            this.m_ImageIndex = imageIndex;
            this.m_RotateTransition = flipdirection;
            this.m_TileType = type;
        }
    }
}
