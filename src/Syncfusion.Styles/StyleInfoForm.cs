/*
 * Shows a dialog with a StyleInfoPropertyGrid bound to the object passed in, so edits go straight
 * into that object. The OK button is both AcceptButton and CancelButton, so Enter and Escape each
 * close the dialog with DialogResult.OK. Apply has no handler here; it is exposed so callers can
 * attach one.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Syncfusion.Styles
{
	/// <summary>
	/// A generic dialog for running a StyleInfoPropertyGrid.
	/// </summary>
	public class StyleInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button applyButton;
		private StyleInfoPropertyGrid grid;
		private object customizer;

		public StyleInfoForm( object customizer )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.customizer = customizer;
			// The grid only exists after InitializeComponent, so binding must come after it.
			grid.SelectedObject = customizer;		
		}

		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Button ApplyButton
		{
			get
			{
				return applyButton;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called from Dispose rather than
			// a finalizer.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			okButton = new System.Windows.Forms.Button();
			applyButton = new System.Windows.Forms.Button();
			grid = new StyleInfoPropertyGrid();
			this.Text = "Options";
			this.MaximizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.CancelButton = okButton;
			this.Icon = null;
			this.AcceptButton = okButton;
			this.ControlBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new System.Drawing.Size( 328, 325 );
			okButton.Location = new System.Drawing.Point( 232, 297 );
			okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			okButton.Size = new System.Drawing.Size( 75, 23 );
			okButton.TabIndex = 0;
			okButton.Anchor = (  AnchorStyles.Bottom | AnchorStyles.Right );
			okButton.Text = "OK";
			applyButton.Location = new System.Drawing.Point( 132, 297 );
			applyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			applyButton.Size = new System.Drawing.Size( 75, 23 );
			applyButton.TabIndex = 1;
			applyButton.Anchor = (  AnchorStyles.Bottom | AnchorStyles.Right );
			applyButton.Text = "Apply";
			grid.Location = new System.Drawing.Point( 8, 8 );
			grid.Text = "PropertyGrid";
			grid.Size = new System.Drawing.Size( 312, 281 );
			grid.CommandsVisibleIfAvailable = true;
			grid.TabIndex = 1;
			grid.AutoScrollMinSize = new System.Drawing.Size( 0, 0 );
			grid.Anchor = (  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right );
			grid.ToolbarVisible = false;
			this.Controls.Add( okButton );
			this.Controls.Add( applyButton );
			this.Controls.Add( grid );
		}
	}
}
