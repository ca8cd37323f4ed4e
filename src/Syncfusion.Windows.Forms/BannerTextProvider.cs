using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// A text box (or the text part of a control) that shows the banner text while it is empty.
	/// </summary>
	public interface IExtendableTexBox : IDisposable
	{
		/// <summary>
		/// Gets or sets the banner text shown while the box is empty.
		/// </summary>
		BannerTextInfo BannerTextInfo { get; set; }
	}

	/// <summary>
	/// Tells the <see cref="BannerTextProvider"/> which components of a type it can give banner
	/// text, and wraps their text box. Each derived class names its type in <c>m_type</c>.
	/// </summary>
	public abstract class ComponentBannerTextProviderBase
	{
		/// <summary>
		/// The type of the components the provider serves.
		/// </summary>
		protected Type m_type;

		/// <summary>
		/// Gets the type of the components the provider serves.
		/// </summary>
		public Type ComponentType
		{
			get { return m_type; }
		}

		/// <summary>
		/// Gets whether the component is of the provider's type.
		/// </summary>
		public virtual bool CanExtend( Component extendee )
		{
			return extendee != null && m_type != null && m_type.IsInstanceOfType( extendee );
		}

		/// <summary>
		/// Wraps the component's text box, to show its banner text.
		/// </summary>
		public abstract IExtendableTexBox GetExtendableTexBox( Component extendee, BannerTextProvider provider );
	}

	/// <summary>
	/// Gives text boxes (and the controls with a text part that a
	/// <see cref="ComponentBannerTextProviderBase"/> serves) a banner text: a hint shown in the
	/// box while it is empty, in its own font and colour.
	/// </summary>
	[ProvideProperty( "BannerText", typeof( Component ) ), Designer( typeof( BannerTextProviderDesigner ) )]
	public class BannerTextProvider : Component, IExtenderProvider
	{
		private static List<ComponentBannerTextProviderBase> providers;
		private readonly Dictionary<Component, IExtendableTexBox> boxes = new Dictionary<Component, IExtendableTexBox>();

		public BannerTextProvider()
		{
		}

		public BannerTextProvider( IContainer container ) : this()
		{
			container.Add( this );
		}

		/// <summary>
		/// Gets the component providers of the program: every provider class of the loaded
		/// assemblies, the one for the most derived type first.
		/// </summary>
		private static List<ComponentBannerTextProviderBase> Providers
		{
			get
			{
				if ( providers == null )
				{
					List<ComponentBannerTextProviderBase> found = new List<ComponentBannerTextProviderBase>();
					foreach ( Type type in typeof( BannerTextProvider ).Assembly.GetTypes() )
					{
						if ( !type.IsAbstract && typeof( ComponentBannerTextProviderBase ).IsAssignableFrom( type ) && type.GetConstructor( Type.EmptyTypes ) != null )
						{
							found.Add( (ComponentBannerTextProviderBase) Activator.CreateInstance( type ) );
						}
					}
					found.Sort( ( a, b ) => Depth( b.ComponentType ) - Depth( a.ComponentType ) );
					providers = found;
				}
				return providers;
			}
		}

		private static int Depth( Type type )
		{
			int depth = 0;
			for ( ; type != null; type = type.BaseType )
			{
				depth++;
			}
			return depth;
		}

		private static ComponentBannerTextProviderBase ProviderOf( object extendee )
		{
			Component component = extendee as Component;
			foreach ( ComponentBannerTextProviderBase provider in Providers )
			{
				if ( provider.ComponentType != null && provider.ComponentType.IsInstanceOfType( component ) )
				{
					return provider.CanExtend( component ) ? provider : null;
				}
			}
			return null;
		}

		public bool CanExtend( object extendee )
		{
			return ProviderOf( extendee ) != null;
		}

		/// <summary>
		/// Gets the banner text of the component.
		/// </summary>
		[Category( "Appearance" ), Description( "The hint shown in the text box while it is empty." )]
		public BannerTextInfo GetBannerText( Component component )
		{
			IExtendableTexBox box;
			return boxes.TryGetValue( component, out box ) ? box.BannerTextInfo : BannerTextInfo.Empty;
		}

		/// <summary>
		/// Sets the banner text of the component.
		/// </summary>
		public void SetBannerText( Component component, BannerTextInfo value )
		{
			IExtendableTexBox box;
			if ( !boxes.TryGetValue( component, out box ) )
			{
				ComponentBannerTextProviderBase provider = ProviderOf( component );
				box = provider != null ? provider.GetExtendableTexBox( component, this ) : null;
				if ( box == null )
				{
					return;
				}
				boxes[component] = box;
				component.Disposed += delegate
				{
					box.Dispose();
					boxes.Remove( component );
				};
			}
			box.BannerTextInfo = value != null ? new BannerTextInfo( value ) : BannerTextInfo.Empty;
		}

		private bool ShouldSerializeBannerText( Component component )
		{
			return !GetBannerText( component ).Equals( BannerTextInfo.Empty );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				foreach ( IExtendableTexBox box in boxes.Values )
				{
					box.Dispose();
				}
				boxes.Clear();
			}
			base.Dispose( disposing );
		}
	}

	/// <summary>
	/// Wraps the window of a text box: after the box paints, the banner text is drawn over it
	/// while the box is empty (and, in focus mode, has no focus).
	/// </summary>
	public class ExtendableTextBox : NativeWindow, IExtendableTexBox
	{
		private const int WM_PAINT = 0x000F;
		private TextBoxBase textBox;
		private BannerTextInfo bannerTextInfo = BannerTextInfo.Empty;

		public ExtendableTextBox( TextBoxBase textBox )
		{
			OnTextBoxBound( textBox );
		}

		/// <summary>
		/// For the text boxes that are bound later (a bar item's).
		/// </summary>
		protected ExtendableTextBox()
		{
		}

		/// <summary>
		/// Gets the text box the banner is shown in.
		/// </summary>
		public TextBoxBase TextBox
		{
			get { return textBox; }
		}

		public BannerTextInfo BannerTextInfo
		{
			get { return bannerTextInfo; }
			set
			{
				bannerTextInfo = value ?? BannerTextInfo.Empty;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the window painted over, which may be another than the text box's (a combo box's
		/// edit part).
		/// </summary>
		protected virtual IntPtr TargetHandle
		{
			get { return textBox.Handle; }
		}

		/// <summary>
		/// Gets the text the box holds now.
		/// </summary>
		protected virtual string CurrentText
		{
			get { return textBox.Text; }
		}

		/// <summary>
		/// Gets where the banner is written, in the painted window.
		/// </summary>
		protected virtual Rectangle TextBounds
		{
			get { return textBox.ClientRectangle; }
		}

		/// <summary>
		/// Gets the control whose focus, font and state the banner follows.
		/// </summary>
		protected virtual Control Owner
		{
			get { return textBox; }
		}

		/// <summary>
		/// Takes (another) text box to show the banner in.
		/// </summary>
		protected void OnTextBoxBound( TextBoxBase box )
		{
			Detach();
			textBox = box;
			if ( box == null )
			{
				return;
			}
			Attach( Owner );
		}

		/// <summary>
		/// Follows the control's window, text and focus.
		/// </summary>
		protected void Attach( Control owner )
		{
			owner.HandleCreated += ExtandbaleTextBoxHandleCreated;
			owner.HandleDestroyed += OnOwnerHandleDestroyed;
			owner.TextChanged += ExtendableTextBoxTextChanged;
			owner.GotFocus += ExtendableTextBoxTextChanged;
			owner.LostFocus += ExtendableTextBoxTextChanged;
			if ( owner.IsHandleCreated )
			{
				ExtandbaleTextBoxHandleCreated( owner, EventArgs.Empty );
			}
		}

		private void Detach()
		{
			Control owner = Owner;
			if ( owner != null )
			{
				owner.HandleCreated -= ExtandbaleTextBoxHandleCreated;
				owner.HandleDestroyed -= OnOwnerHandleDestroyed;
				owner.TextChanged -= ExtendableTextBoxTextChanged;
				owner.GotFocus -= ExtendableTextBoxTextChanged;
				owner.LostFocus -= ExtendableTextBoxTextChanged;
			}
			if ( Handle != IntPtr.Zero )
			{
				ReleaseHandle();
			}
		}

		/// <summary>
		/// Wraps the window once the control has one.
		/// </summary>
		protected virtual void ExtandbaleTextBoxHandleCreated( object sender, EventArgs e )
		{
			if ( Handle != IntPtr.Zero )
			{
				ReleaseHandle();
			}
			AssignHandle( TargetHandle );
			Invalidate();
		}

		private void OnOwnerHandleDestroyed( object sender, EventArgs e )
		{
			if ( Handle != IntPtr.Zero )
			{
				ReleaseHandle();
			}
		}

		/// <summary>
		/// Repaints the box when its text or focus changes, so the banner comes and goes.
		/// </summary>
		protected void ExtendableTextBoxTextChanged( object sender, EventArgs e )
		{
			Invalidate();
		}

		private void Invalidate()
		{
			if ( Owner != null )
			{
				Owner.Invalidate( true );
			}
		}

		/// <summary>
		/// Gets whether the banner is shown now: it is visible, the box is empty, and in focus mode
		/// the box has no focus.
		/// </summary>
		public bool IsBannerShown
		{
			get
			{
				return Owner != null && bannerTextInfo.Visible && !string.IsNullOrEmpty( bannerTextInfo.Text )
					&& string.IsNullOrEmpty( CurrentText )
					&& ( bannerTextInfo.Mode == BannerTextMode.EditMode || !Owner.ContainsFocus );
			}
		}

		protected override void WndProc( ref Message m )
		{
			base.WndProc( ref m );
			if ( m.Msg == WM_PAINT && IsBannerShown )
			{
				using ( Graphics g = Graphics.FromHwnd( Handle ) )
				{
					DrawBanner( g );
				}
			}
		}

		/// <summary>
		/// Writes the banner text in its font, colour and alignment.
		/// </summary>
		public void DrawBanner( Graphics g )
		{
			Rectangle bounds = TextBounds;
			bounds.Inflate( -1, 0 );
			DrawBanner( g, bounds, Owner.Font );
		}

		/// <summary>
		/// Writes the banner text in the bounds, in its own font or else the one given (a bar
		/// item's box, painted with no text box over it).
		/// </summary>
		protected void DrawBanner( Graphics g, Rectangle bounds, Font ownerFont )
		{
			Font font = bannerTextInfo.Font ?? ownerFont;
			using ( StringFormat format = new StringFormat( StringFormatFlags.NoWrap ) )
			using ( Brush brush = new SolidBrush( bannerTextInfo.Color ) )
			{
				format.Alignment = bannerTextInfo.TextAlignment;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString( bannerTextInfo.Text, font, brush, bounds, format );
			}
		}

		public void Dispose()
		{
			Detach();
			textBox = null;
		}
	}

	/// <summary>
	/// Shows the banner text in the edit part of a combo box (its own window where the system
	/// has none for it).
	/// </summary>
	public class ExtendableComboBoxTextBox : ExtendableTextBox
	{
		private readonly ComboBox comboBox;

		public ExtendableComboBoxTextBox( ComboBox comboBox )
		{
			this.comboBox = comboBox;
			Attach( comboBox );
		}

		protected override Control Owner
		{
			get { return comboBox; }
		}

		protected override IntPtr TargetHandle
		{
			get
			{
				IntPtr edit = NativeMethods.GetWindow( comboBox.Handle, NativeMethods.GW_CHILD );
				return edit != IntPtr.Zero ? edit : comboBox.Handle;
			}
		}

		protected override string CurrentText
		{
			get { return comboBox.Text; }
		}

		protected override Rectangle TextBounds
		{
			get
			{
				Rectangle bounds = comboBox.ClientRectangle;
				bounds.Width -= SystemInformation.VerticalScrollBarWidth;
				return bounds;
			}
		}
	}

	/// <summary>
	/// Shows a banner text as "text, visible" in the property grid and expands to its parts.
	/// </summary>
	public class BannerTextInfoTypeConverter : ExpandableObjectConverter
	{
		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			BannerTextInfo info = value as BannerTextInfo;
			if ( destinationType == typeof( string ) && info != null )
			{
				return info.Text + ", " + ( info.Visible ? "visible" : "hidden" );
			}
			return base.ConvertTo( context, culture, value, destinationType );
		}
	}
}
