using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedSpinButtonDrawing.
	/// </summary>
	#region ThemedSpinButtonDrawing
	public class ThemedSpinButtonDrawing:ThemedControlDrawing
	{
		#region Constructors
		/// <summary>
		/// Initializes the new instance of the ThemedSpinButtonDrawing.
		/// </summary>
		public ThemedSpinButtonDrawing():base("SPIN")
		{
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		/// <param name="owner"></param>
		public ThemedSpinButtonDrawing(IComponent owner):base("SPIN",owner)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Renders the scroll button.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">Scroll buton rectangle.</param>
		/// <param name="buttonID">Indicates scroll up/down.</param>
		/// <param name="appearance">Scroll button orientation.</param>
		/// <param name="btnState">Button state.</param>
		public void DrawScrollButton(Graphics g,Rectangle rect,ButtonID buttonID,ScrollButtonAppearance 
			appearance,ButtonState btnState)
		{
			// The part depends on the button and the orientation. Up gives 3 when horizontal and 1
			// otherwise. Any other buttonID gives 4 when horizontal and 2 otherwise. Any
			// appearance other than Horizontal is drawn as vertical.
			int part=0, state=0;
			if(buttonID==ButtonID.Up)
			{
				if(appearance==ScrollButtonAppearance.Horizontal)
				{
					part=3;
					// The state mapping is the same in all four branches: Inactive 4, Pushed 3,
					// Flat 1, otherwise 2, tested in that order.
					if((btnState & ButtonState.Inactive)>0)
					{
						state=4;
					}
					else if ((btnState & ButtonState.Pushed)>0)
					{
						state=3;			
					}
					else if ((btnState & ButtonState.Flat)>0)
					{
						state=1;
					}
					else
					{
						state=2;
					}
				}
				else
				{
					part=1;
					if((btnState & ButtonState.Inactive)>0)
					{
						state=4;
					}
					else if ((btnState & ButtonState.Pushed)>0)
					{
						state=3;			
					}
					else if ((btnState & ButtonState.Flat)>0)
					{
						state=1;
					}
					else
					{
						state=2;
					}
				}
			}
			else
			{
				if(appearance==ScrollButtonAppearance.Horizontal)
				{
					part=4;
					if((btnState & ButtonState.Inactive)>0)
					{
						state=4;
					}
					else if ((btnState & ButtonState.Pushed)>0)
					{
						state=3;			
					}
					else if ((btnState & ButtonState.Flat)>0)
					{
						state=1;
					}
					else
					{
						state=2;
					}
				}
				else
				{
					part=2;	
					if((btnState & ButtonState.Inactive)>0)
					{
						state=4;
					}
					else if ((btnState & ButtonState.Pushed)>0)
					{
						state=3;			
					}
					else if ((btnState & ButtonState.Flat)>0)
					{
						state=1;
					}
					else
					{
						state=2;
					}
				}
			}
			DrawThemeBackground(g,part,state,rect);		
		}
		#endregion
	}
	#endregion

	#region ThemedGlobalsDrawing
	/// <summary>
	/// For internal use only.
	/// </summary>
	public class ThemedGlobalsDrawing:ThemedControlDrawing
	{
		/// <summary>
		/// Uses the GLOBALS theme class and adds no drawing methods of its own.
		/// </summary>
		public ThemedGlobalsDrawing():base("GLOBALS")
		{
		}
	}
	#endregion
}
