namespace Syncfusion.Windows.Forms.Collections
{
    /// <summary>
    /// Provides data for events that configure a <see cref="System.Windows.Forms.Control"/>.
    /// </summary>
    public class ConfigureControlEventArgs : System.EventArgs
    {
        private System.Windows.Forms.Control m_control;

        public System.Windows.Forms.Control Control
        {
            get { return m_control; }
        }

        /// <summary>
        /// Control is fixed at construction; handlers change that control's settings but cannot
        /// replace it.
        /// </summary>
        public ConfigureControlEventArgs( System.Windows.Forms.Control control )
        {
            m_control = control;
        }
    }
}
