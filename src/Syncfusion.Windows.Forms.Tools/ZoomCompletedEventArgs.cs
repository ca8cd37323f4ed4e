using System;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides data for the <see cref="Syncfusion.Windows.Forms.Tools.HubTile.TileZoomCompleted "/> event.
    /// </summary>
    public class ZoomCompletedEventArgs : EventArgs
    {
        private int m_PulseDuration;
        /// <summary>
        /// Gets/Sets a int value to specify how much to long to wait till pulse.
        /// </summary>
        public int PulseDuration
        {
            get
            {
                return m_PulseDuration;
            }
            set
            {
                if (value != m_PulseDuration)
                {
                    m_PulseDuration = value;
                }
            }
        }

        private int m_ZoomScaleIndex;

        /// <summary>
        /// Gets/Sets a int value to specify how much to zoom/scale the current tile.
        /// </summary>
        public int ZoomScaleIndex
        {
            get
            {
                return m_ZoomScaleIndex;
            }
            set
            {
                if (m_ZoomScaleIndex != value)
                {
                    m_ZoomScaleIndex = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ZoomCompletedEventArgs class.
        /// </summary>
        public ZoomCompletedEventArgs(int pulseduration, int zoomscaleindex)
        {
            // Both values are stored exactly as passed, with no range check, so zero or negative
            // values come through unchanged.
            this.m_PulseDuration = pulseduration;
            this.m_ZoomScaleIndex = zoomscaleindex;
        }
    }
}
