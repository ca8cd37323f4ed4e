/*
 * Holds the text of a label about to be edited, read-only after construction, and a Cancel flag
 * that handlers can set and this class only stores.
 */
using System.Resources;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for LabelEditBeginEventArgs.
	/// </summary>
	public class LabelEditBeginEventArgs
	{
		private string tabBarText;
        /// <summary>
        /// Backs Cancel; false unless a handler sets it.
        /// </summary>
        private bool args;        
		public LabelEditBeginEventArgs(string Text)
		{
            tabBarText=Text;
		}
		public string Text
		{
			get
            {
                return tabBarText;
            }
        }        
        public bool Cancel
        {
            get
            {
                return args;
            }

            set
            {
               args = value;
            }
        }
    }
}
