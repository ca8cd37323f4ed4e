using System.Collections;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
/// <summary>
/// Rendering context extanded with information useful during htmlwriter rendering in case of menu.
/// </summary>
internal class RenderingContext : RenderingContextBase
{
	public RenderingContext( Page pageHost,
							 WebResourceManager wrmResourceManger ) : base( pageHost, wrmResourceManger )
	{
		m_stControlStack = new Stack();
		// The stack starts with null at the bottom so that popping the last pushed control makes
		// CurrentControl null.
		PushCurrentControl( null );
	}

	#region Properties
	/// <summary>
	/// Current html control
	/// </summary>
	public HtmlControl CurrentControl
	{
		get { return m_ctrlCurrent; } 
	}

	/// <summary>
	/// Output html text writer
	/// </summary>
	public HtmlTextWriter Output
	{
		get { return m_htwOutput; }
		set { m_htwOutput = value; }
	}

	/// <summary>
	/// Current panel item structure
	/// </summary>
	public IPanelItemStructure CurrentPanelItemStructure
	{
		get { return m_iPanelItemStructure; }
		set { m_iPanelItemStructure = value; }
	}

	/// <summary>
	/// Current static level
	/// </summary>
	public int CurrentStaticLevel
	{
		get { return m_nCurrentStaticLevel; }
		set { m_nCurrentStaticLevel = value; }
	}
	#endregion
	
	#region Control Stack
	/// <summary>
	/// Push control to stack
	/// </summary>
	/// <param name="hcCtrl">Html control to push</param>
	public void PushCurrentControl( HtmlControl hcCtrl )
	{
		m_stControlStack.Push( hcCtrl );			
		m_ctrlCurrent = hcCtrl;
	}

	/// <summary>
	/// Pop control from stack
	/// </summary>
	public void PopCurrentControl()
	{
		m_stControlStack.Pop();		
		// Pops must match pushes; popping the starting null empties the stack and Peek then
		// throws.
		m_ctrlCurrent = (HtmlControl)( m_stControlStack.Peek() );
	}
	#endregion

	private HtmlTextWriter				m_htwOutput;
	private HtmlControl					m_ctrlCurrent;
	private Stack						m_stControlStack;
	private IPanelItemStructure			m_iPanelItemStructure;
	/// <summary>
	/// -1 marks no static level set yet.
	/// </summary>
	private int							m_nCurrentStaticLevel	= -1;
}

}//namespace
