using System;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Interop
{
    /// <summary>
    /// Represents an extension to NativeWindow
    /// </summary>
    /// <exclude/>
	public class NativeWindowEx : NativeWindow 
	{
        /// <summary>
        /// Null by default, so every message goes straight to the base window procedure until a
        /// filter is assigned.
        /// </summary>
        private IMessageFilter m_messageFilter;

		/// <summary>
		/// Specifies the filter messages for PreFilterMessage method.
		/// </summary>
        public IMessageFilter MessageFilter
        {
            get 
            {
                return m_messageFilter;     
            }
            set 
            {
                m_messageFilter = value;    
            }
        }
        
        /// <summary>
        /// Represents the invalid native window handle.
        /// </summary>
		public static readonly IntPtr InvalidHandle = new IntPtr(-1);

        /// <summary>
        /// Initializes a new instance of the <see cref="NativeWindowEx"/> class.
        /// </summary>
        /// <param name="hWnd">Native window</param>
        public NativeWindowEx(IntPtr hWnd)
        {
            // Subclasses the existing window at once, so messages route through WndProc from
            // construction on.
            this.AssignHandle(hWnd);
        }
        

        /// <summary>
        /// Processes Window Messages and invokes base methods
        /// </summary>
        protected override void WndProc(ref Message m)
        {
        	if(m_messageFilter!= null)
        	{
        		// A true result swallows the message: base.WndProc is skipped, so the window never
        		// sees it.
        		if (m_messageFilter.PreFilterMessage(ref m))
                    return;
        	}
            base.WndProc(ref m);
        }
	}
}
