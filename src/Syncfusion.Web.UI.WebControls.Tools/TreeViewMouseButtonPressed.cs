/*
 * Flags for the left and right mouse buttons, both false until set; node select events carry one.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	public class TreeViewMouseButtonPressed
	{
		private bool m_bLeft = false;
		private bool m_bRight = false;


		public bool Left
		{
			get {return m_bLeft;}
			set {m_bLeft = value;}
		}

		public bool Right
		{
			get {return m_bRight;}
			set {m_bRight = value;}
		}
	}
}
