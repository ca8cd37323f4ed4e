using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A list whose items are edited in place: the selected item shows an edit button, and the
	/// button (or a double click, or F2) opens a text box over the item; Enter or leaving the box
	/// gives the item its new text, Escape keeps the old one.
	/// </summary>
	[Designer( typeof( EditableListDesigner ) )]
	public class EditableList : BaseControl
	{
		private readonly ListBox listBox = new ListBox();
		private readonly TextBox textBox = new TextBox();
		private readonly Button button = new Button();
		private EditableListVisualStyle themeStyle;
		private int editedIndex = -1;
		private int hotIndex = -1;

		public EditableList()
		{
			listBox.Dock = DockStyle.Fill;
			listBox.DrawMode = DrawMode.OwnerDrawFixed;
			listBox.IntegralHeight = false;
			listBox.DrawItem += OnDrawItem;
			listBox.SelectedIndexChanged += delegate { EndEdit( true ); PlaceButton(); };
			listBox.DoubleClick += delegate { BeginEdit(); };
			listBox.KeyDown += OnListKeyDown;
			listBox.MouseMove += OnListMouseMove;
			listBox.Resize += delegate { PlaceButton(); };
			textBox.Visible = false;
			textBox.BorderStyle = BorderStyle.FixedSingle;
			textBox.KeyDown += OnTextBoxKeyDown;
			textBox.Leave += delegate { EndEdit( true ); };
			button.Visible = false;
			button.Text = "...";
			button.FlatStyle = FlatStyle.Flat;
			button.TabStop = false;
			button.Click += delegate { BeginEdit(); };
			listBox.Controls.Add( button );
			listBox.Controls.Add( textBox );
			Controls.Add( listBox );
			Size = new Size( 150, 120 );
		}

		/// <summary>
		/// Gets the items.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public ListBox.ObjectCollection Items
		{
			get { return listBox.Items; }
		}

		[Browsable( false )]
		public int SelectedIndex
		{
			get { return listBox.SelectedIndex; }
			set { listBox.SelectedIndex = value; }
		}

		/// <summary>
		/// Gets the list the items are shown in.
		/// </summary>
		[Browsable( false )]
		public ListBox ListBox
		{
			get { return listBox; }
		}

		/// <summary>
		/// Gets the box an item is edited in.
		/// </summary>
		[Browsable( false )]
		public TextBox TextBox
		{
			get { return textBox; }
		}

		/// <summary>
		/// Gets the button of the selected item, which opens its edit.
		/// </summary>
		[Browsable( false )]
		public Button Button
		{
			get { return button; }
		}

		/// <summary>
		/// Gets whether an item is being edited.
		/// </summary>
		[Browsable( false )]
		public bool IsEditing
		{
			get { return editedIndex >= 0; }
		}

		/// <summary>
		/// Gets the style the list takes its colours from while a visual style theme is applied.
		/// </summary>
		[Browsable( false )]
		public EditableListVisualStyle ThemeStyle
		{
			get
			{
				if ( themeStyle == null )
				{
					themeStyle = new EditableListVisualStyle( new EditableListStyleInfoIdentity( this ) );
				}
				return themeStyle;
			}
		}

		/// <summary>
		/// Opens the edit of the selected item.
		/// </summary>
		public void BeginEdit()
		{
			int index = listBox.SelectedIndex;
			if ( index < 0 || IsEditing )
			{
				return;
			}
			editedIndex = index;
			Rectangle bounds = listBox.GetItemRectangle( index );
			textBox.Bounds = new Rectangle( bounds.X, bounds.Y, bounds.Width, Math.Max( bounds.Height, textBox.PreferredHeight ) );
			textBox.Text = Convert.ToString( listBox.Items[index] );
			button.Visible = false;
			textBox.Visible = true;
			textBox.SelectAll();
			textBox.Focus();
		}

		/// <summary>
		/// Closes the edit, giving the item the typed text when <paramref name="accept"/> is set.
		/// </summary>
		public void EndEdit( bool accept )
		{
			int index = editedIndex;
			if ( index < 0 )
			{
				return;
			}
			editedIndex = -1;
			textBox.Visible = false;
			if ( accept && index < listBox.Items.Count && textBox.Text != Convert.ToString( listBox.Items[index] ) )
			{
				listBox.Items[index] = textBox.Text;
			}
			PlaceButton();
		}

		private void PlaceButton()
		{
			int index = listBox.SelectedIndex;
			if ( index < 0 || IsEditing )
			{
				button.Visible = false;
				return;
			}
			Rectangle bounds = listBox.GetItemRectangle( index );
			int width = Math.Max( 16, bounds.Height );
			button.Bounds = new Rectangle( bounds.Right - width, bounds.Y, width, bounds.Height );
			button.Visible = true;
		}

		private void OnListKeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.F2 )
			{
				BeginEdit();
				e.Handled = true;
			}
		}

		private void OnTextBoxKeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape )
			{
				EndEdit( e.KeyCode == Keys.Enter );
				listBox.Focus();
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void OnListMouseMove( object sender, MouseEventArgs e )
		{
			int index = listBox.IndexFromPoint( e.Location );
			if ( index != hotIndex )
			{
				hotIndex = index;
				listBox.Invalidate();
			}
		}

		/// <summary>
		/// Draws an item in the colours of its state (pressed for the selected one, hover, normal,
		/// disabled), from the visual style when one is applied.
		/// </summary>
		private void OnDrawItem( object sender, DrawItemEventArgs e )
		{
			if ( e.Index < 0 )
			{
				return;
			}
			bool selected = ( e.State & DrawItemState.Selected ) != 0;
			Color back, fore;
			if ( IsVisualStyleEnabled )
			{
				ListItemStyleInfo item = ThemeStyle.ListItemStyle;
				back = !Enabled ? item.DisabledItemBackColor : selected ? item.PressedItemBackColor : e.Index == hotIndex ? item.HoverItemBackColor : item.NormalItemBackColor;
				fore = !Enabled ? item.DisabledItemForeColor : selected ? item.PressedItemForeColor : e.Index == hotIndex ? item.HoverItemForeColor : item.NormalItemForeColor;
			}
			else
			{
				back = selected ? SystemColors.Highlight : listBox.BackColor;
				fore = !Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : listBox.ForeColor;
			}
			using ( Brush brush = new SolidBrush( back ) )
			{
				e.Graphics.FillRectangle( brush, e.Bounds );
			}
			TextRenderer.DrawText( e.Graphics, Convert.ToString( listBox.Items[e.Index] ), e.Font, e.Bounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis );
		}

		public override void OnThemeNameChanged( string themeName )
		{
			if ( IsVisualStyleEnabled )
			{
				listBox.BackColor = ThemeStyle.BackColor;
				button.BackColor = ThemeStyle.ButtonBackColor;
				button.ForeColor = ThemeStyle.NormalButtonForeColor;
				button.FlatAppearance.BorderColor = ThemeStyle.ButtonBorderColor;
			}
			listBox.Invalidate();
		}
	}
}
