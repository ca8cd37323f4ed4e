/*
 * Holds the text of an edited label, fixed at construction and read-only, with no cancel flag.
 */
using System.Resources;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for LabelEditEventArgs.
	/// </summary>
	public class LabelEditEventArgs
	{
		private string tabBarText;
		public LabelEditEventArgs(string Text)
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
    }
}
