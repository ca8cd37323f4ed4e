/*
 * Scrollable div controls. ScrollDiv renders a div with overflow set to auto, holding one inner
 * div. Each subclass turns ClientSize into the outer height or width and gives the inner div a
 * one-pixel size on the other axis. Setting ClientSize calls the OnClientSizeChanged hook that the
 * subclasses override.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Syncfusion.Web.UI.WebControls.Shared
{
	[System.ComponentModel.ToolboxItem(false)]
	public class ScrollDiv : WebControl
	{
		protected WebControl wcDiv;
		private Unit visibleSize;
		public ScrollDiv () : base(HtmlTextWriterTag.Div)
		{
			// With view state off, Height, Width and ClientSize are not kept across postbacks and
			// have to be set again on each request.
			EnableViewState = false;
			this.Style.Add("overflow", "auto");
		}
		public Unit ClientSize 
		{
			get 
			{
				return visibleSize;
			}
			set
			{
				visibleSize = value;
				// Called after the value is stored, so an override reads the new size through
				// ClientSize.
				OnClientSizeChanged();
			}
		}
		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			
			wcDiv = new WebControl(System.Web.UI.HtmlTextWriterTag.Div);			
			
			Controls.Add(wcDiv);
		
		}
		protected virtual void OnClientSizeChanged()
		{
			
		}
	}
	[System.ComponentModel.ToolboxItem(false)]
	public class VertScrollDiv: ScrollDiv
	{
		protected override void OnClientSizeChanged()
		{
			
			Height = ClientSize;			
		}
		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			wcDiv.Height = 0;
			wcDiv.Width = 1;			
		}
		/// <summary>
		/// Makes the protected EnsureChildControls public through new, so an owner can force wcDiv
		/// to exist before touching it.
		/// </summary>
		public new void EnsureChildControls()
		{
			base.EnsureChildControls ();
		}
	}
	[System.ComponentModel.ToolboxItem(false)]
	public class HorzScrollDiv : ScrollDiv
	{
		protected override void OnClientSizeChanged()
		{
			Width = ClientSize;	
		}
		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			wcDiv.Height = 1;
			wcDiv.Width = 0;
		}
		public new void EnsureChildControls()
		{
			base.EnsureChildControls ();
		}
	
	}
}
