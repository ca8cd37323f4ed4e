/*
 * Event argument types for the Snap control. The base type carries the Snap instance that raised
 * the event. The docking variant adds the ID of the docking container and the index within it.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
    public class SnapEventArgs : EventArgs
    {
        #region Variables
        private Snap m_oSnap;
        #endregion

        public SnapEventArgs(Snap oSnap)
        {
            m_oSnap             = oSnap;
        }
    
        public Snap SnapObject
        {
            get
            {
                return m_oSnap;
            }
        }
    }

    public class SnapDockEventArgs : SnapEventArgs
    {
        #region Variables
        /// <summary>
        /// The -1 initializer is always replaced by the constructor argument, so -1 appears only
        /// when a caller passes it.
        /// </summary>
        private int             m_nDockIndex = -1;
        private string          m_sDockContID;
        #endregion

        public SnapDockEventArgs(Snap oSnap, string sDockContID, int iDockIndex) : base(oSnap)
        {
            m_sDockContID   = sDockContID;
            m_nDockIndex    = iDockIndex;
        }

        public string DockingContainerID
        {
            get
            {
                return m_sDockContID;
            }
        }

        public int DockingIndex
        {
            get
            {
                return m_nDockIndex;
            }
        }
    }
}
