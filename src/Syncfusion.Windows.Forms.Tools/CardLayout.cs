using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Shows one child of its container at a time, as a deck of cards: each child is a card named
	/// by its Name, and <see cref="SelectedCard"/> is the one shown, filling the container.
	/// </summary>
	public class CardLayout : Component
	{
		private Control containerControl;
		private string selectedCard = string.Empty;

		public CardLayout()
		{
		}

		public CardLayout( IContainer container ) : this()
		{
			container.Add( this );
		}

		/// <summary>
		/// Gets or sets the control whose children are the cards.
		/// </summary>
		[DefaultValue( null )]
		public Control ContainerControl
		{
			get { return containerControl; }
			set
			{
				if ( containerControl != null )
				{
					containerControl.ControlAdded -= OnCardsChanged;
				}
				containerControl = value;
				if ( value != null )
				{
					value.ControlAdded += OnCardsChanged;
				}
				LayoutCards();
			}
		}

		/// <summary>
		/// Gets or sets the name of the card shown.
		/// </summary>
		[TypeConverter( typeof( SelectedCardConverter ) ), DefaultValue( "" )]
		public string SelectedCard
		{
			get { return selectedCard; }
			set
			{
				selectedCard = value ?? string.Empty;
				LayoutCards();
			}
		}

		/// <summary>
		/// Gets the names of the cards, in their order in the container.
		/// </summary>
		public ArrayList GetCardNames()
		{
			ArrayList names = new ArrayList();
			if ( containerControl != null )
			{
				foreach ( Control card in containerControl.Controls )
				{
					names.Add( card.Name );
				}
			}
			return names;
		}

		private void OnCardsChanged( object sender, ControlEventArgs e )
		{
			LayoutCards();
		}

		private void LayoutCards()
		{
			if ( containerControl == null )
			{
				return;
			}
			if ( selectedCard.Length == 0 && containerControl.Controls.Count > 0 )
			{
				selectedCard = containerControl.Controls[0].Name;
			}
			foreach ( Control card in containerControl.Controls )
			{
				bool shown = card.Name == selectedCard;
				if ( shown )
				{
					card.Bounds = containerControl.DisplayRectangle;
				}
				card.Visible = shown;
			}
		}
	}
}
