using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The details pane of a message box: a read-only rich text box that the details button
	/// shows and hides.
	/// </summary>
	public class MessageBoxAdvDetailsContainer : Panel
	{
		private readonly RichTextBox richTextBox;
		private bool isVisible;

		public MessageBoxAdvDetailsContainer()
		{
			richTextBox = new RichTextBox();
			richTextBox.ReadOnly = true;
			richTextBox.BorderStyle = BorderStyle.FixedSingle;
			richTextBox.BackColor = Color.White;
			richTextBox.Dock = DockStyle.Fill;
			Padding = new Padding( 10, 0, 10, 10 );
			Controls.Add( richTextBox );
		}

		/// <summary>
		/// The box that holds the details text.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public RichTextBox RichTextBox
		{
			get
			{
				return richTextBox;
			}
		}

		/// <summary>
		/// The panel of the message box that holds the pane.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Control ParentContainer { get; set; }

		/// <summary>
		/// True while the pane is expanded, whether or not its form is shown yet.
		/// </summary>
		[Browsable( false )]
		public bool IsVisible
		{
			get
			{
				return isVisible;
			}
		}

		/// <summary>
		/// Expands (true) or collapses (false) the pane.
		/// </summary>
		public void ToggleVisibility( bool visible )
		{
			isVisible = visible;
			Visible = visible;
		}
	}
}
