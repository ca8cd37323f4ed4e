using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The looks of a <see cref="TabBarSplitterControl"/>'s tabs.
	/// </summary>
	public enum TabBarSplitterStyle
	{
		/// <summary>Plain overlapping tabs in the system colours.</summary>
		Default,
		/// <summary>Office 2016 colourful.</summary>
		Office2016Colorful,
		/// <summary>Office 2016 white.</summary>
		Office2016White,
		/// <summary>Office 2016 black.</summary>
		Office2016Black,
		/// <summary>Office 2016 dark gray.</summary>
		Office2016DarkGray
	}

	/// <summary>
	/// Handles a change of the pages shown in a <see cref="TabBarSplitterControl"/>'s bar.
	/// </summary>
	public delegate void TabBarVisibleChangedEventHandler( object sender, TabBarVisibleChangedEventArgs e );

	/// <summary>
	/// Handles a click on a page's tab.
	/// </summary>
	public delegate void TabPageSelectedEventHandler( object sender, TabPageSelectedEventArgs e );

	/// <summary>
	/// A page of a <see cref="TabBarSplitterControl"/>: shown above the bar while its tab is the
	/// selected one.
	/// </summary>
	[Designer( typeof( TabBarPageDesigner ) ), ToolboxItem( false )]
	public class TabBarPage : Panel
	{
		private bool tabVisible = true;
		private bool tabEnabled = true;
		private int tabMaxWidth = 150;
		private string toolTipText = string.Empty;

		/// <summary>
		/// Gets or sets the label of the page's tab.
		/// </summary>
		[Browsable( true ), EditorBrowsable( EditorBrowsableState.Always )]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// Gets or sets whether the page's tab is shown in the bar.
		/// </summary>
		[DefaultValue( true )]
		public bool TabVisible
		{
			get { return tabVisible; }
			set
			{
				if ( tabVisible != value )
				{
					tabVisible = value;
					TabBarSplitterControl owner = Parent as TabBarSplitterControl;
					if ( owner != null )
					{
						owner.OnPageTabChanged( this );
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the page's tab can be selected.
		/// </summary>
		[DefaultValue( true )]
		public bool TabEnabled
		{
			get { return tabEnabled; }
			set
			{
				tabEnabled = value;
				TabBarSplitterControl owner = Parent as TabBarSplitterControl;
				if ( owner != null )
				{
					owner.OnPageTabChanged( this );
				}
			}
		}

		/// <summary>
		/// Gets or sets the widest the tab's label is shown, in pixels.
		/// </summary>
		[DefaultValue( 150 )]
		public int TabMaxWidth
		{
			get { return tabMaxWidth; }
			set { tabMaxWidth = value; }
		}

		/// <summary>
		/// Gets or sets the tooltip of the page's tab.
		/// </summary>
		[DefaultValue( "" )]
		public string ToolTipText
		{
			get { return toolTipText; }
			set
			{
				toolTipText = value ?? string.Empty;
				TabBarSplitterControl owner = Parent as TabBarSplitterControl;
				if ( owner != null )
				{
					owner.OnPageTabChanged( this );
				}
			}
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			TabBarSplitterControl owner = Parent as TabBarSplitterControl;
			if ( owner != null )
			{
				owner.OnPageTabChanged( this );
			}
		}

		protected override void OnScroll( ScrollEventArgs se )
		{
			base.OnScroll( se );
			TabBarSplitterControl owner = Parent as TabBarSplitterControl;
			if ( owner != null )
			{
				owner.UpdateScrollBar();
			}
		}
	}

	/// <summary>
	/// The bar's own part of a <see cref="TabBarSplitterControl"/>: the tab bar.
	/// </summary>
	internal class TabBarSplitterBar
	{
		private readonly TabBar tabBarChild = new TabBar();

		public TabBar TabBarChild
		{
			get { return tabBarChild; }
		}
	}

	/// <summary>
	/// Pages with a bar of sheet tabs below them (as in a workbook): four buttons scroll the tabs,
	/// a click on a tab shows its page, the active tab's label can be edited in place, and the
	/// splitter shares the bar between the tabs and the scroll bar of the page.
	/// </summary>
	[Designer( typeof( TabBarSplitterControlDesigner ) )]
	public class TabBarSplitterControl : SplitterControl
	{
		private const int c_arrowCount = 4;
		private readonly TabBarSplitterBar bar = new TabBarSplitterBar();
		private readonly TabBarPageCollection pages;
		private TabBarSplitterStyle style = TabBarSplitterStyle.Default;
		private Office2007Theme office2007ColorScheme = Office2007Theme.Blue;
		private bool enableOffice2013Style;
		private TabBarSplitterVisualStyle themeStyle;
		private Office2016TabsRenderer office2016TabsRenderer;
		private bool office2016TableChosen;
		private TabBarPage activePage;
		private TextBox labelEditor;
		private TabBarPage editedPage;

		public TabBarSplitterControl()
		{
			pages = new TabBarPageCollection( this );
			TabBar tabBar = bar.TabBarChild;
			tabBar.SelectedIndexChanged += delegate { UpdateActivePage(); };
			tabBar.TabClick += OnTabClick;
			Controls.Add( tabBar );
			ApplyColors();
		}

		/// <summary>
		/// Raised when another page becomes the active one.
		/// </summary>
		public event EventHandler ActivePageChanged;

		/// <summary>
		/// Raised when a page is added to or removed from the bar.
		/// </summary>
		public event TabBarVisibleChangedEventHandler TabBarVisibleChanged;

		/// <summary>
		/// Raised when a mouse button goes down on a page's tab, with the point in this control.
		/// </summary>
		public event TabPageSelectedEventHandler TabPageSelected;

		/// <summary>
		/// Raised before the active tab's label is edited; a handler may cancel the edit.
		/// </summary>
		public event EventHandler<LabelEditBeginEventArgs> BeginLabelEdit;

		/// <summary>
		/// Raised after an edited label was given to the page, with its new text.
		/// </summary>
		public event EventHandler<LabelEditEventArgs> EndLabelEdit;

		/// <summary>
		/// Gets the pages, in the order of their tabs.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TabBarPageCollection TabBarPages
		{
			get { return pages; }
		}

		internal TabBarSplitterBar Bar
		{
			get { return bar; }
		}

		/// <summary>
		/// Gets or sets the page shown above the bar.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TabBarPage ActivePage
		{
			get { return activePage; }
			set
			{
				int index = value != null ? pages.IndexOf( value ) : -1;
				if ( value == null || index >= 0 )
				{
					ActivePageIndex = index;
				}
			}
		}

		/// <summary>
		/// Gets or sets the index of the page shown. An index past the end takes the last page; a
		/// hidden page passes the choice on to the nearest shown one.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int ActivePageIndex
		{
			get { return activePage != null ? pages.IndexOf( activePage ) : -1; }
			set
			{
				EndEdit( false );
				bar.TabBarChild.SelectedIndex = NearestShownPage( value );
				UpdateActivePage();
			}
		}

		/// <summary>
		/// Gets or sets whether the active tab's label is being edited; setting it opens an edit box
		/// on the tab, and Enter (or leaving the box) gives the text to the page, Escape drops it.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool EditOnTab
		{
			get { return labelEditor != null; }
			set
			{
				if ( value && labelEditor == null )
				{
					BeginEdit();
				}
				else if ( !value )
				{
					EndEdit( false );
				}
			}
		}

		/// <summary>
		/// Gets or sets the look of the tabs.
		/// </summary>
		[DefaultValue( TabBarSplitterStyle.Default )]
		public TabBarSplitterStyle Style
		{
			get { return style; }
			set
			{
				if ( style != value )
				{
					style = value;
					OnThemeChanged();
					Refresh();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the tabs' labels are placed as in Office 2013.
		/// </summary>
		[DefaultValue( false )]
		public bool EnableOffice2013Style
		{
			get { return enableOffice2013Style; }
			set
			{
				enableOffice2013Style = value;
				Invalidate( true );
			}
		}

		/// <summary>
		/// Gets or sets the Office 2007 colour scheme new tabs take.
		/// </summary>
		[DefaultValue( Office2007Theme.Blue )]
		public Office2007Theme Office2007ColorScheme
		{
			get { return office2007ColorScheme; }
			set { office2007ColorScheme = value; }
		}

		/// <summary>
		/// Gets the style the control takes its colours from while a visual style theme is applied.
		/// </summary>
		[Browsable( false )]
		public TabBarSplitterVisualStyle ThemeStyle
		{
			get
			{
				if ( themeStyle == null )
				{
					themeStyle = new TabBarSplitterVisualStyle( new TabBarSplitterStyleInfoIdentity( this ) );
				}
				return themeStyle;
			}
		}

		/// <summary>
		/// Gets the Office 2016 colour table of the style (or of the theme), or null when the tabs are
		/// not drawn in an Office 2016 look.
		/// </summary>
		internal Office2016TabsRenderer Office2016TabsRenderer
		{
			get
			{
				if ( !office2016TableChosen )
				{
					office2016TabsRenderer = Office2016TabsRenderer.GetColortable( style ) ?? Office2016TabsRenderer.GetColortable( ThemeName ?? string.Empty );
					office2016TableChosen = true;
				}
				return office2016TabsRenderer;
			}
		}

		/// <summary>
		/// Creates the renderer a tab is drawn with in the control's theme or style.
		/// </summary>
		internal TabsRendererBase CreateTabRenderer( InternalTab tab )
		{
			if ( ThemeHelper.IsVisualStyleBasedTheme( this ) )
			{
				return new TabBarSplitterRenderer( tab );
			}
			Office2016TabsRenderer table = Office2016TabsRenderer;
			if ( table is Office2016BlackTabsRenderer )
			{
				return new Office2016BlackTabsRenderer( tab );
			}
			if ( table is Office2016WhiteTabsRenderer )
			{
				return new Office2016WhiteTabsRenderer( tab );
			}
			if ( table is Office2016DarkGrayTabsRenderer )
			{
				return new Office2016DarkGrayTabsRenderer( tab );
			}
			return table != null ? new Office2016TabsRenderer( tab ) : new TabsRendererBase( tab );
		}

		protected override void OnThemeChanged()
		{
			office2016TableChosen = false;
			foreach ( InternalTab tab in bar.TabBarChild.Tabs )
			{
				tab.ResetRenderer();
			}
			ApplyColors();
		}

		private void ApplyColors()
		{
			TabBar tabBar = bar.TabBarChild;
			if ( ThemeHelper.IsVisualStyleBasedTheme( this ) )
			{
				tabBar.BackColor = ThemeStyle.BackgroundColor;
			}
			else if ( Office2016TabsRenderer != null )
			{
				tabBar.BackColor = Office2016TabsRenderer.BackgroundColor;
			}
			else
			{
				tabBar.BackColor = SystemColors.Control;
			}
			BackColor = tabBar.BackColor;
		}

		protected override Color SplitterColor
		{
			get { return ThemeHelper.IsVisualStyleBasedTheme( this ) ? ThemeStyle.SplitterStyle.BackColor : BackColor; }
		}

		protected override ScrollableControl ScrollTarget
		{
			get { return activePage; }
		}

		/// <summary>
		/// Raises <see cref="TabBarVisibleChanged"/>.
		/// </summary>
		protected internal virtual void OnTabBarVisibleChanged( TabBarVisibleChangedEventArgs e )
		{
			if ( TabBarVisibleChanged != null )
			{
				TabBarVisibleChanged( this, e );
			}
		}

		/// <summary>
		/// Takes a page's new label, tooltip or visibility into its tab; a hidden active page hands
		/// the activation on to the nearest shown one.
		/// </summary>
		internal void OnPageTabChanged( TabBarPage page )
		{
			int index = bar.TabBarChild.FindTab( page );
			if ( index < 0 )
			{
				return;
			}
			InternalTab tab = bar.TabBarChild.Tabs[index];
			tab.Label = page.Text;
			tab.ToolTip = page.ToolTipText;
			if ( page == activePage && !page.TabVisible )
			{
				ActivePageIndex = index;
			}
			bar.TabBarChild.Invalidate();
			Invalidate();
		}

		private int NearestShownPage( int index )
		{
			int count = pages.Count;
			if ( count == 0 || index < 0 )
			{
				return -1;
			}
			index = Math.Min( index, count - 1 );
			for ( int i = index; i < count; i++ )
			{
				if ( pages[i].TabVisible )
				{
					return i;
				}
			}
			for ( int i = index - 1; i >= 0; i-- )
			{
				if ( pages[i].TabVisible )
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Shows the page of the selected tab, hides the others and tells of the change.
		/// </summary>
		private void UpdateActivePage()
		{
			InternalTab tab = bar.TabBarChild.SelectedTab;
			TabBarPage page = tab != null ? tab.Cookie as TabBarPage : null;
			if ( page == activePage )
			{
				return;
			}
			EndEdit( true );
			activePage = page;
			foreach ( Control control in Controls )
			{
				if ( control is TabBarPage )
				{
					control.Visible = control == page;
				}
			}
			PerformLayout();
			Invalidate();
			if ( ActivePageChanged != null )
			{
				ActivePageChanged( this, EventArgs.Empty );
			}
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			TabBarPage page = e.Control as TabBarPage;
			if ( page != null )
			{
				page.Visible = false;
				if ( ActivePageIndex < 0 && page.TabVisible )
				{
					ActivePage = page;
				}
				PerformLayout();
			}
		}

		protected override void OnControlRemoved( ControlEventArgs e )
		{
			base.OnControlRemoved( e );
			if ( e.Control == activePage )
			{
				ActivePageIndex = bar.TabBarChild.SelectedIndex;
			}
		}

		private Rectangle GetArrowBounds( int arrow )
		{
			Rectangle bar = BarBounds;
			int width = (int) DpiAware.LogicalToDeviceUnits( 16 );
			return new Rectangle( bar.X + arrow * width, bar.Y, width, bar.Height );
		}

		protected override void LayoutBar( Rectangle bounds )
		{
			int arrows = GetArrowBounds( c_arrowCount - 1 ).Right;
			bar.TabBarChild.Bounds = new Rectangle( arrows, bounds.Y, Math.Max( 0, bounds.Right - arrows ), bounds.Height );
		}

		protected override void LayoutContent( Rectangle bounds )
		{
			foreach ( Control control in Controls )
			{
				if ( control is TabBarPage )
				{
					control.Bounds = bounds;
				}
			}
		}

		private int FirstShownTab
		{
			get
			{
				for ( int i = 0; i < pages.Count; i++ )
				{
					if ( pages[i].TabVisible )
					{
						return i;
					}
				}
				return pages.Count;
			}
		}

		private bool IsArrowEnabled( int arrow )
		{
			TabBar tabBar = bar.TabBarChild;
			return arrow < 2 ? tabBar.FirstVisibleIndex > FirstShownTab : tabBar.CanScrollNext;
		}

		/// <summary>
		/// Scrolls the tabs: to the first, one back, one on, or as far as the last tab is shown.
		/// </summary>
		private void ScrollTabs( int arrow )
		{
			TabBar tabBar = bar.TabBarChild;
			switch ( arrow )
			{
				case 0:
					tabBar.FirstVisibleIndex = 0;
					break;
				case 1:
					int previous = tabBar.FirstVisibleIndex - 1;
					while ( previous > 0 && !pages[previous].TabVisible )
					{
						previous--;
					}
					tabBar.FirstVisibleIndex = previous;
					break;
				case 2:
					int next = tabBar.FirstVisibleIndex + 1;
					while ( next < pages.Count - 1 && !pages[next].TabVisible )
					{
						next++;
					}
					tabBar.FirstVisibleIndex = next;
					break;
				default:
					while ( tabBar.CanScrollNext )
					{
						tabBar.FirstVisibleIndex++;
					}
					break;
			}
			Invalidate();
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			for ( int arrow = 0; arrow < c_arrowCount; arrow++ )
			{
				if ( GetArrowBounds( arrow ).Contains( e.Location ) && IsArrowEnabled( arrow ) )
				{
					ScrollTabs( arrow );
				}
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Color enabledColor = SystemColors.ControlText;
			Color disabledColor = SystemColors.GrayText;
			if ( ThemeHelper.IsVisualStyleBasedTheme( this ) )
			{
				enabledColor = ThemeStyle.ArrowButtonStyle.ArrowForeColor;
				disabledColor = ThemeStyle.ArrowButtonStyle.DisabledArrowForeColor;
			}
			else if ( Office2016TabsRenderer != null )
			{
				enabledColor = Office2016TabsRenderer.ArrowNormalColor;
				disabledColor = ControlPaint.Light( enabledColor );
			}
			// Each side's state once: the forward one lays the tabs out.
			bool backEnabled = IsArrowEnabled( 0 );
			bool nextEnabled = IsArrowEnabled( c_arrowCount - 1 );
			for ( int arrow = 0; arrow < c_arrowCount; arrow++ )
			{
				Rectangle r = GetArrowBounds( arrow );
				int size = Math.Max( 3, r.Height / 4 );
				int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
				int dir = arrow < 2 ? -1 : 1;
				Point[] triangle = dir < 0
					? new Point[] { new Point( cx + size / 2, cy - size ), new Point( cx + size / 2, cy + size ), new Point( cx - size / 2, cy ) }
					: new Point[] { new Point( cx - size / 2, cy - size ), new Point( cx - size / 2, cy + size ), new Point( cx + size / 2, cy ) };
				using ( Brush brush = new SolidBrush( ( dir < 0 ? backEnabled : nextEnabled ) ? enabledColor : disabledColor ) )
				{
					e.Graphics.FillPolygon( brush, triangle );
					if ( arrow == 0 || arrow == c_arrowCount - 1 )
					{
						int x = dir < 0 ? triangle[2].X - 2 : triangle[2].X + 1;
						e.Graphics.FillRectangle( brush, x, cy - size, 1, size * 2 + 1 );
					}
				}
			}
		}

		private void OnTabClick( object sender, TabBarSelectionArgs e )
		{
			if ( TabPageSelected != null )
			{
				Point location = PointToClient( bar.TabBarChild.PointToScreen( e.Bounds.Location ) );
				TabPageSelected( this, new TabPageSelectedEventArgs( e.InternalTab.Cookie as TabBarPage, location ) );
			}
		}

		private void BeginEdit()
		{
			TabBarPage page = activePage;
			InternalTab tab = bar.TabBarChild.SelectedTab;
			if ( page == null || tab == null )
			{
				return;
			}
			LabelEditBeginEventArgs begin = new LabelEditBeginEventArgs( page.Text );
			if ( BeginLabelEdit != null )
			{
				BeginLabelEdit( this, begin );
			}
			if ( begin.Cancel )
			{
				return;
			}
			bar.TabBarChild.EnsureVisible( bar.TabBarChild.SelectedIndex );
			bar.TabBarChild.LayoutTabs();
			Rectangle bounds = tab.Bounds;
			bounds.Offset( bar.TabBarChild.Location );
			editedPage = page;
			labelEditor = new TextBox();
			labelEditor.BorderStyle = BorderStyle.FixedSingle;
			labelEditor.Text = page.Text;
			labelEditor.Bounds = new Rectangle( bounds.X, bounds.Y, Math.Max( bounds.Width, 40 ), bounds.Height );
			labelEditor.KeyDown += OnLabelEditorKeyDown;
			labelEditor.Leave += delegate { EndEdit( true ); };
			Controls.Add( labelEditor );
			labelEditor.BringToFront();
			labelEditor.SelectAll();
			labelEditor.Focus();
		}

		private void OnLabelEditorKeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape )
			{
				EndEdit( e.KeyCode == Keys.Enter );
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Closes the edit box, giving the focus it held to the page's first control; when the edit
		/// is taken and the text is new and not empty, the page gets it as its label and
		/// <see cref="EndLabelEdit"/> is raised.
		/// </summary>
		private void EndEdit( bool accept )
		{
			TextBox editor = labelEditor;
			TabBarPage page = editedPage;
			if ( editor == null )
			{
				return;
			}
			labelEditor = null;
			editedPage = null;
			string text = editor.Text.Trim();
			Control first = editor.Focused && page != null ? page.GetNextControl( null, true ) : null;
			Controls.Remove( editor );
			editor.Dispose();
			if ( first != null )
			{
				first.Focus();
			}
			if ( accept && page != null && text.Length > 0 && text != page.Text )
			{
				page.Text = text;
				if ( EndLabelEdit != null )
				{
					EndLabelEdit( this, new LabelEditEventArgs( text ) );
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				foreach ( InternalTab tab in bar.TabBarChild.Tabs )
				{
					tab.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}

	/// <summary>
	/// Designer of the <see cref="TabBarSplitterControl"/>: only pages can be dropped on it.
	/// </summary>
	public class TabBarSplitterControlDesigner : ParentControlDesigner
	{
		public override bool CanParent( Control control )
		{
			return control is TabBarPage;
		}
	}
}
