using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Syncfusion.Drawing;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// The parts of a GroupBar the mouse can be over or press.
	/// </summary>
	public enum ButtonsState
	{
		None,
		GroupBarItemHot,
		GroupBarItemPushed,
		ScrollUpHot,
		ScrollUpPushed,
		ScrollDownHot,
		ScrollDownPushed,
		DropDownButtonHot,
		DropDownButtonPushed
	}

	/// <summary>
	/// Where the text of a GroupBar item sits.
	/// </summary>
	public enum TextAlignment
	{
		Left,
		Center,
		Right,
		/// <summary>Text at the left and numbers at the right (cells of the spreadsheet).</summary>
		AlignGeneral
	}

	public delegate void GroupBarItemEventHandler( object sender, GroupBarItemEventArgs args );
	public delegate void GroupBarItemSelectionChangingEventHandler( object sender, GroupBarItemSelectionChangingEventArgs e );
	public delegate void ProvideGroupBarItemBrushEventHandler( object sender, ProvideGroupBarItemBrushEventArgs e );
	public delegate void NavigationPaneDropDownClickEventHandler( object sender, NavigationPaneDropDownClickEventArgs e );

	/// <summary>
	/// The GroupBar: a column of group buttons (GroupBarItem). The selected item shows its
	/// client control; the others stay as buttons above and below it. In stacked mode the bar
	/// shows a header, the client, a splitter, the buttons and a navigation pane of icons, and can
	/// collapse to a narrow strip.
	/// </summary>
	[DefaultProperty( "GroupBarItems" ), DefaultEvent( "GroupBarItemSelected" )]
	public partial class GroupBar
	{
		#region Layout constants

		private const int c_nIconSize = 16;
		private const int c_nOffset = 1;
		private const int c_nPressedOffset = 2;
		private const int c_nGroupBarItemBorders = 2;
		private const int c_nPressedGroupBarItemBorders = 3;
		private const int nTxtOffset = 4;
		private const int nScrollThumbWidth = 16;

		#endregion

		#region Fields

		private readonly GroupBarItemCollection groupBarItems;
		/// <summary>
		/// The visible items, in order; the indexes the drawing uses refer to this list.
		/// </summary>
		internal ArrayList activeItemsList = new ArrayList();
		/// <summary>
		/// The items shown as icons in the navigation pane (stacked mode).
		/// </summary>
		internal ArrayList alNavPaneItems = new ArrayList();
		internal int nSelectedItem;
		internal int nHighlightItem = -1;
		private bool bHighlight;
		private bool bBarHighlight = true;
		private ButtonsState eButtonsState = ButtonsState.None;
		private ButtonsState eInScroll = ButtonsState.None;
		private ButtonsState m_collapseButtonState = ButtonsState.None;
		private VisualStyle vStyle = VisualStyle.Default;
		private Office2007Theme office2007Theme = Office2007Theme.Blue;
		private Office2010Theme office2010Theme = Office2010Theme.Blue;
		private Office2007Colors m_office2007ColorTable = Office2007Colors.GetColorTable( Office2007Theme.Blue );
		private Office2010Colors m_office2010ColorTable = Office2010Colors.GetColorTable( Office2010Theme.Blue );
		private Office2016GroupBarColors color = Office2016GroupBarColors.GetColorTable( VisualStyle.Office2016Colorful );
		private BorderStyle bdrStyle = BorderStyle.FixedSingle;
		private TextAlignment nAlignment = TextAlignment.Center;
		private bool bStackedMode;
		private bool bCollapsed;
		private bool bShowChevron = true;
		private bool bShowNavigationPane = true;
		private bool bIntegratedScrolling;
		private bool bFlatLook;
		private bool bUseThemedDrawing;
		private IconRenderingMode m_IconRenderingMode = IconRenderingMode.ImageList;
		private Rectangle rcClient;
		private Rectangle rcScrollUp;
		private Rectangle rcScrollDown;
		private Timer tmrScrolling;
		private StringFormat m_sfmtTextFormat = new StringFormat( StringFormatFlags.NoWrap );
		private StringFormat m_sfmtHeaderTextFormat = new StringFormat( StringFormatFlags.NoWrap );
		private ThemedButtonDrawing tdButton = new ThemedButtonDrawing();
		private ThemedScrollBarDrawing tdScrollBar = new ThemedScrollBarDrawing();
		private int nSplitterHeight = 7;
		private int expandedWidth;
		private int initializing;
		private GroupBarVisualStyle themeStyle;
		private GroupBarItemAccessibleObjectsIndexer itemAccessibleObjects;
		private ToolTip compToolTip;
		private Color headerBackColor = Color.Empty;
		/// <summary>
		/// The popup that shows the selected client while the bar is collapsed; none here, the
		/// collapsed bar shows the buttons only.
		/// </summary>
		private Syncfusion.Windows.Forms.Core.BaseControl frame;

		/// <summary>
		/// Set while a client is added by its item, so that the addition is not taken for a user's control.
		/// </summary>
		internal bool IsClientSetting;

		/// <summary>
		/// Set while the bar gives its back colour to an item that has none of its own.
		/// </summary>
		internal bool isBarItemBackColorChangedInternally;

		#endregion

		#region Events

		/// <summary>
		/// Raised after the selected item changed.
		/// </summary>
		public event GroupBarItemEventHandler GroupBarItemSelected;

		/// <summary>
		/// Raised before the selected item changes; a handler can cancel.
		/// </summary>
		public event GroupBarItemSelectionChangingEventHandler GroupBarItemSelectionChanging;

		public event GroupBarItemEventHandler GroupBarItemAdded;
		public event GroupBarItemEventHandler GroupBarItemRemoved;

		/// <summary>
		/// Lets a handler give the background brush of an item.
		/// </summary>
		public event ProvideGroupBarItemBrushEventHandler ProvideGroupBarItemBrush;

		/// <summary>
		/// Raised when the drop-down button of the navigation pane is clicked.
		/// </summary>
		public event NavigationPaneDropDownClickEventHandler NavigationPaneDropDownClick;

		#endregion

		public GroupBar()
		{
			groupBarItems = new GroupBarItemCollection( this );
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true );
			BackColor = SystemColors.Control;
			Size = new Size( 200, 300 );
			m_sfmtTextFormat.Trimming = StringTrimming.EllipsisCharacter;
			m_sfmtTextFormat.LineAlignment = StringAlignment.Center;
			m_sfmtHeaderTextFormat.Trimming = StringTrimming.EllipsisCharacter;
			m_sfmtHeaderTextFormat.LineAlignment = StringAlignment.Center;
			tmrScrolling = new Timer();
			tmrScrolling.Interval = 100;
			tmrScrolling.Tick += OnScrollingTimerTick;
			compToolTip = new ToolTip();
			compToolTip.Popup += CompToolTip_Popup;
		}

		#region Properties

		/// <summary>
		/// The items of the bar.
		/// </summary>
		[Category( "Behavior" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GroupBarItemCollection GroupBarItems
		{
			get
			{
				return groupBarItems;
			}
		}

		/// <summary>
		/// The index of the selected item among the visible ones.
		/// </summary>
		[Category( "Behavior" ), DefaultValue( 0 )]
		public int SelectedItem
		{
			get
			{
				return nSelectedItem;
			}
			set
			{
				if ( value == nSelectedItem || value < 0 || ( activeItemsList.Count > 0 && value >= activeItemsList.Count ) )
				{
					return;
				}
				if ( activeItemsList.Count == 0 )
				{
					nSelectedItem = value;
					return;
				}
				GroupBarItemSelectionChangingEventArgs e = new GroupBarItemSelectionChangingEventArgs( value, nSelectedItem );
				if ( GroupBarItemSelectionChanging != null )
				{
					GroupBarItemSelectionChanging( this, e );
				}
				if ( e.Cancel )
				{
					return;
				}
				nSelectedItem = value;
				RecalculateGroupBarLayout();
				SetActiveClientBounds();
				Invalidate();
				if ( GroupBarItemSelected != null )
				{
					GroupBarItemSelected( this, new GroupBarItemEventArgs( (GroupBarItem)activeItemsList[nSelectedItem] ) );
				}
			}
		}

		/// <summary>
		/// The look the bar draws itself in.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( VisualStyle.Default )]
		public VisualStyle VisualStyle
		{
			get
			{
				return vStyle;
			}
			set
			{
				if ( vStyle != value )
				{
					vStyle = value;
					if ( value >= VisualStyle.Office2016Colorful )
					{
						color = Office2016GroupBarColors.GetColorTable( value );
					}
					Invalidate();
				}
			}
		}

		[Category( "Appearance" ), DefaultValue( Office2007Theme.Blue )]
		public Office2007Theme Office2007Theme
		{
			get
			{
				return office2007Theme;
			}
			set
			{
				office2007Theme = value;
				m_office2007ColorTable = Office2007Colors.GetColorTable( value );
				Invalidate();
			}
		}

		[Category( "Appearance" ), DefaultValue( Office2010Theme.Blue )]
		public Office2010Theme Office2010Theme
		{
			get
			{
				return office2010Theme;
			}
			set
			{
				office2010Theme = value;
				m_office2010ColorTable = Office2010Colors.GetColorTable( value );
				Invalidate();
			}
		}

		/// <summary>
		/// The colours and fonts of the bar under a visual-style theme; unset values come from
		/// <see cref="GroupBarVisualStyle.DefaultStyle"/>. A change repaints the bar.
		/// </summary>
		[Category( "Appearance" ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GroupBarVisualStyle ThemeStyle
		{
			get
			{
				if ( themeStyle == null )
				{
					themeStyle = new GroupBarVisualStyle( new GroupBarStyleInfoIdentity( this ) );
				}
				return themeStyle;
			}
		}

		[Category( "Appearance" ), DefaultValue( BorderStyle.FixedSingle )]
		public BorderStyle BorderStyle
		{
			get
			{
				return bdrStyle;
			}
			set
			{
				if ( bdrStyle != value )
				{
					bdrStyle = value;
					RecalculateGroupBarLayout();
					SetActiveClientBounds();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Where the item texts sit.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( TextAlignment.Center )]
		public TextAlignment TextAlign
		{
			get
			{
				return nAlignment;
			}
			set
			{
				nAlignment = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True: the bar shows a header, the client, a splitter, the buttons and a navigation pane.
		/// </summary>
		[Category( "Stacked Mode" ), DefaultValue( false )]
		public bool StackedMode
		{
			get
			{
				return bStackedMode;
			}
			set
			{
				if ( bStackedMode != value )
				{
					bStackedMode = value;
					if ( !value )
					{
						Collapsed = false;
						foreach ( GroupBarItem item in groupBarItems )
						{
							item.InNavigationPane = false;
						}
					}
					UpdateActiveItems();
				}
			}
		}

		/// <summary>
		/// True: the stacked bar is collapsed to a strip of icons.
		/// </summary>
		[Category( "Stacked Mode" ), DefaultValue( false )]
		public bool Collapsed
		{
			get
			{
				return bCollapsed;
			}
			set
			{
				if ( bCollapsed == value || ( value && !bStackedMode ) )
				{
					return;
				}
				bCollapsed = value;
				if ( value )
				{
					expandedWidth = Width;
					Width = GetCollapsedWidth();
				}
				else if ( expandedWidth > 0 )
				{
					Width = expandedWidth;
				}
				RecalculateGroupBarLayout();
				SetActiveClientBounds();
				Invalidate();
			}
		}

		[Category( "Stacked Mode" ), DefaultValue( true )]
		public bool ShowChevron
		{
			get
			{
				return bShowChevron;
			}
			set
			{
				bShowChevron = value;
				Invalidate();
			}
		}

		[Category( "Stacked Mode" ), DefaultValue( true )]
		public bool ShowNavigationPane
		{
			get
			{
				return bShowNavigationPane;
			}
			set
			{
				bShowNavigationPane = value;
				RecalculateGroupBarLayout();
				SetActiveClientBounds();
				Invalidate();
			}
		}

		/// <summary>
		/// True: the selected client scrolls with two buttons drawn beside the item buttons.
		/// </summary>
		[Category( "Behavior" ), DefaultValue( false )]
		public bool IntegratedScrolling
		{
			get
			{
				return bIntegratedScrolling;
			}
			set
			{
				bIntegratedScrolling = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True: the buttons of the Default look are drawn flat.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( false )]
		public bool FlatLook
		{
			get
			{
				return bFlatLook;
			}
			set
			{
				bFlatLook = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True: the buttons are drawn with the system theme where there is one.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( false )]
		public bool UseThemedDrawing
		{
			get
			{
				return bUseThemedDrawing;
			}
			set
			{
				bUseThemedDrawing = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True: the item under the mouse is highlighted.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( true )]
		public bool BarHighlight
		{
			get
			{
				return bBarHighlight;
			}
			set
			{
				bBarHighlight = value;
			}
		}

		/// <summary>
		/// How the item icons are drawn.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( IconRenderingMode.ImageList )]
		public IconRenderingMode IconRenderingMode
		{
			get
			{
				return m_IconRenderingMode;
			}
			set
			{
				m_IconRenderingMode = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The back colour of the header of the stacked bar; empty for the look's own.
		/// </summary>
		[Category( "Stacked Mode" )]
		public Color HeaderBackColor
		{
			get
			{
				return headerBackColor.IsEmpty ? ControlPaint.Dark( BackColor, 0.1f ) : headerBackColor;
			}
			set
			{
				headerBackColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The height of the navigation pane of the stacked bar.
		/// </summary>
		[Browsable( false )]
		public int NavigationPaneHeight
		{
			get
			{
				return GetNavigationPaneHeight();
			}
		}

		/// <summary>
		/// True between BeginInit and EndInit.
		/// </summary>
		[Browsable( false )]
		public bool IsInitializing
		{
			get
			{
				return initializing > 0;
			}
		}

		/// <summary>
		/// The accessible objects of the items, made on first use.
		/// </summary>
		[Browsable( false )]
		public GroupBarItemAccessibleObjectsIndexer ItemAccessibleObjects
		{
			get
			{
				if ( itemAccessibleObjects == null )
				{
					itemAccessibleObjects = new GroupBarItemAccessibleObjectsIndexer( this );
				}
				return itemAccessibleObjects;
			}
		}

		/// <summary>
		/// The bounds of the collapse button in the header of the stacked bar.
		/// </summary>
		internal Rectangle CollapseButtonBounds
		{
			get
			{
				int size = GetHeaderHeight();
				Rectangle header = GetHeaderBounds();
				return GetIsMirrored() ? new Rectangle( header.Left, header.Top, size, header.Height ) : new Rectangle( header.Right - size, header.Top, size, header.Height );
			}
		}

		#endregion

		#region Items

		/// <summary>
		/// Called by the collection after an item was added.
		/// </summary>
		internal void OnItemAdded( GroupBarItem item )
		{
			item.SetGroupBarControlReference( this );
			item.PropertyChanged += OnItemPropertyChanged;
			if ( item.Client != null && !Controls.Contains( item.Client ) )
			{
				IsClientSetting = true;
				Controls.Add( item.Client );
				IsClientSetting = false;
			}
			UpdateActiveItems();
			if ( GroupBarItemAdded != null )
			{
				GroupBarItemAdded( this, new GroupBarItemEventArgs( item ) );
			}
		}

		/// <summary>
		/// Called by the collection after an item was removed.
		/// </summary>
		internal void OnItemRemoved( GroupBarItem item )
		{
			item.PropertyChanged -= OnItemPropertyChanged;
			if ( item.Client != null && Controls.Contains( item.Client ) )
			{
				Controls.Remove( item.Client );
			}
			UpdateActiveItems();
			if ( GroupBarItemRemoved != null )
			{
				GroupBarItemRemoved( this, new GroupBarItemEventArgs( item ) );
			}
		}

		private void OnItemPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			if ( e.PropertyName == "Visible" || e.PropertyName == "InNavigationPane" || e.PropertyName == "Client" )
			{
				UpdateActiveItems();
			}
			else
			{
				Invalidate();
			}
		}

		/// <summary>
		/// Rebuilds the lists of visible items and navigation pane items, and the layout.
		/// </summary>
		private void UpdateActiveItems()
		{
			GroupBarItem selected = nSelectedItem < activeItemsList.Count ? (GroupBarItem)activeItemsList[nSelectedItem] : null;
			activeItemsList.Clear();
			alNavPaneItems.Clear();
			foreach ( GroupBarItem item in groupBarItems )
			{
				if ( item.Visible )
				{
					activeItemsList.Add( item );
					if ( bStackedMode && item.InNavigationPane )
					{
						alNavPaneItems.Add( item );
					}
				}
			}
			int index = selected != null ? activeItemsList.IndexOf( selected ) : -1;
			nSelectedItem = index >= 0 ? index : Math.Min( nSelectedItem, Math.Max( 0, activeItemsList.Count - 1 ) );
			nHighlightItem = -1;
			if ( itemAccessibleObjects != null )
			{
				itemAccessibleObjects = null;
			}
			RecalculateGroupBarLayout();
			SetActiveClientBounds();
			Invalidate();
		}

		#endregion

		#region Layout

		/// <summary>
		/// True when the bar is laid out right to left.
		/// </summary>
		internal bool GetIsMirrored()
		{
			return RightToLeft == RightToLeft.Yes;
		}

		/// <summary>
		/// The client area less the border.
		/// </summary>
		internal Rectangle GetBoundedRectangle()
		{
			Rectangle rect = ClientRectangle;
			int border = bdrStyle == BorderStyle.Fixed3D ? 2 : ( bdrStyle == BorderStyle.FixedSingle ? 1 : 0 );
			rect.Inflate( -border, -border );
			return rect;
		}

		/// <summary>
		/// The height of an item button: the taller of the item font and the icon, with a margin.
		/// </summary>
		internal int GetGroupBarItemHeight()
		{
			Font font = ThemeHelper.IsVisualStyleBasedTheme( this ) ? ThemeStyle.ItemStyle.Font : Font;
			int height = Math.Max( font.Height, c_nIconSize ) + (int)DpiAware.LogicalToDeviceUnits( 10f );
			return bStackedMode ? height + (int)DpiAware.LogicalToDeviceUnits( 6f ) : height;
		}

		private int GetHeaderHeight()
		{
			Font font = ThemeHelper.IsVisualStyleBasedTheme( this ) ? ThemeStyle.StackedViewStyle.HeaderFont : Font;
			return font.Height + (int)DpiAware.LogicalToDeviceUnits( 8f );
		}

		private Rectangle GetHeaderBounds()
		{
			Rectangle bounds = GetBoundedRectangle();
			return new Rectangle( bounds.Left, bounds.Top, bounds.Width, GetHeaderHeight() );
		}

		/// <summary>
		/// The height of the navigation pane of the stacked bar.
		/// </summary>
		internal int GetNavigationPaneHeight()
		{
			return bStackedMode && bShowNavigationPane ? GetGroupBarItemHeight() : 0;
		}

		/// <summary>
		/// The width of one icon button of the navigation pane.
		/// </summary>
		internal int GetNavigationButtonWidth()
		{
			return c_nIconSize + (int)DpiAware.LogicalToDeviceUnits( 8f );
		}

		/// <summary>
		/// The width of the collapsed bar: one icon button and the border.
		/// </summary>
		internal int GetCollapsedWidth()
		{
			return GetNavigationButtonWidth() + ( Width - ClientSize.Width ) + 2 * ( ClientRectangle.Width - GetBoundedRectangle().Width ) / 2 + 8;
		}

		/// <summary>
		/// The drop-down (chevron) button at the end of the navigation pane.
		/// </summary>
		internal Rectangle GetDropDownButtonRectangle()
		{
			Rectangle bounds = GetBoundedRectangle();
			int height = GetNavigationPaneHeight();
			int width = (int)DpiAware.LogicalToDeviceUnits( 16f );
			int x = GetIsMirrored() ? bounds.Left : bounds.Right - width;
			return new Rectangle( x, bounds.Bottom - height, width, height );
		}

		/// <summary>
		/// The bounds of the visible item at the index.
		/// </summary>
		internal Rectangle GetGroupBarItemBounds( int index )
		{
			Rectangle bounds = GetBoundedRectangle();
			int height = GetGroupBarItemHeight();
			if ( index < 0 || index >= activeItemsList.Count )
			{
				return Rectangle.Empty;
			}
			if ( bStackedMode )
			{
				// Below the splitter, skipping the items of the navigation pane.
				int top = rcClient.Bottom + nSplitterHeight;
				for ( int i = 0; i < index; i++ )
				{
					if ( !alNavPaneItems.Contains( activeItemsList[i] ) )
					{
						top += height;
					}
				}
				return alNavPaneItems.Contains( activeItemsList[index] ) ? Rectangle.Empty : new Rectangle( bounds.Left, top, bounds.Width, height );
			}
			if ( index <= nSelectedItem )
			{
				return new Rectangle( bounds.Left, bounds.Top + index * height, bounds.Width, height );
			}
			return new Rectangle( bounds.Left, bounds.Bottom - ( activeItemsList.Count - index ) * height, bounds.Width, height );
		}

		/// <summary>
		/// Works out the area of the selected client from the items around it.
		/// </summary>
		internal void RecalculateGroupBarLayout()
		{
			Rectangle bounds = GetBoundedRectangle();
			int height = GetGroupBarItemHeight();
			if ( bStackedMode )
			{
				int buttons = activeItemsList.Count - alNavPaneItems.Count;
				int bottom = bounds.Bottom - GetNavigationPaneHeight() - buttons * height - nSplitterHeight;
				int top = bounds.Top + ( activeItemsList.Count > 0 ? GetHeaderHeight() : 0 );
				rcClient = Rectangle.FromLTRB( bounds.Left, top, bounds.Right, Math.Max( top, bottom ) );
			}
			else
			{
				int top = bounds.Top + Math.Min( nSelectedItem + 1, activeItemsList.Count ) * height;
				int bottom = bounds.Bottom - Math.Max( 0, activeItemsList.Count - nSelectedItem - 1 ) * height;
				rcClient = Rectangle.FromLTRB( bounds.Left, top, bounds.Right, Math.Max( top, bottom ) );
			}
		}

		/// <summary>
		/// Shows the client of the selected item in the client area and hides the other clients.
		/// </summary>
		internal void SetActiveClientBounds()
		{
			for ( int i = 0; i < activeItemsList.Count; i++ )
			{
				Control client = ( (GroupBarItem)activeItemsList[i] ).Client;
				if ( client == null )
				{
					continue;
				}
				if ( i == nSelectedItem && !bCollapsed && rcClient.Height > 0 )
				{
					Rectangle clientBounds = rcClient;
					clientBounds.Inflate( -1, -1 );
					client.Bounds = clientBounds;
					client.Visible = true;
				}
				else
				{
					client.Visible = false;
				}
			}
			foreach ( GroupBarItem item in groupBarItems )
			{
				if ( !item.Visible && item.Client != null )
				{
					item.Client.Visible = false;
				}
			}
		}

		protected override void OnLayout( LayoutEventArgs levent )
		{
			base.OnLayout( levent );
			RecalculateGroupBarLayout();
			SetActiveClientBounds();
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			if ( !IsClientSetting )
			{
				RecalculateGroupBarLayout();
				SetActiveClientBounds();
			}
		}

		#endregion

		#region Painting

		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics gph = e.Graphics;
			Rectangle rcbounds = GetBoundedRectangle();
			bool visualStyleTheme = ThemeHelper.IsVisualStyleBasedTheme( this );
			if ( bStackedMode && visualStyleTheme )
			{
				OnDrawStackedGroupBar( gph, rcbounds );
				return;
			}

			using ( Brush background = new SolidBrush( visualStyleTheme ? ThemeStyle.BackColor : BackColor ) )
			{
				gph.FillRectangle( background, ClientRectangle );
			}
			if ( bStackedMode && activeItemsList.Count > 0 )
			{
				DrawHeader( gph );
				DrawSplitter( gph );
				if ( bCollapsed )
				{
					DrawCollapsedClientArea( gph, GetIsMirrored(), ControlPaint.Dark( BackColor ) );
				}
			}
			for ( int i = 0; i < activeItemsList.Count; i++ )
			{
				Rectangle rcbar = GetGroupBarItemBounds( i );
				if ( rcbar.IsEmpty )
				{
					continue;
				}
				GroupBarItem item = (GroupBarItem)activeItemsList[i];
				if ( visualStyleTheme )
				{
					OnDrawGroupBarItem( gph, i, rcbar );
				}
				else
				{
					DrawGroupBarItemBackground( gph, i, rcbar );
				}
				if ( item.LargeImageMode )
				{
					DrawGroupBarImage( gph, i, rcbar );
				}
				else
				{
					DrawGroupBarIcon( gph, i, rcbar );
				}
				if ( !bCollapsed )
				{
					if ( visualStyleTheme )
					{
						OnDrawGroupBarText( gph, i, rcbar );
					}
					else
					{
						DrawGroupBarText( gph, i, rcbar );
					}
				}
			}
			if ( bStackedMode && bShowNavigationPane )
			{
				DrawNavigationPane( gph );
			}
			if ( visualStyleTheme )
			{
				OnDrawBorder( gph, ClientRectangle );
			}
			else if ( bdrStyle == BorderStyle.Fixed3D )
			{
				ControlPaint.DrawBorder3D( gph, ClientRectangle, Border3DStyle.Sunken );
			}
			else if ( bdrStyle == BorderStyle.FixedSingle )
			{
				ControlPaint.DrawBorder( gph, ClientRectangle, vStyle == VisualStyle.Office2007 ? m_office2007ColorTable.GroupBarBorderColor : SystemColors.ControlDark, ButtonBorderStyle.Solid );
			}
		}

		/// <summary>
		/// The background of an item in the looks the bar draws itself.
		/// </summary>
		private void DrawGroupBarItemBackground( Graphics gph, int nindex, Rectangle rcbar )
		{
			GroupBarItem item = (GroupBarItem)activeItemsList[nindex];
			bool hot = bHighlight && nindex == nHighlightItem;
			bool pushed = hot && eButtonsState == ButtonsState.GroupBarItemPushed;
			bool selected = nindex == nSelectedItem && bStackedMode;

			if ( ProvideGroupBarItemBrush != null )
			{
				ProvideGroupBarItemBrushEventArgs args = new ProvideGroupBarItemBrushEventArgs( nindex, rcbar );
				ProvideGroupBarItemBrush( this, args );
				if ( args.BackgroundBrush != null )
				{
					gph.FillRectangle( args.BackgroundBrush, rcbar );
					return;
				}
			}
			// The item's own brush follows the bar's back colour unless set on the item; only a
			// brush set there replaces the look.
			if ( item.BackgroundBrush != null && item.isBackColorChanged )
			{
				gph.FillRectangle( item.BackgroundBrush, rcbar );
				return;
			}

			Color light, dark;
			switch ( vStyle )
			{
				case VisualStyle.Office2003:
					light = selected ? ( hot ? Office2003Colors.GroupBarSelectedHighlightColorLight : Office2003Colors.GroupBarSelectedColorLight ) : ( hot ? Office2003Colors.GroupBarHighlightColorLight : Office2003Colors.MenuMarginColorLight );
					dark = selected ? ( hot ? Office2003Colors.GroupBarSelectedHighlightColorDark : Office2003Colors.GroupBarSelectedColorDark ) : ( hot ? Office2003Colors.GroupBarHighlightColorDark : Office2003Colors.MenuMarginColorDark );
					break;
				case VisualStyle.Office2007:
					light = selected ? ( hot ? m_office2007ColorTable.GroupBarSelectedHighlightColorLight : m_office2007ColorTable.GroupBarSelectedColorLight ) : ( hot ? m_office2007ColorTable.GroupBarHighlightColorLight : m_office2007ColorTable.GroupBarItemColorLight );
					dark = selected ? ( hot ? m_office2007ColorTable.GroupBarSelectedHighlightColorDark : m_office2007ColorTable.GroupBarSelectedColorDark ) : ( hot ? m_office2007ColorTable.GroupBarHighlightColorDark : m_office2007ColorTable.GroupBarItemColorDark );
					break;
				case VisualStyle.Office2010:
					light = selected ? ( hot ? m_office2010ColorTable.GroupBarSelectedHighlightColorLight : m_office2010ColorTable.GroupBarSelectedColorLight ) : ( hot ? m_office2010ColorTable.GroupBarHighlightColorLight : m_office2010ColorTable.GroupBarItemColorLight );
					dark = selected ? ( hot ? m_office2010ColorTable.GroupBarSelectedHighlightColorDark : m_office2010ColorTable.GroupBarSelectedColorDark ) : ( hot ? m_office2010ColorTable.GroupBarHighlightColorDark : m_office2010ColorTable.GroupBarItemColorDark );
					break;
				case VisualStyle.Metro:
				case VisualStyle.Office2016Colorful:
				case VisualStyle.Office2016White:
				case VisualStyle.Office2016DarkGray:
				case VisualStyle.Office2016Black:
					light = dark = hot || selected ? color.OverflowHoverColor : color.HeaderBackColor;
					break;
				default:
					ButtonState state = pushed ? ButtonState.Pushed : ButtonState.Normal;
					if ( bFlatLook )
					{
						state |= ButtonState.Flat;
					}
					ControlPaint.DrawButton( gph, rcbar, state );
					return;
			}
			using ( LinearGradientBrush brush = new LinearGradientBrush( rcbar, light, dark, LinearGradientMode.Vertical ) )
			{
				gph.FillRectangle( brush, rcbar );
			}
			using ( Pen pen = new Pen( vStyle == VisualStyle.Office2007 ? m_office2007ColorTable.GroupBarBorderColor : ControlPaint.Dark( dark ) ) )
			{
				gph.DrawLine( pen, rcbar.Left, rcbar.Bottom - 1, rcbar.Right, rcbar.Bottom - 1 );
			}
		}

		/// <summary>
		/// The header of the stacked bar: the text of the selected item, and the collapse button.
		/// </summary>
		private void DrawHeader( Graphics gph )
		{
			Rectangle header = GetHeaderBounds();
			GroupBarItem item = nSelectedItem < activeItemsList.Count ? (GroupBarItem)activeItemsList[nSelectedItem] : null;
			if ( ThemeHelper.IsVisualStyleBasedTheme( this ) )
			{
				OnFillHeader( gph, header );
				OnDrawCollapseButtonBackGround( gph );
				if ( item != null && !bCollapsed )
				{
					OnDrawHeaderText( gph, item.Text, header );
				}
			}
			else
			{
				using ( Brush brush = new SolidBrush( HeaderBackColor ) )
				{
					gph.FillRectangle( brush, header );
				}
				if ( item != null && !bCollapsed )
				{
					Rectangle text = header;
					text.Width -= CollapseButtonBounds.Width;
					TextRenderer.DrawText( gph, item.Text, Font, text, ForeColor, HeaderTextFormat | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis );
				}
			}
			DrawCollapseArrow( gph, CollapseButtonBounds );
		}

		private void DrawSplitter( Graphics gph )
		{
			Rectangle bounds = GetBoundedRectangle();
			Rectangle splitter = new Rectangle( bounds.Left, rcClient.Bottom, bounds.Width, nSplitterHeight );
			using ( Brush brush = new SolidBrush( ControlPaint.Dark( BackColor, 0.05f ) ) )
			{
				gph.FillRectangle( brush, splitter );
			}
			int x = splitter.Left + splitter.Width / 2 - 6;
			for ( int j = 0; j < 3; j++ )
			{
				gph.FillRectangle( SystemBrushes.ControlDarkDark, x + j * 5, splitter.Top + 2, 2, 2 );
			}
		}

		/// <summary>
		/// The client area of the collapsed stacked bar: an empty strip.
		/// </summary>
		private void DrawCollapsedClientArea( Graphics gph, bool bRightToLeft, Color borderColor )
		{
			Rectangle area = rcClient;
			using ( Brush brush = new SolidBrush( ThemeHelper.IsVisualStyleBasedTheme( this ) ? ThemeStyle.StackedViewStyle.CollapsedItemsPanelBackColor : BackColor ) )
			{
				gph.FillRectangle( brush, area );
			}
			using ( Pen pen = new Pen( borderColor ) )
			{
				int x = bRightToLeft ? area.Left : area.Right - 1;
				gph.DrawLine( pen, x, area.Top, x, area.Bottom );
			}
		}

		/// <summary>
		/// The arrow of the collapse button: pointing in when expanded, out when collapsed.
		/// </summary>
		private void DrawCollapseArrow( Graphics gph, Rectangle rect )
		{
			bool pointLeft = bCollapsed == GetIsMirrored();
			int cx = rect.Left + rect.Width / 2;
			int cy = rect.Top + rect.Height / 2;
			int size = (int)DpiAware.LogicalToDeviceUnits( 4f );
			Point[] arrow = pointLeft
				? new Point[] { new Point( cx + size / 2, cy - size ), new Point( cx - size / 2, cy ), new Point( cx + size / 2, cy + size ) }
				: new Point[] { new Point( cx - size / 2, cy - size ), new Point( cx + size / 2, cy ), new Point( cx - size / 2, cy + size ) };
			using ( Pen pen = new Pen( ThemeHelper.IsVisualStyleBasedTheme( this ) ? ThemeStyle.StackedViewStyle.HeaderForeColor : ForeColor, 2 ) )
			{
				gph.DrawLines( pen, arrow );
			}
		}

		/// <summary>
		/// The chevron of the navigation pane's drop-down button, in the looks the bar draws itself.
		/// </summary>
		private void DrawDropdownButton( Graphics gph, Rectangle rect, bool mirrored )
		{
			DrawChevron( gph, rect, vStyle == VisualStyle.Office2003 ? Office2003Colors.CommandBarDropDownColorDark : ForeColor );
		}

		/// <summary>
		/// The chevron of the navigation pane's drop-down button under a visual-style theme.
		/// </summary>
		private void OnDrawDropDownButton( Graphics gph, Rectangle rect, bool bRightToLeft )
		{
			DrawChevron( gph, rect, ThemeStyle.StackedViewStyle.OptionButtonStyle.ForeColor );
		}

		private static void DrawChevron( Graphics gph, Rectangle rect, Color color )
		{
			int cx = rect.Left + rect.Width / 2;
			int cy = rect.Top + rect.Height / 2;
			using ( Pen pen = new Pen( color ) )
			{
				for ( int i = 0; i < 2; i++ )
				{
					int y = cy - 3 + i * 4;
					gph.DrawLine( pen, cx - 3, y, cx, y + 3 );
					gph.DrawLine( pen, cx, y + 3, cx + 3, y );
				}
			}
		}

		/// <summary>
		/// The image of an item in large-image mode, centred in its button.
		/// </summary>
		private void DrawGroupBarImage( Graphics gph, int nindex, Rectangle rcbar )
		{
			GroupBarItem item = (GroupBarItem)activeItemsList[nindex];
			Image image = item.Image;
			if ( image == null || rcbar.Width <= 0 || rcbar.Height <= 0 )
			{
				DrawGroupBarIcon( gph, nindex, rcbar );
				return;
			}
			int height = Math.Min( image.Height, rcbar.Height - nTxtOffset );
			int width = image.Height > 0 ? image.Width * height / image.Height : 0;
			Rectangle destRect = new Rectangle( rcbar.Left + nTxtOffset, rcbar.Top + ( rcbar.Height - height ) / 2, width, height );
			if ( GetIsMirrored() )
			{
				destRect.X = rcbar.Right - nTxtOffset - width;
			}
			DrawImageStateHelper( gph, image, destRect, RectangleF.Empty, item.Enabled && Enabled );
		}

		/// <summary>
		/// Moves the icon area of a pressed item by the pressed offset, of the others by the normal one.
		/// </summary>
		private void OffsetIconBar( bool bSelected, ref Rectangle rcbar )
		{
			int offset = bSelected ? c_nPressedOffset : c_nOffset;
			int borders = bSelected ? c_nPressedGroupBarItemBorders : c_nGroupBarItemBorders;
			rcbar.X += offset;
			rcbar.Y += offset;
			rcbar.Width -= borders;
			rcbar.Height -= borders;
		}

		/// <summary>
		/// Where the text of the item goes in its button; an image takes the place of an icon.
		/// </summary>
		private Rectangle CalcTextRect( Graphics gph, GroupBarItem item, Rectangle rcbar )
		{
			Rectangle textRect = CalcTextRectForIcon( gph, item, rcbar );
			if ( item.Icon == null && item.Image != null && nAlignment != TextAlignment.Right )
			{
				int shift = nAlignment == TextAlignment.Left ? c_nIconSize + nTxtOffset : ( c_nIconSize + nTxtOffset ) / 2;
				textRect.X += GetIsMirrored() ? -shift : shift;
			}
			textRect.Y = rcbar.Y;
			textRect.Height = rcbar.Height;
			return textRect;
		}

		/// <summary>
		/// Where the icon goes, from the text area: before the text, or centred on a collapsed bar.
		/// </summary>
		private void LocateImageDestination( GroupBarItem item, Rectangle rc, bool bIsMirrored, int imageWidth, ref Rectangle destRect )
		{
			if ( bCollapsed || !item.IsTextVisible )
			{
				destRect.X = rc.X + ( rc.Width - imageWidth ) / 2;
				return;
			}
			LocateImageDestinationExpnaded( item, rc, bIsMirrored, imageWidth, ref destRect );
		}

		/// <summary>
		/// The size of the scaled icon, centred vertically in the button, and the part of the icon drawn.
		/// </summary>
		private void AppendImageSourceRectLogic( Rectangle imageRect, int nIconWidth, GroupBarItem item, float ratio, bool isMirrored, Rectangle rcbar, int nIconHeight, int iconWidth, int iconHeight, bool yChanged, Graphics gph, ref RectangleF srcRect, ref Rectangle destRect )
		{
			destRect.Width = nIconWidth;
			destRect.Height = nIconHeight;
			destRect.Y = rcbar.Y + ( rcbar.Height - nIconHeight ) / 2;
			if ( destRect.Right > imageRect.Right )
			{
				// Only the part of the icon that fits is drawn.
				int visible = Math.Max( 0, imageRect.Right - destRect.X );
				destRect.Width = visible;
				srcRect = new RectangleF( 0, 0, ratio > 0 ? visible / ratio : 0, iconHeight );
			}
			else
			{
				srcRect = new RectangleF( 0, 0, iconWidth, iconHeight );
			}
		}

		#endregion

		#region Scrolling

		private bool IsUpScrollButtonEnabled()
		{
			ScrollableControl client = SelectedClient as ScrollableControl;
			return client != null && client.AutoScroll && client.VerticalScroll.Value > client.VerticalScroll.Minimum;
		}

		private bool IsDownScrollButtonEnabled()
		{
			ScrollableControl client = SelectedClient as ScrollableControl;
			return client != null && client.AutoScroll && client.VerticalScroll.Value < client.VerticalScroll.Maximum - client.VerticalScroll.LargeChange + 1;
		}

		private Control SelectedClient
		{
			get
			{
				return nSelectedItem < activeItemsList.Count ? ( (GroupBarItem)activeItemsList[nSelectedItem] ).Client : null;
			}
		}

		private void OnScrollingTimerTick( object sender, EventArgs e )
		{
			ScrollableControl client = SelectedClient as ScrollableControl;
			if ( client == null || eInScroll == ButtonsState.None )
			{
				tmrScrolling.Stop();
				return;
			}
			int step = client.VerticalScroll.SmallChange * ( eInScroll == ButtonsState.ScrollUpPushed ? -1 : 1 );
			int value = Math.Max( client.VerticalScroll.Minimum, Math.Min( client.VerticalScroll.Maximum, client.VerticalScroll.Value + step ) );
			client.AutoScrollPosition = new Point( -client.AutoScrollPosition.X, value );
			Invalidate();
		}

		#endregion

		#region Mouse

		private int GetItemAt( Point pt )
		{
			for ( int i = 0; i < activeItemsList.Count; i++ )
			{
				if ( GetGroupBarItemBounds( i ).Contains( pt ) )
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The index, among all items, of the item under the point, or -1.
		/// </summary>
		public int GetGroupAtLocation( Point pt )
		{
			int index = GetItemAt( pt );
			return index < 0 ? -1 : groupBarItems.IndexOf( (GroupBarItem)activeItemsList[index] );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			int index = GetItemAt( e.Location );
			ButtonsState state = eButtonsState == ButtonsState.GroupBarItemPushed ? eButtonsState : ButtonsState.None;
			if ( bStackedMode && bShowNavigationPane && GetDropDownButtonRectangle().Contains( e.Location ) )
			{
				state = e.Button == MouseButtons.Left ? ButtonsState.DropDownButtonPushed : ButtonsState.DropDownButtonHot;
			}
			m_collapseButtonState = bStackedMode && CollapseButtonBounds.Contains( e.Location ) ? ButtonsState.DropDownButtonHot : ButtonsState.None;
			bool highlight = bBarHighlight && index >= 0;
			if ( highlight != bHighlight || index != nHighlightItem || state != eButtonsState )
			{
				bHighlight = highlight;
				nHighlightItem = index;
				eButtonsState = state;
				if ( bCollapsed && index >= 0 )
				{
					compToolTip.SetToolTip( this, ( (GroupBarItem)activeItemsList[index] ).Text );
				}
				Invalidate();
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			bHighlight = false;
			nHighlightItem = -1;
			eButtonsState = ButtonsState.None;
			m_collapseButtonState = ButtonsState.None;
			Invalidate();
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			if ( e.Button != MouseButtons.Left )
			{
				return;
			}
			if ( bIntegratedScrolling && ( rcScrollUp.Contains( e.Location ) || rcScrollDown.Contains( e.Location ) ) )
			{
				eInScroll = eButtonsState = rcScrollUp.Contains( e.Location ) ? ButtonsState.ScrollUpPushed : ButtonsState.ScrollDownPushed;
				tmrScrolling.Start();
			}
			else if ( GetItemAt( e.Location ) >= 0 )
			{
				eButtonsState = ButtonsState.GroupBarItemPushed;
			}
			else if ( bStackedMode && bShowNavigationPane && GetDropDownButtonRectangle().Contains( e.Location ) )
			{
				eButtonsState = ButtonsState.DropDownButtonPushed;
			}
			else if ( bStackedMode && CollapseButtonBounds.Contains( e.Location ) )
			{
				m_collapseButtonState = ButtonsState.DropDownButtonPushed;
			}
			Invalidate();
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			ButtonsState pressed = eButtonsState;
			eButtonsState = ButtonsState.None;
			eInScroll = ButtonsState.None;
			tmrScrolling.Stop();
			if ( e.Button == MouseButtons.Left )
			{
				int index = GetItemAt( e.Location );
				if ( pressed == ButtonsState.GroupBarItemPushed && index >= 0 )
				{
					SelectedItem = index;
				}
				else if ( pressed == ButtonsState.DropDownButtonPushed && GetDropDownButtonRectangle().Contains( e.Location ) )
				{
					ShowDropDownMenu();
				}
				else if ( m_collapseButtonState == ButtonsState.DropDownButtonPushed && CollapseButtonBounds.Contains( e.Location ) )
				{
					Collapsed = !Collapsed;
				}
			}
			m_collapseButtonState = ButtonsState.None;
			Invalidate();
		}

		/// <summary>
		/// Shows the menu of the navigation pane's drop-down button: the menu of a handler of
		/// NavigationPaneDropDownClick when it gives one, else the items of the navigation pane,
		/// one of which the user selects.
		/// </summary>
		internal void ShowDropDownMenu()
		{
			Rectangle button = GetDropDownButtonRectangle();
			NavigationPaneDropDownClickEventArgs e = new NavigationPaneDropDownClickEventArgs( null );
			if ( NavigationPaneDropDownClick != null )
			{
				NavigationPaneDropDownClick( this, e );
			}
			if ( e.ContextMenuProvider != null )
			{
				e.ContextMenuProvider.ShowContextMenu( this, new Point( button.Left, button.Bottom ) );
				return;
			}
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach ( GroupBarItem item in alNavPaneItems )
			{
				GroupBarItem target = item;
				ToolStripMenuItem entry = new ToolStripMenuItem( item.Text, item.Icon != null ? item.Icon.ToBitmap() : item.Image );
				entry.Checked = activeItemsList.IndexOf( item ) == nSelectedItem;
				entry.Click += ( sender, args ) => SelectedItem = activeItemsList.IndexOf( target );
				menu.Items.Add( entry );
			}
			menu.Closed += ( sender, args ) => BeginInvoke( new MethodInvoker( menu.Dispose ) );
			menu.Show( this, new Point( button.Left, button.Bottom ) );
		}

		#endregion

		#region Theme, tooltip, accessibility

		/// <summary>
		/// Gives the tooltip the font and colours of the theme's tooltip style.
		/// </summary>
		private void ApplyToolTipStyle()
		{
			compToolTip.BackColor = ThemeStyle.ToolTipStyle.BackColor;
			compToolTip.ForeColor = ThemeStyle.ToolTipStyle.ForeColor;
		}

		/// <summary>
		/// Repaints the bar after its style changed.
		/// </summary>
		private void OnStyleChanged()
		{
			RecalculateGroupBarLayout();
			SetActiveClientBounds();
			Invalidate();
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new GroupBarControlAccessibleObject( this );
		}

		/// <summary>
		/// The accessible object of the visible item at the index.
		/// </summary>
		internal GroupBarItemAccessibleObject CreateGroupBarItemAccessibilityInstance( int index )
		{
			return new GroupBarItemAccessibleObject( (GroupBarItem)activeItemsList[index] );
		}

		#endregion

		#region ISupportInitialize

		public void BeginInit()
		{
			initializing++;
		}

		public void EndInit()
		{
			if ( initializing > 0 && --initializing == 0 )
			{
				UpdateActiveItems();
			}
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				tmrScrolling.Dispose();
				compToolTip.Dispose();
				tdButton.Dispose();
				tdScrollBar.Dispose();
				m_sfmtTextFormat.Dispose();
				m_sfmtHeaderTextFormat.Dispose();
			}
			base.Dispose( disposing );
		}
	}

	/// <summary>
	/// The items of a <see cref="GroupBar"/>; adding or removing one updates the bar.
	/// </summary>
	public class GroupBarItemCollection : CollectionBase
	{
		private readonly GroupBar owner;

		public GroupBarItemCollection( GroupBar owner )
		{
			this.owner = owner;
		}

		public GroupBarItem this[int index]
		{
			get
			{
				return (GroupBarItem)List[index];
			}
		}

		public int Add( GroupBarItem item )
		{
			return List.Add( item );
		}

		public void AddRange( GroupBarItem[] items )
		{
			foreach ( GroupBarItem item in items )
			{
				Add( item );
			}
		}

		public void Insert( int index, GroupBarItem item )
		{
			List.Insert( index, item );
		}

		public void Remove( GroupBarItem item )
		{
			List.Remove( item );
		}

		public bool Contains( GroupBarItem item )
		{
			return List.Contains( item );
		}

		public int IndexOf( GroupBarItem item )
		{
			return List.IndexOf( item );
		}

		protected override void OnInsertComplete( int index, object value )
		{
			base.OnInsertComplete( index, value );
			owner.OnItemAdded( (GroupBarItem)value );
		}

		protected override void OnRemoveComplete( int index, object value )
		{
			base.OnRemoveComplete( index, value );
			owner.OnItemRemoved( (GroupBarItem)value );
		}

		private GroupBarItem[] clearing;

		protected override void OnClear()
		{
			clearing = new GroupBarItem[Count];
			InnerList.CopyTo( clearing );
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			foreach ( GroupBarItem item in clearing )
			{
				owner.OnItemRemoved( item );
			}
			clearing = null;
		}
	}

	/// <summary>
	/// The colours of the Office 2016 looks of the group bar.
	/// </summary>
	internal sealed class Office2016GroupBarColors
	{
		public Color HeaderBackColor;
		public Color OverflowHoverColor;

		public static Office2016GroupBarColors GetColorTable( VisualStyle style )
		{
			Office2016GroupBarColors table = new Office2016GroupBarColors();
			switch ( style )
			{
				case VisualStyle.Office2016Black:
					table.HeaderBackColor = Color.FromArgb( 68, 68, 68 );
					table.OverflowHoverColor = Color.FromArgb( 106, 106, 106 );
					break;
				case VisualStyle.Office2016DarkGray:
					table.HeaderBackColor = Color.FromArgb( 212, 212, 212 );
					table.OverflowHoverColor = Color.FromArgb( 171, 171, 171 );
					break;
				case VisualStyle.Office2016White:
					table.HeaderBackColor = Color.White;
					table.OverflowHoverColor = Color.FromArgb( 230, 230, 230 );
					break;
				default:
					table.HeaderBackColor = Color.FromArgb( 243, 243, 243 );
					table.OverflowHoverColor = Color.FromArgb( 197, 197, 197 );
					break;
			}
			return table;
		}
	}
}
