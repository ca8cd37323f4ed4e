using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Syncfusion.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Windows.Shared;
using System.Globalization;
using System.Reflection;
using System.Drawing.Design;
using Syncfusion.Windows.Forms.Enums;
using Syncfusion.WinForms.Theme;
using Microsoft.Win32;

namespace Syncfusion.Windows.Forms
{
    #region Office2007Form
	public class Office2007Form : Form
	{
		#region SystemCommands
		private const int BORDER_WIDTH		= 6;
		private const int FRAME_PADDING		= 2;
		private const int CURVE_WIDTH		= 12;
		private const int SEPARATOR_WIDTH	= 2;
		private const int SRCCOPY			= 0x00CC0020;

		private const int SB_CLOSE			= 0;
		private const int SB_MAXIMIZE		= 1;
		private const int SB_MINIMIZE		= 2;
		private const int SB_RESTORE		= 3;
		private const int SB__MAX			= 4;

		private const int SB_MDICLOSE		= 16;
		private const int SB_MDIMINIMIZE	= 18;
		private const int SB_MDIRESTORE		= 19;

		private const int SB_HELPBUTTON		= 20;
		private const int SB_MDIHELPBUTTON	= 21;

		// SetWindowPos flags
		private const int	SWP_NORELOCATE	= 3;
		private const int	SWP_FRAME		= 55;

		private const int	WMSZ_LEFT		= 1;
		private const int	WMSZ_RIGHT		= 2;
		private const int	WMSZ_TOP		= 3;
		private const int	WMSZ_TOPLEFT	= 4;
		private const int	WMSZ_TOPRIGHT	= 5;
		private const int	WMSZ_BOTTOM		= 6;
		private const int	WMSZ_BOTTOMLEFT	= 7;
		private const int	WMSZ_BOTTOMRIGHT= 8;

		// DrawText constants
		private const int	DT_CENTER		= 1;
		private const int	DT_RIGHT		= 2;
		private const int	DT_VCENTER		= 4;
		private const int	DT_SINGLELINE	= 32;
		private const int	DT_END_ELLIPSIS	= 32768;
		private const int	DT_NOPREFIX     = 2048;

		// GetClassLong/SetClassLong
		private const int	CS_NOCLOSE		= 0x0200;
		private const int	GCL_STYLE		= -26;

		// Others
		private const int	FW_NORMAL		= 400;
		private const int	TEXT_MARGIN		= 4;
		#endregion
        /// <summary>
        /// Represents CaptionBarHeightMode. 
        /// </summary>
        private Syncfusion.Windows.Forms.Enums.CaptionBarHeightMode captionBarHeightMode;
        /// <summary>
        /// Represents the fields - dropshadow, managedColorTable.
        /// </summary>
		bool dropShadow;
        Office2007Colors managedColorTable = null ;
		private const int	WM_DWMCOMPOSITIONCHANGED = 0x031E;

        int titlePadding = 0;
        /// <summary>
        /// Represents the field - AllowRoundedCorners.
        /// </summary>
		private bool allowRoundedCorners;

		/// <summary>
		/// Set by MRUWindow to indicate if buttons must be hidden.
		/// </summary>
        private bool m_HideCaptionButtons = false;

        private bool m_isCustomizationApplied = false;

        private bool touchMode = false;

		private bool m_bActive;
		private bool m_bMouseIsTracked;
		private FrameLayoutInfo m_frameLayout;
		private bool m_bSuppressSizing;
		private Pen m_pBorder;
		private Pen m_pSeparatorDark;
		private Pen m_pSeparatorLight;
		private static ImageList m_systemButtons;
		private static Bitmap m_bmpHelpButton;
		private static int[] m_systemCommands;
		private static int m_iSystemHelpCommand;
		private static Blend m_blTitle;
		private static Blend m_blFrameButton;
		private static Blend m_blFrameButtonBorder;
		private bool m_bUseOffice2007ThemeBackground;
		private bool m_bDisableOffice2007Style;
		private bool applyAeroTheme;
		private bool m_bCompositionEnabled;
		private Font m_captionFont;
		private HorizontalAlignment m_captionAlign;
		private Office2007Theme m_theme = Office2007Theme.Managed;
		private int m_selectedButton = SB__MAX;
		private int m_pressedButton = SB__MAX;
		private int m_highlightedButton = SB__MAX;
		private int captionBarHeight = 31;
		private Color captionForeColor = Color.Empty;

		[DllImport("user32.dll", EntryPoint = "TrackPopupMenu", CharSet = CharSet.Auto)]
		private static extern int TrackPopupMenu(IntPtr hMenu, uint uFlags, int x, int y, int nReserved, IntPtr hWnd, IntPtr prcRect);

		[DllImport("user32.dll", EntryPoint = "AdjustWindowRectEx", CharSet = CharSet.Auto)]
		private static extern bool AdjustWindowRectEx(ref NativeMethods.RECT lpRect, int dwStyle, bool bMenu, int dwExStyle);

		[DllImport("gdi32.dll", EntryPoint = "CreateFontIndirect", CharSet = CharSet.Auto)]
		private static extern IntPtr CreateFontIndirect(ref NativeMethods.LOGFONT lplf);

		[DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
		private static extern int DwmIsCompositionEnabled(ref bool pfEnabled);

		[DllImport("user32.dll", EntryPoint = "GetClassLong")]
		private static extern uint GetClassLongPtr32(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint = "GetClassLongPtr")]
		private static extern IntPtr GetClassLongPtr64(IntPtr hWnd, int nIndex);

		static Office2007Form()
		{
			// The strip is split into 9 x 9 tiles. GetButtonImage expects four tiles per colour
			// scheme, in the order of SB_CLOSE to SB_RESTORE.
			Bitmap icons = new Bitmap(typeof(Office2007Form).Assembly.GetManifestResourceStream(
								"Syncfusion.Windows.Forms.Office2007Form.SystemButtons.bmp"));
			m_systemButtons = new ImageList();
			m_systemButtons.ImageSize = new Size(9, 9);
			m_systemButtons.Images.AddStrip(icons);
			m_systemButtons.TransparentColor = Color.Magenta;

			m_bmpHelpButton = new Bitmap(typeof(Office2007Form).Assembly.GetManifestResourceStream(
								"Syncfusion.Windows.Forms.Office2007Form.HelpButton.bmp"));
			m_bmpHelpButton.MakeTransparent(Color.Magenta);

			// SC_CLOSE, SC_MAXIMIZE, SC_MINIMIZE, SC_RESTORE
			m_systemCommands = new int[] { 0xF060, 0xF030, 0xF020, 0xF120 };
			// SC_CONTEXTHELP
			m_iSystemHelpCommand = 0xF180;

			m_blTitle = new Blend();
			// The repeated 0.27 position makes a hard step at 27% of the height instead of a
			// smooth ramp. The 0.5 pair in the button blend does the same at half height.
			m_blTitle.Positions = new float[] { 0f, 0.27f, 0.27f, 1f };
			m_blTitle.Factors = new float[] { 0f, 0.2f, 1f, 0f };

			m_blFrameButton = new Blend();
			m_blFrameButton.Positions = new float[] { 0f, 0.5f, 0.5f, 1f };
			m_blFrameButton.Factors = new float[] { 0.2f, 0f, 1f, 0.5f };

			m_blFrameButtonBorder = new Blend();
			m_blFrameButtonBorder.Positions = new float[] { 0f, 0.5f, 1f };
			m_blFrameButtonBorder.Factors = new float[] { 0.5f, 1f, 0.5f };
		}

		public Office2007Form()
		{
            m_pBorder = new Pen(Color.FromArgb(64, Color.Black));
            m_pSeparatorDark = new Pen(Color.FromArgb(32, Color.Black));
            m_pSeparatorLight = new Pen(Color.FromArgb(64, Color.White));

            // Read before anything else, since DisableOffice2007Style depends on it.
            m_bCompositionEnabled = GetIsCompositionEnabled();

				
			base.AutoScroll = false;

            if (SkinManager.IsThemeChanged)
            {
                SkinManager.SetVisualStyle(this, SkinManager.ApplicationVisualTheme);
            }

            UpdateTitlePadding();
            Syncfusion.Windows.Shared.LicenseHelper.ValidateLicense(false);
            
		}

        #region NonPublic
        /// <summary>
        /// Gets or sets CaptionBarHeightMode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Syncfusion.Windows.Forms.Enums.CaptionBarHeightMode CaptionBarHeightMode
        {
            get
            {
                return this.captionBarHeightMode;
            }
            set
            {
                if (this.captionBarHeightMode != value)
                {
                    this.captionBarHeightMode = value;
                    this.UpdateTitlePadding();
                    this.UpdateFrame();
                }

            }
        }

        bool enableDpiAware = true;
        /// <summary>
        /// Gets or Sets whether to enable DPI AWarenesss
        /// </summary>
        [DefaultValue(true)]
        public bool EnableDpiAware
        {
            get { return this.enableDpiAware; }
            set { this.enableDpiAware = value; }
        }
		/// <summary>
		/// Get/set whether to enable Drop Shadow to this form
		/// </summary>
		[Browsable(true),  
		Category("Appearance"),
		Description("Gets or Sets whether to enable Drop Shadow to the Office2007form.")]
		public bool DropShadow
		{
			get
			{
				return this.dropShadow;
			}
			set
			{
				dropShadow = value;
			}
		}
        /// <summary>
        /// Determines whether the RoundedCorner rectangle is enabled.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true),
		Category("Appearance"),
		Description("Determines whether the rounded corner is enabled.")]
        public bool AllowRoundedCorners
        {
            get { return this.allowRoundedCorners; }
            set 
			{ 
				this.allowRoundedCorners = value;
                // Applied at once only with a handle, top-level, on Windows 11. Otherwise OnShown
                // applies it.
                if (this.IsHandleCreated && !this.IsMdiChild)
                {
                    if (IsWindows11())
                    {
                        ApplyRoundedCorners();
                    }

                }

            }
        }

        /// <summary>
        /// Resets the DropShadow
        /// </summary>
		public void ResetDropShadow()
		{
			this.DropShadow = false;
		}

        /// <summary>
        /// Serializes the DropShadow propert
        /// </summary>
        /// <returns></returns>
		private bool ShouldSerializeDropShadow()
		{
			return this.DropShadow;
		}

		#endregion
		protected override CreateParams CreateParams
		{
			get 
			{
				CreateParams cp = base.CreateParams;

				// The class style is read only when the handle is created, so a DropShadow change
				// takes effect with the next handle.
				if (this.dropShadow) 
				{
					cp.ClassStyle |= 0x00020000; // CS_DROPSHADOW   
				}

				return cp;
			}
		}
        /// <summary>
        /// Gets or Sets whether to disable Office2007 Visual styles
        /// </summary>
        [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public virtual bool DisableOffice2007Style
        {
            get
            {
                // Also true while desktop composition is on and ApplyAeroTheme is set. WndProc
                // then passes everything to the default procedure.
                return ( m_bDisableOffice2007Style || ( m_bCompositionEnabled && applyAeroTheme ) );
            }

            set
            {
                if ( m_bDisableOffice2007Style != value )
                {  
                    m_bDisableOffice2007Style = value;
                    // The change takes effect through a new handle.
                    if ( this.IsHandleCreated )
                        this.RecreateHandle();
                }
            }
        }
        /// <summary>
        /// Gets or sets whether to apply aero theme to the windows when visual style is applied for the form.
        /// </summary>
        [Category ( "Appearance" )]
        [Localizable ( true )]
        [Browsable ( true )]
        [DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
        [Description ( "Gets/sets if to Force the Default OS Aero theme look and feel when Office2007Visual style is enabled. This will not work for XP and lower OS versions")]
        [DefaultValue ( false )]
        public virtual bool ApplyAeroTheme
        {
            get
            {
                return this.applyAeroTheme;
            }
            set
            {
                if ( this.applyAeroTheme != value )
                {
                    this.applyAeroTheme = value;
                    if ( this.IsHandleCreated )
                        this.RecreateHandle();
                }
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override bool AutoScroll 
		{
			get 
			{
				return base.AutoScroll;
			}
			set 
			{
				base.AutoScroll = value;
			}
		}

        /// <summary>
        /// A color scheme of the frame title area.
        /// </summary>
        [TypeConverter(typeof(ColorSchemeTypeConverter))]
		public Office2007Theme ColorScheme
		{ 
			get { return m_theme; }
			set
			{
				if(m_theme != value)
				{
					m_theme = value;
					OnColorSchemeChanged();
				}
			}
		}
		/// <summary>
		/// Control's scheme should comply with the scheme of the owner (false) or systemwide settings (true).
		/// </summary>
		[DefaultValue(true)]
        [DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
        [Obsolete ( "Please, use Office2007Form.ColorScheme = Office2007Theme.Managed" )]
        [Browsable ( false ), EditorBrowsable ( EditorBrowsableState.Never )]
		public bool ColorSchemeIsManaged
		{
			get 
			{ 
				return ( m_theme == Office2007Theme.Managed ); 
			}
			set 
			{
				if ( !this.ColorSchemeIsManaged )
					ColorScheme = Office2007Theme.Managed;
			}
		}
        /// <summary>        
        /// Get/Set the height of the captionbar
        /// </summary>
        [Browsable ( true ), Category ( "Appearance" ), Description ( "Gets or Sets the CaptionBar Height." )]
        [DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible )]
        public int CaptionBarHeight
        {
            get
            {
                return this.captionBarHeight;
            }
            set
            {
                this.captionBarHeight = value;
                // Values below 31 are raised to 31.
                if ( value < 31 )
                    this.captionBarHeight = 31;

                UpdateFrame();
            }
        }
        /// <summary>        
        /// Gets or sets the font displayed in the caption at the top of the form.
        /// </summary>
        [Category ( "Appearance" ), Description ( "Gets or sets the font of the form's title." )]
        public Font CaptionFont
        {
            get
            {
                // When FontHelper overrides the family, the stored font is replaced by a new 8.25
                // pt font on every read.
                if ( FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null )
                    m_captionFont = new Font( FontHelper.FontFamily, 8.25f, FontStyle.Regular );
                if ( m_captionFont == null )
                {
                    // Without a stored font, a new font is built from the system caption font on
                    // each call, and the caller owns it. The system HFONT is deleted once copied,
                    // with a copy of Control.DefaultFont as the fallback.
                    IntPtr hfont = SystemCaptionFont;
                    Font result;
                    if ( hfont != IntPtr.Zero )
                    {
                        result = Font.FromHfont( hfont );
                        NativeMethods.DeleteObject( hfont );
                    }
                    else
                    {
                        result = (Font)Control.DefaultFont.Clone();
                    }
                    return result;
                }
                else
                    return m_captionFont;
            }
            set
            {
                if ( m_captionFont != value )
                {
                    m_captionFont = value;
                    this.UpdateFrame();
                }
            }
        }
        /// <summary>
        /// gets or sets the Caption text forecolor
        /// </summary>
        [Category ( "Appearance" ), Description ( "Gets or sets the color for caption in titlebar." )]
        [DefaultValue ( typeof( Color ), "Empty" )]
        public Color CaptionForeColor
        {
            get
            {
                if ( captionForeColor == Color.Empty )
                {
                    return this.ColorTable.FormTextColor;
                }
                else
                    return captionForeColor;
            }
            set
            {
                if ( captionForeColor != value )
                {
                    captionForeColor = value;
                    this.UpdateFrame();
                }
            }
        }

        /// <summary>        
        /// Gets or sets the alignment of the text displayed in the form's title bar.
        /// </summary>
        [Category ( "Appearance" ), Description ( "Gets or sets the alignment of of the form's title." )]
        [DefaultValue ( typeof( HorizontalAlignment ), "Left" )]
        public HorizontalAlignment CaptionAlign
        {
            get { return this.m_captionAlign; }
            set
            {
                if ( this.m_captionAlign != value )
                {
                    this.m_captionAlign = value;
                    this.UpdateFrame();
                }
            }
        }

        #region Protected
        /// <summary>
        /// Custom ToolStrip ColorTable
        /// </summary>
        protected Office2007Colors ColorTable
        {
            get { return Office2007Colors.GetColorTable( this.ColorScheme ); }
        }

        /// <summary>
        /// Checks whether the form is active or not
        /// </summary>
        protected bool IsActive
        {
            get
            {
                // An MDI child's activity comes from its parent's ActiveMdiChild; m_bActive is set
                // only by WM_NCACTIVATE.
                if ( this.IsMdiChild )
                {
                    Form parent = this.MdiParent;
                    if ( parent != null )
                        return ( parent.ActiveMdiChild == this );
                }

                return m_bActive;
            }
        }

        protected bool IsRightToLeft
        {
            get
            {
                bool bIsRightToLeft = false;

                // Follows WS_EX_LAYOUTRTL (mirrored layout), not the RightToLeft property. It is
                // false before the handle exists.
                if ( this.IsHandleCreated )
                    bIsRightToLeft = ( ( ( uint )NativeMethods.GetWindowLong( this.Handle, ( int )NativeMethods.WindowLongFlags.GWL_EXSTYLE ) & NativeMethods.WS_EX_LAYOUTRTL ) != 0 );

                return bIsRightToLeft;
            }
        }

        #endregion Protected

        #region Private Variables

        private int SelectedButton
        {
            get { return m_selectedButton; }
            set
            {
                if ( this.m_selectedButton != value )
                {
                    m_selectedButton = value;
                    // While another button is pressed, hovering elsewhere clears the highlight. A
                    // button lights up under the cursor only when it is the pressed one or nothing
                    // is pressed.
                    if ( ( this.m_pressedButton != SB__MAX ) && ( this.m_pressedButton != value ) )
                        value = SB__MAX;
                    if ( this.m_highlightedButton != value )
                    {
                        this.m_highlightedButton = value;
                        InvalidateFrame();
                    }
                }
            }
        }

        private int PressedButton
        {
            get { return m_pressedButton; }
            set
            {
                if ( this.m_pressedButton != value )
                {
                    this.m_pressedButton = value;
                    // When the press ends, the highlight falls back to the button currently
                    // hovered.
                    if ( value == SB__MAX )
                        value = this.m_selectedButton;
                    this.m_highlightedButton = value;
                    InvalidateFrame();
                }
            }
        }

        private int HighlightedButton
        {
            get { return m_highlightedButton; }
            set
            {
                if ( this.m_highlightedButton != value )
                {
                    this.m_highlightedButton = value;
                    InvalidateFrame();
                }
            }
        }

		/// <summary>
		/// Hides the caption buttons
		/// </summary>
        [DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
        internal bool HideCaptionButtons
		{
			get{return this.m_HideCaptionButtons;}
			set{this.m_HideCaptionButtons = value;}
		}

        [DesignerSerializationVisibility    ( DesignerSerializationVisibility.Hidden )]
        internal bool CustomizationApplied
        {
            get { return this.m_isCustomizationApplied; }
            set { this.m_isCustomizationApplied = value; }
        }
        #endregion Private Variables
		#region Nonpublic

		/// <summary>
		/// Gets the command for maximize button
		/// </summary>
		private int MaximizeButton
		{
			get
			{
				return WindowState == FormWindowState.Maximized ? SB_RESTORE : SB_MAXIMIZE;
			}
		}

		/// <summary>
		/// Gets the command for minimize button
		/// </summary>
		private int MinimizeButton
		{
			get
			{
				return WindowState == FormWindowState.Minimized ? SB_RESTORE : SB_MINIMIZE;
			}
		}

		/// <summary>
		/// Geta a frame layout information
		/// </summary>
		private FrameLayoutInfo FrameLayout
		{
			get 
			{
				// Built lazily from the current size. UpdateFrame resets it; WM_NCCALCSIZE and
				// WM_SETICON recompute it in place.
				if (m_frameLayout == null) 
				{ 
					m_frameLayout = new FrameLayoutInfo(this);
					m_frameLayout.PerformLayout(this.Width, this.Height);
				}
				return m_frameLayout; 
			}
		}

		/// <summary>
		/// Gets the height of the title bar
		/// </summary>
		private int CaptionHeight
		{
			get { return FrameLayout.CaptionHeight; }
		}

		[DefaultValue(false)]
		public bool EnableTouchMode
		{
            get { return this.touchMode; }
            set
            {
                this.touchMode = value;
                this.UpdateFrame();
                if (this.touchMode)
                    ApplyScaleToControl(1.5f);
                else
                    ApplyScaleToControl(1);
            }
		}

        public void ApplyScaleToControl(float sf)
        {
            this.SuspendLayout();
            // Controls exposing EnableTouchMode get it set through reflection; Touch then walks
            // their children.
            foreach (Control c in this.Controls)
            {
                PropertyInfo p = c.GetType().GetProperty("EnableTouchMode");
                if (p != null)
                {
                    p.SetValue(c, this.touchMode, null);
                }
               
                Touch(c);
            }

            this.ResumeLayout();
            this.Invalidate();
        }

        bool IsWindows7
        {
            get { return (Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor == 1); }
        }

        //Update the value of padding top
        void UpdateTitlePadding()
        {
            // In SameAlwaysOnMaximize mode the padding is 8 px, or 6 px for MDI children and for
            // tool windows on Windows 7. Other modes use none. It is applied only when maximized
            // and top-level.
            if (this.CaptionBarHeightMode == Syncfusion.Windows.Forms.Enums.CaptionBarHeightMode.SameAlwaysOnMaximize)
            {
                titlePadding = this.IsWindows7 && (this.FormBorderStyle == FormBorderStyle.SizableToolWindow || this.FormBorderStyle == FormBorderStyle.FixedToolWindow) ? 6 : this.IsMdiChild ? 6 : 8;
            }
            else
                titlePadding = 0;
        }

        /// <summary>
        /// Applies the touch mode to the child controls recursively.
        /// </summary>
        /// <param name="c">The parent control.</param>
        void Touch(Control c)
        {
            foreach (Control ctr in c.Controls)
            {
                PropertyInfo p = ctr.GetType().GetProperty("EnableTouchMode");
                if (p != null)
                {

                    if (ctr is ButtonAdv)
                    {
                        // A ButtonAdv is switched only when its parent is null, a Form, a
                        // UserControl or a Panel. The recursion always continues into its
                        // children.
                        if (ctr.Parent == null || ctr.Parent is Form || ctr.Parent is UserControl || ctr.Parent is Panel)
                        {
                            p.SetValue(ctr, this.touchMode, null);
                        }
                    }
                    else
                    {
                        p.SetValue(ctr, this.touchMode, null);
                    }

                }
                Touch(ctr);
            }
        }

        private bool IsWindows11()
        {
            var rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            // Build 22000 or higher counts as Windows 11.
            var majorVersion = int.Parse((string)rk.GetValue("CurrentBuild"));
            return  (majorVersion >= 22000);
        }

        private long ApplyRoundedCorners()
        {
            NativeMethods.DWM_WINDOW_CORNER_PREFERENCE roundPreference;
            if (AllowRoundedCorners)
                roundPreference = NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_ROUND;
            else
            {
                roundPreference = NativeMethods.DWM_WINDOW_CORNER_PREFERENCE.DWMWCP_DONOTROUND;
            }

            NativeMethods.DWMWINDOWATTRIBUTE DWMWA_WINDOW_CORNER_PREFERENCE = NativeMethods.DWMWINDOWATTRIBUTE.DWMWA_WINDOW_CORNER_PREFERENCE;
            
            // The attribute is passed as 4 bytes, the size of the corner preference value.
            return NativeMethods.DwmSetWindowAttribute(this.Handle, DWMWA_WINDOW_CORNER_PREFERENCE, ref roundPreference,4);
            
        }

        /// <summary>
		/// Gets the height of the frame title bar
		/// </summary>
		private int TitleHeight
		{
			get { return FrameLayout.TitleHeight; }
		}

        /// <summary>
        /// Gets the state of the window regarding whether it is minimized.
        /// </summary>
        private bool IsMinimized
        {
            get
            {
                // Reads the live window style when a handle exists, otherwise WindowState.
                return this.IsHandleCreated ? ( NativeMethods.GetWindowLong( this.Handle, ( int )NativeMethods.WindowLongFlags.GWL_STYLE ) & NativeMethods.WS_MINIMIZE ) != 0
                    : this.WindowState == FormWindowState.Minimized;
            }
        }
			
		/// <summary>
		/// Gets the state of the window
		/// Is window maximized
		/// </summary>
		private bool IsMaximized
		{
			get 
			{
				return this.IsHandleCreated ? ( NativeMethods.GetWindowLong( this.Handle, ( int )NativeMethods.WindowLongFlags.GWL_STYLE ) & NativeMethods.WS_MAXIMIZE ) != 0
					: this.WindowState == FormWindowState.Maximized; 
			}
		}

		/// <summary>
		/// Gets the state of the window
		/// Is window sizeable
		/// </summary>
		private bool IsSizeable
		{
			get 
			{
				bool bSizeable = false;
					
				// True only in the normal state with WS_SIZEBOX. Reading Handle creates one if
				// needed.
				if (this.WindowState == FormWindowState.Normal)
					bSizeable = (NativeMethods.GetWindowLong(this.Handle, 
						(int)NativeMethods.WindowLongFlags.GWL_STYLE) & NativeMethods.WS_SIZEBOX) == NativeMethods.WS_SIZEBOX;
				return bSizeable;
			}
		}
		/// <summary>
		/// Gets the rectangle of the screen, where form's window is placed
		/// </summary>
		private Rectangle DesktopRectangle
		{
			get
			{
				// Combines the primary screen's working-area origin with the working-area size of
				// the screen holding the window. Reading Handle creates one if needed.
				Screen screen = Screen.FromHandle(this.Handle);
				if (screen != null)
					return new Rectangle(Screen.PrimaryScreen.WorkingArea.Location, screen.WorkingArea.Size);
				else
					return Rectangle.Empty;
			}
		}
		/// <summary>
		/// Get the screen coordinates of parent's client area, if it is exist
		/// </summary>
		private Rectangle ParentClientRectangle
		{
			get
			{
				Control parent = this.Parent;
				if (parent != null && parent.IsHandleCreated)
				{
					NativeMethods.RECT clientRect = new NativeMethods.RECT();
					NativeMethods.GetClientRect(parent.Handle, ref clientRect);
					return new Rectangle(0, 0, clientRect.Width, clientRect.Height);
				}
				return Rectangle.Empty;
			}
		}

		/// <summary>
		/// Get the visible state of the window
		/// </summary>
		private bool IsVisible
		{
			get 
			{
				bool bVisible = false;
				
				if (this.IsHandleCreated)
					bVisible = (NativeMethods.GetWindowLong(this.Handle, (int)NativeMethods.WindowLongFlags.GWL_STYLE) & NativeMethods.WS_VISIBLE) != 0;
				return bVisible;
			}
		}
        /// <summary>
        /// Gets or sets whether to USe Theme background color
        /// </summary>
        [Description ( "Specifies whether current selected Office2007 scheme background color." )]
        [DefaultValue ( false )]
        [Category ( "Appearance" )]
        public bool UseOffice2007SchemeBackColor
        {
            get { return m_bUseOffice2007ThemeBackground; }
            set
            {
                if ( value != m_bUseOffice2007ThemeBackground )
                {
                    m_bUseOffice2007ThemeBackground = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Gets the handle of the form caption font
        /// </summary>
        private IntPtr CaptionFontInternal
        {
            // Always yields a new HFONT, which DrawFrameText deletes after drawing.
            get { return m_captionFont == null ? SystemCaptionFont : m_captionFont.ToHfont(); }
        }
		
		/// <summary>
		/// Get the handle of the system title font
        /// </summary>
        private IntPtr SystemCaptionFont
        {
			get
			{
				IntPtr hfont = IntPtr.Zero;

				NativeMethods.NONCLIENTMETRICS ncm = new NativeMethods.NONCLIENTMETRICS();
				ncm.cbSize = Marshal.SizeOf(ncm);
				if (NativeMethods.SystemParametersInfo(NativeMethods.SPI_GETNONCLIENTMETRICS, 0, ref ncm, 0) != 0)
				{
					// The weight is forced to normal. Zero is returned on failure; any other
					// handle must be freed with DeleteObject by the caller.
					ncm.lfCaptionFont.lfWeight = FW_NORMAL;
					hfont = CreateFontIndirect(ref ncm.lfCaptionFont);
				}
				return hfont;
			}
		}
			
		/// <summary>
		/// Gets the state of the close box
		/// </summary>
		private bool CloseBox
		{
			get { return (CreateParams.ClassStyle & CS_NOCLOSE) == 0; }
		}

		/// <summary>
		/// Gets the state of the close box
		/// </summary>
		/// <param name="control">A window</param>
		/// <returns>Close box state</returns>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private bool GetCloseBox(Control control)
		{
			bool bCloseBox = true;
			if (control.IsHandleCreated)
			{
				// Without a handle the close box counts as present. CS_NOCLOSE in the class style
				// turns it off.
				int classStyle = (int)GetClassLongPtr(control.Handle, GCL_STYLE);
				bCloseBox = (classStyle&CS_NOCLOSE)==0;
			}
			return bCloseBox;
		}
		#endregion


        /// <summary>
        /// Raises the Load event. It is called before new created window will be shown.
        /// </summary>
        /// <param name="e">Event parameters</param>
		protected override void OnLoad(EventArgs e)
		{
            // MRU window

            if (this.Tag != null && this.Tag.ToString() != "" && this.Tag.ToString() == "MultiScreen")
            {
                // With the "MultiScreen" tag, customization applies only when both maximize and
                // minimize boxes are off.
                if (!this.MaximizeBox && !this.MinimizeBox)                
                    this.CustomizationApplied = true;
                else
                    this.CustomizationApplied = false;
            }
            else
                this.CustomizationApplied = false;
			
			base.OnLoad(e);
		}
        /// <summary>
        /// Raises the <see cref="Form.Shown"/> event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if(AllowRoundedCorners && !this.IsMdiChild)
            {
                if(IsWindows11())
                {
                    ApplyRoundedCorners();
                }
            }
        }
        /// <summary>
        /// Overrides the CreateAccessibilityInstance method for supporting accessibility support
        /// </summary>
        /// <returns>AccessibleObject</returns>
        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new Office2007FormAccessibility( this );
        }

		/// <summary>
		/// Adjust the specified bounding box using the form and client sizes,
		/// that are defined by the windows style and size of the form
		/// </summary>
		/// <param name="x">The new left coordinate of this control</param>
		/// <param name="y">The new top coordinate of this control</param>
		/// <param name="width">The new width of this control</param>
		/// <param name="height">The new height of this control</param>
		/// <param name="specified">A bitwise combination of the BoundsSpecified values</param>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
		    // Bounds updates are ignored while OnWmWindowPosChanged runs the default handler,
		    // unless the custom style is off.
		    if(!m_bSuppressSizing || this.DisableOffice2007Style)
			    base.SetBoundsCore(x, y, width, height, specified);
		}

		/// <summary>
		/// Sets the specified size of form's client area
		/// </summary>
		/// <param name="x">The client's width, in pixels</param>
		/// <param name="y">The client's height, in pixels</param>
		protected override void SetClientSizeCore(int x, int y)
		{
            if ( this.DisableOffice2007Style )
            {
                base.SetClientSizeCore( x, y );
                return;
            }
		
			// The window size is the client size plus both borders across, and plus caption and
			// bottom border down. Example: client 300 x 200 with border 6 and caption 31 gives a
			// 312 x 237 window.
			int nBorderWidth = FrameLayout.BorderWidth;
			Size = new Size(x + (2 * nBorderWidth), y + this.CaptionHeight + nBorderWidth);
			this.UpdateBounds(Left, Top, x + 2 * nBorderWidth, y + this.CaptionHeight + nBorderWidth, x, y);
		}

		/// <summary>
		/// Raises the Activated event.
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnActivated(EventArgs e)
		{
		    // Modal forms skip the immediate refresh on activation.
		    if ( !this.Modal )
			    Refresh();
			
			base.OnActivated(e);
		}

		/// <summary>
		/// Raises the HandleCreated event.
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

            // The scale is the current DPI over 96. Example: 144 DPI gives 1.5.
            if ( FrameLayout != null && this.EnableDpiAware)
                FrameLayout.DPIScaling = DpiAware.GetCurrentDpi() / 96f;
            if (!this.DisableOffice2007Style)
            {
                // The window region is applied as soon as the handle exists.
                UpdateRegion();
            }
        }
		
		/// <summary>
		/// Raises the LocationChanged event.
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnLocationChanged(EventArgs e)
		{
            //MRU window
            if ( CustomizationApplied )
            {
                // While customization applies, the tag decides whether caption buttons are hidden
                // and MinimizeBox is turned on, or the reverse.
                if ( this.Tag != null && this.Tag.ToString() != "" && this.Tag.ToString() == "MultiScreen" )
                {
                    HideCaptionButtons = true;
                    MinimizeBox = true;
                }
                else
                {
                    HideCaptionButtons = false;
                    MinimizeBox = false;
                }
            }

			base.OnLocationChanged(e);
		}

		/// <summary>
		/// Raises the StyleChanged event.
		/// </summary>
		/// <param name="e">Event parameters</param>
		protected override void OnStyleChanged(EventArgs e)
		{
            if ( !DisableOffice2007Style )
            {
                // Style changes run the default handling with the caption style removed.
                using ( new CaptionManager( this, true ) )
                {
                    base.OnStyleChanged( e );
                }
            }
            else
            {
                    base.OnStyleChanged ( e );
            }
		}

		/// <summary>
		/// Points the WndProc function to process custom window event
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		protected override void WndProc(ref Message m)
		{
            if ( this.DisableOffice2007Style )
            {
                base.WndProc ( ref m );
                return;
            }

            bool handled = false;
            switch ( m.Msg )
            {
                case NativeMethods.WM_NCCALCSIZE:
                    handled = this.OnWmNcCalcSize( ref m );
                    break;
                case NativeMethods.WM_NCPAINT:
                    handled = this.OnWmNcPaint ( ref m );
                    break;
                case NativeMethods.WM_NCHITTEST:
                    handled = this.OnWmNcHitTest( ref m );
                    break;
                case NativeMethods.WM_NCACTIVATE:
                    handled = this.OnWmNcActivate( ref m );
                    break;
                case NativeMethods.WM_NCMOUSEMOVE:
                    handled = this.OnWmNcMouseMove( ref m );
                    break;
                case NativeMethods.WM_NCMOUSELEAVE:
                    handled = this.OnWmNcMouseLeave( ref m );
                    break;
                case NativeMethods.WM_NCLBUTTONDOWN:
                    handled = this.OnWmNcLButtonDown( ref m );
                    break;

                case NativeMethods.WM_MOUSEMOVE:
                    handled = this.OnWmMouseMove( ref m );
                    break;

                case NativeMethods.WM_LBUTTONUP:
                    handled = this.OnWmLButtonUp( ref m );
                    break;

                case NativeMethods.WM_CAPTURECHANGED:
                    handled = this.OnWmCaptureChanged( ref m );
                    break;

                case NativeMethods.WM_SETICON:
                    handled = this.OnWmSetIcon( ref m );
                    break;
                
                case NativeMethods.WM_SETTEXT:
                    handled = this.OnWmSetText( ref m );
                    break;
                
                case NativeMethods.WM_GETMINMAXINFO:
                    handled = this.OnWmGetMinMaxInfo( ref m );
                    break;

                case NativeMethods.WM_WINDOWPOSCHANGING:
                    handled = this.OnWmWindowPosChanging( ref m );
                    break;

                case NativeMethods.WM_WINDOWPOSCHANGED:
                    handled = this.OnWmWindowPosChanged( ref m );
                    break;

                case NativeMethods.WM_SETCURSOR:
                    handled = this.OnWmSetCursor( ref m );
                    break;

                case NativeMethods.WM_SYSCOMMAND:
                    handled = this.OnWmSysCommand ( ref m );
                    break;

                case NativeMethods.WM_CONTEXTMENU:
                    handled = this.OnWmCotextMenu ( ref m );
                    break;

                case WM_DWMCOMPOSITIONCHANGED:
                    this.OnCompositionChanged ( ref m );
                    break;
            }

            if ( !handled )
                base.WndProc ( ref m );
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if ( this.m_bUseOffice2007ThemeBackground && !this.m_bDisableOffice2007Style )
			{
				Brush bkgndBrush = new SolidBrush( ColorTable.FormBackground );
				if ( this.RightToLeft != RightToLeft.Yes )
					e.Graphics.FillRectangle( bkgndBrush, this.ClientRectangle );

				else
				{
					GraphicsState gs = e.Graphics.Save();
                    // Under RightToLeft.Yes the fill is shifted one pixel left.
                    e.Graphics.TranslateTransform( -1, 0 );
					e.Graphics.FillRectangle( bkgndBrush, this.ClientRectangle );
					e.Graphics.Restore( gs );
				}
				bkgndBrush.Dispose();
			}
			else base.OnPaintBackground( e );

		}

		#region Methods
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.RightToLeftChanged"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnRightToLeftChanged( EventArgs e )
        {
            base.OnRightToLeftChanged( e );
            InvalidateOnDemand();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.RightToLeftLayoutChanged"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnRightToLeftLayoutChanged( EventArgs e )
        {
            base.OnRightToLeftLayoutChanged( e );
            InvalidateOnDemand();
        }

		/// <summary>
		/// Specifies a new size and position of the client area of a window
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmNcCalcSize(ref Message m)
		{
			// The rectangle is read before base processing, because the default handler rewrites
			// lParam with its own client rectangle. The layout below is computed from this
			// original window rectangle.
			NativeMethods.RECT sizeRect = (NativeMethods.RECT)m.GetLParam(typeof(NativeMethods.RECT));
			// Fixed styles run the default handler with the caption removed. Sizable styles run it
			// with the caption bits put back if the live style lacks them.
			if ((this.FormBorderStyle == FormBorderStyle.FixedSingle)  ||
				(this.FormBorderStyle == FormBorderStyle.Fixed3D)      ||
				(this.FormBorderStyle == FormBorderStyle.FixedToolWindow))
			{
				using (new CaptionManager(this, true))
				{
					base.WndProc(ref m);
				}
			}
			else
			{
				using (new CaptionManager(this, false))
				{
					base.WndProc(ref m);
				}
			}
			FrameLayoutInfo layout = this.FrameLayout;
			layout.PerformLayout(sizeRect.Width, sizeRect.Height);
			int nBorderWidth = layout.BorderWidth;
			// The client area is the window rectangle inset by the custom caption at the top and
			// one border on the other three sides, whatever the default handler computed. Example:
			// an 800 x 600 window with border 6 and caption 31 gets a 788 x 563 client area.
			sizeRect.top += layout.CaptionHeight;
			sizeRect.left += nBorderWidth;
			sizeRect.right -= nBorderWidth;
			sizeRect.bottom -= nBorderWidth;
			Marshal.StructureToPtr(sizeRect, m.LParam, true);
			m.Result = IntPtr.Zero;	
			return true;
		}

		/// <summary>
		/// The nonclient area needs to be repainted
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmNcPaint(ref Message m)
		{
			IntPtr handle = NativeMethods.GetWindowDC(this.Handle);
			if (handle != IntPtr.Zero)
			{
				int nReturn;
				NativeMethods.RECT rect = new NativeMethods.RECT();
				NativeMethods.GetWindowRect((int)this.Handle, ref rect);
				IntPtr hdcMem;
				

				// A wParam of 1 means the whole frame is repainted, so no clip region is set. Any
				// other value is an update region in screen coordinates.
				if (m.WParam.ToInt64() != 1)
				{
					nReturn = NativeMethods.GetRegionData(m.WParam, 0, IntPtr.Zero);
					if (nReturn > 0)
					{
						IntPtr regionData = Marshal.AllocHGlobal(nReturn);
						if (NativeMethods.GetRegionData(m.WParam, nReturn, regionData) > 0)
						{
							Matrix matrix = new Matrix();
							// The region is moved from screen to window coordinates and, for a
							// mirrored layout, flipped horizontally to match the mirrored window
							// DC. Example: with the window at left 100 and width 800, screen x 150
							// becomes 50, and mirrored it becomes 750.
							matrix.Translate(-rect.left, -rect.top, MatrixOrder.Append);
							if (IsRightToLeft)
							{
								matrix.Scale(-1, 1, MatrixOrder.Append);
								matrix.Translate(rect.Width, 0, MatrixOrder.Append);
							}
							NativeMethods.XFORM form = new NativeMethods.XFORM();
							form.eM11 = matrix.Elements[0];
							form.eM12 = matrix.Elements[1];
							form.eM21 = matrix.Elements[2];
							form.eM22 = matrix.Elements[3];
							form.eDx = matrix.Elements[4];
							form.eDy = matrix.Elements[5];
							IntPtr region = NativeMethods.ExtCreateRegion(ref form, nReturn, regionData);
							if (region != IntPtr.Zero)
							{
								NativeMethods.SelectClipRgn(handle, region);
								// SelectClipRgn keeps its own copy, so the region handle is
								// deleted right away.
								NativeMethods.DeleteObject(region);
							}
						}
						Marshal.FreeHGlobal(regionData);
					}
				}		
				// The frame is drawn into an off-screen bitmap of the full window size and copied
				// with one BitBlt, so the window shows only the finished frame.
				hdcMem = NativeMethods.CreateCompatibleDC(handle);
				if (hdcMem != IntPtr.Zero)
				{
					IntPtr bmp = NativeMethods.CreateCompatibleBitmap(handle, rect.Width, rect.Height);
					if (bmp != IntPtr.Zero)
					{
						NativeMethods.SelectObject(hdcMem, bmp);
						using (Graphics g = Graphics.FromHdc(hdcMem))
						{
							DrawFrame(g, new Rectangle(0, 0, rect.Width, rect.Height));
							int nBorderWidth = this.FrameLayout.BorderWidth;						
							int nWidth = rect.Width - nBorderWidth;
							if (nWidth - nBorderWidth > 0)
							{
								int nTop = this.CaptionHeight;
								int nHeight = rect.Height - nBorderWidth;
								if (nHeight - nTop > 0)
								{
									// The client rectangle is clipped out of the window DC before
									// the copy. The bitmap then lands only on the borders and
									// caption and never over the client area. This is skipped when
									// the window is too small to have a client area.
									NativeMethods.ExcludeClipRect(handle, nBorderWidth, nTop, nWidth, nHeight);
								}
							}
							NativeMethods.BitBlt(handle, 0, 0, rect.Width, rect.Height, 
								hdcMem, 0, 0, SRCCOPY);
						}
						NativeMethods.DeleteObject(bmp);			
					}
					NativeMethods.DeleteDC(hdcMem);
				}
				// Every GDI object created here is freed on each path, and the window DC is always
				// released.
				NativeMethods.ReleaseDC(this.Handle, handle);
			}
			// The message is always reported handled, so the default frame is never painted.
			m.Result = IntPtr.Zero;
			return true;
		}

		/// <summary>
		/// Determines the part of the window corresponding to a point
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private bool OnWmNcHitTest(ref Message m)
		{
			bool	ret = false;	

			int x = NativeMethods.LOWORD( m.LParam );
			int y = NativeMethods.HIWORD( m.LParam );
			int r = GetHitTest( x, y );
			if ( r != NativeMethods.HTNOWHERE )
			{
				m.Result = ( IntPtr )r;
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// The title bar should be highlighted or not
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmNcActivate(ref Message m)
		{
		   bool	ret = false;

		   // wParam is nonzero when the frame is to be drawn active. Going inactive also drops any
		   // hover highlight.
		   m_bActive = (m.WParam != IntPtr.Zero);
		   if (!m_bActive)
				m_highlightedButton = SB__MAX;

		   if ( this.IsVisible )
		   {
			   // Drawing is locked during base handling only for windows without children that are
			   // not MDI containers. The lock is always released right after.
			   if (!this.IsMdiContainer && !this.HasChildren)
   				NativeMethods.LockWindowUpdate( this.Handle);

			   base.WndProc( ref m );
			   NativeMethods.LockWindowUpdate( IntPtr.Zero );
			
			   // Repaints the whole custom frame (wParam 1) at once, so the caption shows the new
			   // active state.
			   Message msg = new Message();
			   msg.Msg = NativeMethods.WM_NCPAINT;
			   msg.HWnd = m.HWnd;
			   msg.WParam = new IntPtr( 1 );
			   msg.LParam = new IntPtr(0);
			   OnWmNcPaint( ref msg );
			   ret = true;
		   }
		   // When the window is hidden, the message is left to the default procedure.
		   return ret;
		}

		/// <summary>
		/// The mouse cursor has moved inside the nonclient area of a window.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmNcMouseMove(ref Message m)
		{
			this.SelectedButton = GetButtonId(m.LParam);

			// Leave tracking is requested once per entry. WM_NCMOUSELEAVE clears the flag, so the
			// next move requests it again.
			if (!m_bMouseIsTracked)
			{	
				NativeMethods.TRACKMOUSEEVENT tme = new NativeMethods.TRACKMOUSEEVENT();
				tme.cbSize = Marshal.SizeOf(tme);
				tme.hwndTrack = this.Handle;
				tme.dwFlags = (NativeMethods.TME_NONCLIENT | NativeMethods.TME_LEAVE);
				NativeMethods.TrackMouseEvent(ref tme);
				m_bMouseIsTracked = true;
			}	
			m.Result = IntPtr.Zero;
			return true;
		}

		/// <summary>
		/// The mouse cursor has left the nonclient area of a window.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmNcMouseLeave(ref Message m)
		{
			this.SelectedButton = SB__MAX;
			m_bMouseIsTracked = false;
			// Returns false so the default procedure also sees the leave.
			return false;
		}

		/// <summary>
		/// The left button is down while the cursor is within the nonclient area of a window.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmNcLButtonDown(ref Message m)
		{
			int nButtonID = GetButtonId(m.LParam);
			bool ret = false;
			
			if (nButtonID != SB__MAX)
			{
				if (IsButtonEnabled(nButtonID))
				{
					// Capturing the mouse sends the following WM_MOUSEMOVE and WM_LBUTTONUP to
					// this window in client coordinates, and the press is tracked there until
					// release.
					this.PressedButton = nButtonID;
					this.Capture = true;
				}
				// A press on a disabled button is still reported handled, so the default procedure
				// does not act on it.
				m.Result = IntPtr.Zero;
				ret = true;
			}
			else
			{
				using (new CaptionManager(this, true))
				{
					ret = false;
				}
			}
			return ret;
		}

		/// <summary>
		/// The mouse cursor has moved.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmMouseMove(ref Message m)
		{
			if (this.Capture)
			{
				// The client point is turned back into screen coordinates because GetButtonId
				// expects them. Returning false keeps normal client handling.
				Point clientPoint = new Point(NativeMethods.LOWORD(m.LParam), NativeMethods.HIWORD(m.LParam));
				this.SelectedButton = GetButtonId(this.PointToScreen(clientPoint));
			}
			return false;
		}

		/// <summary>
		/// The left button is up.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmLButtonUp(ref Message m)
		{
			if (PressedButton != SB__MAX)
			{
				Point clientPoint = new Point(NativeMethods.LOWORD(m.LParam), NativeMethods.HIWORD(m.LParam));
				int nButtonID = GetButtonId(this.PointToScreen(clientPoint));
				// The command fires only when the mouse is released over the same button that was
				// pressed. Releasing elsewhere cancels it.
				if (nButtonID == PressedButton)
				{
					// Ids below SB__MAX and the help button act on this form; the MDI ids act on
					// the active MDI child.
					Form form = nButtonID < SB__MAX || nButtonID == SB_HELPBUTTON 
						? this : this.ActiveMdiChild;
					// The WM_SYSCOMMAND (0x112) is queued with BeginInvoke, so it runs after this
					// message has returned.
					if (form!=null && form.IsHandleCreated)
						form.BeginInvoke(new SendMessageDelegate(
							NativeMethods.SendMessage), new object[]{form.Handle, 0x112, GetButtonCommand(nButtonID), 0});
				}
			}
			// Returns false so the default button-up handling still runs.
			return false;
		}

		/// <summary>
		/// The window has lost the mouse capture.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmCaptureChanged(ref Message m)
		{
			// Losing capture cancels the press without firing a command.
			this.PressedButton = SB__MAX;
			return false;
		}

		/// <summary>
		/// An associated small icon is changed.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmSetIcon(ref Message m)
		{
			BaseWndProc(ref m);
			// The icon box may appear or vanish, so the layout is recomputed before the frame
			// repaints.
			this.FrameLayout.PerformLayout(this.Width, this.Height);
			this.InvalidateFrame();
		    return true;
		}

		/// <summary>
		/// The title bar has been changed.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmSetText(ref Message m)
		{
			BaseWndProc(ref m);
			this.InvalidateFrame();
			return true;
		}

		/// <summary>
		/// A form is about to be maximized. 
		/// Adjusts the size and position of the maximized form in accordance with 
		/// the window controls and/or MinSize/MaxSize settings.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmGetMinMaxInfo(ref Message m)
		{
			NativeMethods.MINMAXINFO minMax = (NativeMethods.MINMAXINFO)m.GetLParam(typeof(NativeMethods.MINMAXINFO));
			// The maximized rectangle from GetMaxRectangle places the borders outside the visible
			// area.
			Rectangle max = this.GetMaxRectangle();
			int MaximumWidth = this.MaximumSize.Width;
			int MaximumHeight = this.MaximumSize.Height;
			int MinimumWidth = this.MinimumSize.Width;
			int MinimumHeight = this.MinimumSize.Height;
			minMax.ptMaxPosition.X = max.X;
			minMax.ptMaxPosition.Y = max.Y;
			// Only on Windows 7 is the maximized width replaced. Elsewhere the system-supplied
			// width is kept, and only height and position change.
			if (IsWindows7)
				minMax.ptMaxSize.X = max.Width;
			minMax.ptMaxSize.Y = max.Height;
			// A zero MaximumSize dimension means no limit.
			if (MaximumWidth > 0)
			{
				if (minMax.ptMaxSize.X > MaximumWidth)
					minMax.ptMaxSize.X = MaximumWidth;
				if (minMax.ptMaxTrackSize.X > MaximumWidth)
					minMax.ptMaxTrackSize.X = MaximumWidth;
			}
			if (MaximumHeight > 0)
			{
				if (minMax.ptMaxSize.Y > MaximumHeight)
					minMax.ptMaxSize.Y = MaximumHeight;
				if (minMax.ptMaxTrackSize.Y > MaximumHeight)
					minMax.ptMaxTrackSize.Y = MaximumHeight;
			}

			FrameLayoutInfo layout = this.FrameLayout;
			int nBorderWidth = layout.BorderWidth;
			// The minimum tracking size never drops below what the caption needs: icon and caption
			// buttons plus both borders across, caption plus bottom border down. Example: a 16 px
			// icon, close 19 and maximize/minimize 2 x 19 give a caption width of 73, so with
			// border 6 the form can't be narrower than 85. MinimumSize wins only when it is
			// larger.
			int nMinFrameWidth = (layout.CaptionMinWidth + nBorderWidth * 2);
			int nMinFrameHeight = (layout.CaptionHeight + nBorderWidth);
			minMax.ptMinTrackSize.X = MinimumWidth > 0 && MinimumWidth > nMinFrameWidth ? MinimumWidth : nMinFrameWidth;
			minMax.ptMinTrackSize.Y = MinimumHeight > 0 && MinimumHeight > nMinFrameHeight ? MinimumHeight : nMinFrameHeight;
			
			Marshal.StructureToPtr(minMax, m.LParam, false);
			m.Result = IntPtr.Zero;
			return true;
		}

		/// <summary>
		/// The size or position of a window is about to change. 
		/// An application can use this message to override the window's default maximized size and position.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmWindowPosChanging(ref Message m)
		{
			// The default handler runs first, and its result may then be replaced.
			base.WndProc(ref m);
			// Only a maximized window that is not top-level is pinned to the maximized rectangle.
			if (!TopLevel && IsMaximized)
			{
				NativeMethods.WINDOWPOS wp = (NativeMethods.WINDOWPOS)m.GetLParam(typeof(NativeMethods.WINDOWPOS));
				// Unless the change already carries both SWP_NORELOCATE bits, position and size
				// are replaced and those bits cleared, so the system applies them.
				if ((wp.flags & SWP_NORELOCATE) != SWP_NORELOCATE)
				{
					Rectangle rc = GetMaxRectangle();
					wp.x = rc.X;
					wp.y = rc.Y;
					wp.cx = rc.Width;
					wp.cy = rc.Height;
					wp.flags &= ~SWP_NORELOCATE;
					Marshal.StructureToPtr(wp, m.LParam, false);
				}
			}
			return true;
		}

		/// <summary>
		/// The size, position, or place in the Z order has changed.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmWindowPosChanged(ref Message m)
		{
			bool ret = false;
			NativeMethods.WINDOWPOS wp = (NativeMethods.WINDOWPOS)m.GetLParam(typeof(NativeMethods.WINDOWPOS));
			// Only changes that include a size change redo the region. Pure moves and z-order
			// changes go to the default handler.
			if((wp.flags & 0x0001) == 0 )
			{
				this.SelectedButton = SB__MAX;
				// While m_bSuppressSizing is set, SetBoundsCore drops the bounds updates made
				// during base handling. The region is rebuilt both before and after.
				m_bSuppressSizing = true;
				UpdateRegion();
				base.WndProc(ref m);
				this.Invalidate();
				m_bSuppressSizing = false;
				UpdateRegion();
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// The user has clicked the mouse to cause some other application to be activated.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmSetCursor(ref Message m)
		{
			Cursor c;
			// Only the sizing hit codes get a cursor here; everything else goes to the default
			// procedure.
			switch (NativeMethods.LOWORD(m.LParam))
			{
				case NativeMethods.HTTOP:
				case NativeMethods.HTBOTTOM:
					c = Cursors.SizeNS;
					break;
				case NativeMethods.HTLEFT:
				case NativeMethods.HTRIGHT:
					c = Cursors.SizeWE;
					break;
				case NativeMethods.HTTOPLEFT:
				case NativeMethods.HTBOTTOMRIGHT:
					c = Cursors.SizeNWSE;
					break;
				case NativeMethods.HTTOPRIGHT:
				case NativeMethods.HTBOTTOMLEFT:
					c = Cursors.SizeNESW;
					break;
				default:
					return false;
			}
			NativeMethods.SetCursor(c.Handle);
			m.Result = (IntPtr)1;
			return true;
		}

		/// <summary>
		/// A command from the system menu has been selected, or a close command has been sent to the window.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		private bool OnWmSysCommand(ref Message m)
		{
			// The system uses the low four bits, so they are masked off. Move, key menu and
			// context help run the default handling with the caption style removed; all other
			// commands go to the default with the style as is.
			int nCommand = (int)m.WParam & 0xFFF0;
			
			switch (nCommand)
			{
				case NativeMethods.SC_MOVE:
				case 0xF100: // SC_KEYMENU
				case NativeMethods.SC_CONTEXTHELP:
					BaseWndProc(ref m);
					return true;
			}
			return false;
		}

		/// <summary>
		/// The user has clicked the right mouse button (right-clicked) in a window.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <returns></returns>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.Runtime.InteropServices.Marshal.Copy(System.Byte[],System.Int32,System.IntPtr,System.Int32)")
		]

		private bool OnWmCotextMenu(ref Message m)
		{
			// wParam equals this window only when the right-click did not land on a child.
			if (m.WParam == m.HWnd)
			{
				Point p = new Point(NativeMethods.LOWORD(m.LParam), NativeMethods.HIWORD(m.LParam));

				// A negative client Y means the point is in the caption, where the system menu is
				// shown.
				if (this.PointToClient(p).Y < 0)
				{
					IntPtr hMenu = NativeMethods.GetSystemMenu(this.Handle, false);
					if (hMenu != IntPtr.Zero)
					{
						const int TPM_RETURNCMD = 0x100;
						// TPM_RETURNCMD returns the chosen command instead of posting it, and zero
						// means nothing was chosen. The command is then sent as WM_SYSCOMMAND.
						int nID = TrackPopupMenu(hMenu, TPM_RETURNCMD, p.X, p.Y, 0, m.HWnd, IntPtr.Zero);
						if (nID != 0)
							NativeMethods.SendMessage(m.HWnd, NativeMethods.WM_SYSCOMMAND, nID, m.LParam);
					}
				return true;
				}
			}
			// Right-clicks elsewhere are left to the default procedure.
			return false;
		}

        /// <summary>
        /// The user has executed an action that causes the window composition status to change
        /// </summary>
        /// <param name="m"></param>
        private void OnCompositionChanged ( ref Message m )
        {
            // Re-read because DisableOffice2007Style depends on it. The region is dropped and the
            // handle recreated so the new state applies. handled stays false, so base also
            // receives the message.
            m_bCompositionEnabled = GetIsCompositionEnabled();
            this.Region = null;
            this.RecreateHandle();
        }
            
        

		private void BaseWndProc(ref Message m)
		{
			using (new CaptionManager(this, true))
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Cuts off the window region
		/// </summary>
		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
			MessageId="System.IntPtr.set_Size(System.Int32)")]
		private void UpdateRegion()
		{
		    if ( !this.IsHandleCreated )
                return;

            IntPtr handle = this.Handle;
            // Borderless forms get no region, so the whole rectangle is visible.
            if ( FormBorderStyle == FormBorderStyle.None )
            {
                NativeMethods.SetWindowRgn( handle, IntPtr.Zero, true );
                return;
            }
            // Don't worry if everything fails
            NativeMethods.RECT window = new NativeMethods.RECT();
            NativeMethods.GetWindowRect( ( int )handle, ref window );
            // Non-maximized forms and maximized MDI children get rounded top corners.
            if ( !IsMaximized || ( IsMaximized && IsMdiChild ) )
            {
                IntPtr rgn = NativeMethods.CreateRectRgn( 0, 0, window.Width + 1, window.Height + 1 );
                if ( rgn != IntPtr.Zero )
                {
                    // The round rectangle reaches CURVE_WIDTH / 2 below the window before it is
                    // ANDed with the plain rectangle. Only its top corners survive, and the bottom
                    // stays square. Example: for an 800 x 600 window the round rectangle is 801 x
                    // 607, while the plain one is 801 x 601.
                    IntPtr rgn2 = NativeMethods.CreateRoundRectRgn( 0, 0, window.Width + 1, window.Height + CURVE_WIDTH / 2 + 1, CURVE_WIDTH, CURVE_WIDTH );
                    if ( rgn2 != IntPtr.Zero )
                    {
                        if ( NativeMethods.CombineRgn( rgn, rgn, rgn2, ( int )NativeMethods.CombineRgnStyles.RGN_AND ) != 0 )
                        {
                            // After SetWindowRgn the system owns the region, so rgn is cleared to
                            // keep it from being deleted below.
                            NativeMethods.SetWindowRgn( handle, rgn, true );
                            rgn = IntPtr.Zero;
                        }
                        NativeMethods.DeleteObject( rgn2 );
                    }
                    NativeMethods.DeleteObject( rgn );
                }
                return;
            }

            Screen screen = Screen.FromHandle( handle );
            if ( screen == null )
                return;

            // Convert form bound into origin bound
            Rectangle wnd = new Rectangle( window.left, window.top, window.Width, window.Height );
            // Intersect these bounds
            Rectangle rc = Rectangle.Intersect( wnd, screen.WorkingArea );
            // Move origin bound to (0;0)
            rc.Offset( -wnd.X, -wnd.Y );
            // Calculate final region
            IntPtr ptr = NativeMethods.CreateRectRgn( rc.X, rc.Y, rc.Right, rc.Bottom );
            if ( ptr != IntPtr.Zero )
                NativeMethods.SetWindowRgn( handle, ptr, true );
        
		}

		/// <summary>
		/// Updates a frame of the window
		/// </summary>
		private void UpdateFrame()
		{
            // Dropping the cached layout makes the next FrameLayout read rebuild it from the
            // current settings.
            m_frameLayout = null;
			if (this.IsHandleCreated)
			{
				if (this.MdiParent != null)
				{
					// A maximized MDI child's strip is drawn in the parent's frame, so the
					// parent's frame is refreshed instead.
					if (this.WindowState == FormWindowState.Maximized)
					{						
						NativeMethods.SetWindowPos(this.MdiParent.Handle, IntPtr.Zero,
							0, 0, 0, 0, SWP_FRAME);
					}
					else
					{
						NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero,
							0, 0, 0, 0, SWP_FRAME);
					}
				}
				else
				{
					NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero,
						0, 0, 0, 0, SWP_FRAME);
				}
			}
		}

		/// <summary>
		/// Gets the state of the path of the form
		/// </summary>
		/// <returns>Path</returns>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private GraphicsPath GetFormPath()
		{
            GraphicsPath path = null;

            // Returns null unless the form is in the normal state.
            if ( this.WindowState == FormWindowState.Normal )
            {
                NativeMethods.RECT window = new NativeMethods.RECT();
                NativeMethods.GetWindowRect( ( int )this.Handle, ref window );
                path = this.GetFormPath( window.Width, window.Height );
            }
			return path;
		}

		/// <summary>
		/// Gets the state of the path of the form
		/// </summary>
		/// <param name="width">Width of the path</param>
		/// <param name="height">Height of the path</param>
		/// <returns>Path</returns>
		private GraphicsPath GetFormPath(int width, int height)
		{		
			GraphicsPath path = new GraphicsPath();
			// Only the top corners are rounded, with radius BORDER_WIDTH (arc diameter 12); the
			// sides and bottom are straight.
			int d = BORDER_WIDTH * 2;
			// Draw rounded corners
			path.AddArc(0, 0, d, d, 180, 90);
			path.AddLine(BORDER_WIDTH, 0, width - BORDER_WIDTH, 0);
			path.AddArc(width - d - 1, 0, d, d, -89, 89);
			path.AddLine(width, BORDER_WIDTH, width, height);
			path.AddLine(width, height, 0, height);
			path.CloseFigure();
			
			return path;
		}

		/// <summary>
		/// Gets the points of the rounded polygon
		/// </summary>
		/// <param name="rc"></param>
		/// <param name="radius"></param>
		/// <returns></returns>
		private Point[] GetRoundedPolygon(Rectangle rc, int radius)
		{
			int left = rc.X;
			int top = rc.Y;
			// Right and bottom are inclusive, so the polygon stays inside rc. Example: rc (0, 0,
			// 10, 10) with radius 1 cuts the top corners at (0, 1)-(1, 0) and (8, 0)-(9, 1).
			int right = rc.Right - 1;
			int bottom = rc.Bottom - 1;

			return new Point[] { 
				new Point(left, top + radius),
				new Point(left + radius, top),
				new Point(right - radius, top),
				new Point(right, top + radius),

				new Point(right, bottom - radius),
				new Point(right - radius, bottom),
				new Point(left + radius, bottom),
				new Point(left, bottom - radius)
			};
		}

		/// <summary>
		/// Invalidates the a frame
		/// </summary>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private void InvalidateFrame()
		{
			if (this.IsHandleCreated)
				NativeMethods.RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, 
					NativeMethods.RDW_FRAME | NativeMethods.RDW_INVALIDATE);			
		}

		/// <summary>
		/// Gets where the specified screen point is from
		/// </summary>
		/// <param name="x">The x-coordinate of cursor</param>
		/// <param name="y">The y-coordinate of cursor</param>
		/// <returns></returns>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private int GetHitTest(int x, int y)
		{
			NativeMethods.RECT window = new NativeMethods.RECT();
			NativeMethods.GetWindowRect((int)this.Handle, ref window);

			if ( NativeMethods.PtInRect( ref window, new NativeMethods.POINT( x, y ) ) )
			{
				int xLeft	= x - window.left;
				int yUp		= y - window.top;
				int xRight	= window.Width - xLeft;
				int yDown	= window.Height - yUp;

				FrameLayoutInfo layout = this.FrameLayout;
				int nTitleHeight = layout.CaptionHeight;
				int nBorderWidth = layout.BorderWidth;
				
				// A point is in the frame when it lies within the border on the left, right or
				// bottom, or above the caption bottom. Corners use the caption height, so the
				// whole caption-high strip at each side is a diagonal sizing corner. Example with
				// border 6 and caption 31: 3 px from the left and 20 px from the top gives
				// HTTOPLEFT; 10 px from the left and 3 px from the top gives HTTOP.
				if (xLeft < nBorderWidth || xRight < nBorderWidth ||
					yUp < nTitleHeight || yDown < nBorderWidth)
				{
					// Sizing hits apply only in the normal state with WS_SIZEBOX. Maximized,
					// minimized and fixed windows fall through to the caption tests.
					if (this.IsSizeable)
					{
						if (xLeft < nBorderWidth)
						{
							if (yUp < nTitleHeight)
								return NativeMethods.HTTOPLEFT;
							if (yDown < nBorderWidth)
								return NativeMethods.HTBOTTOMLEFT;
							return NativeMethods.HTLEFT;
						}
						if (xRight < nBorderWidth)
						{
							if (yUp < nTitleHeight)
								return NativeMethods.HTTOPRIGHT;
							if (yDown < nBorderWidth)
								return NativeMethods.HTBOTTOMRIGHT;
							return NativeMethods.HTRIGHT;
						}
						if (yUp < nBorderWidth)
							return NativeMethods.HTTOP;
						if (yDown < nBorderWidth)
							return NativeMethods.HTBOTTOM;
					}
					// Within the title, the icon and buttons are tested before the plain caption,
					// so a press on a button never becomes a caption drag.
					if (yUp < TitleHeight)
					{
						if (layout.IconBox.Contains(xLeft, yUp))
							return NativeMethods.HTSYSMENU;
						if (layout.CloseBox.Contains(xLeft, yUp))
							return NativeMethods.HTCLOSE;
						if (layout.MaximizeBox.Contains(xLeft, yUp))
							return NativeMethods.HTMAXBUTTON;
						if (layout.MinimizeBox.Contains(xLeft, yUp))
							return NativeMethods.HTMINBUTTON;
						if (layout.HelpButton.Contains(xLeft, yUp))
							return NativeMethods.HTHELP;
						return NativeMethods.HTCAPTION;
					}
					// Points below the title but inside the caption (the strip of a maximized MDI
					// child), or in a non-sizable border, report HTMENU.
					return 5; // HTMENU
				}
			}
			// HTNOWHERE makes OnWmNcHitTest defer to the default procedure.
			return NativeMethods.HTNOWHERE;
		}

		/// <summary>
		/// Gets the ID of button which is nested in a title bar and defined by LPARAM value
		/// </summary>
		/// <param name="points">LPARAM value</param>
		/// <returns></returns>
		private int GetButtonId(IntPtr points)
		{
			int x = NativeMethods.LOWORD(points);
			int y = NativeMethods.HIWORD(points);
			
			return GetButtonId(new Point(x, y));
		}

		/// <summary>
		/// Gets the ID of button which is nested in a title bar and defined by the screen's coordinates of the cursor
		/// </summary>
		/// <param name="screenPoint">Screen's coordinates of the cursor</param>
		/// <returns></returns>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private int GetButtonId(Point screenPoint)
		{
			NativeMethods.RECT window = new NativeMethods.RECT();
			NativeMethods.GetWindowRect((int)this.Handle, ref window);
			// Button rectangles are relative to the window's top-left corner, so the screen point
			// is shifted by the window origin first.
			int x = screenPoint.X - window.left;
			int y = screenPoint.Y - window.top;

			FrameLayoutInfo layout = this.FrameLayout;
			// The form's own buttons are tested before the MDI child strip buttons.
			if (layout.CloseBox.Contains(x, y))
				return SB_CLOSE;
			if (layout.MaximizeBox.Contains(x, y))
				return this.MaximizeButton;
			if (layout.MinimizeBox.Contains(x, y))
				return this.MinimizeButton;
			if (layout.HelpButton.Contains(x, y))
				return SB_HELPBUTTON;
			if (layout.MdiMaximizeBox.Contains(x, y))
				return SB_MDIRESTORE;
			if (layout.MdiMinimizeBox.Contains(x, y))
				return SB_MDIMINIMIZE;
			if (layout.MdiCloseBox.Contains(x, y))
				return SB_MDICLOSE;
			if (layout.MdiHelpButton.Contains(x, y))
				return SB_MDIHELPBUTTON;

			// SB__MAX means no button is under the point.
			return SB__MAX;
		}

		/// <summary>
		/// Determines whether a button is enable
		/// </summary>
		/// <param name="button">Button ID</param>
		/// <returns>Enable state</returns>
		private bool IsButtonEnabled(int button)
		{
			bool bEnabled = true;

			// The help button and the MDI close, restore and help buttons are always enabled.
			switch (button)
			{
				case SB_MAXIMIZE:
					bEnabled = this.MaximizeBox;
					break;

				case SB_MINIMIZE:
					bEnabled = this.MinimizeBox;
					break;
				
				case SB_CLOSE:
					bEnabled = this.CloseBox;
					break;

				case SB_MDIMINIMIZE:
					if (this.IsMdiContainer)
					{
						Form ActiveMdi = this.ActiveMdiChild;
						if (ActiveMdi != null)
							bEnabled = ActiveMdi.MinimizeBox;
					}
					break;
			}
			return bEnabled;
		}

		/// <summary>
		/// Draws the form in accordance with MFC v7.0 settings.
		/// </summary>
		/// <param name="g">Graphics object</param>
		private void DrawFrame(Graphics g, Rectangle rc)
		{
			DrawFrameBackground(g, rc);
			DrawFrameCaption(g, rc);
			if (this.FormBorderStyle != FormBorderStyle.None)
				DrawFrameBorders(g, rc);
		}

		/// <summary>
		/// Draws the background of the form
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		private void DrawFrameBackground(Graphics g, Rectangle rc)
		{
			// Get the color scheme values of the Office2007 colors
			Office2007Colors colorTable = ColorTable;

			#region Sets the Color depending upon the ColorScheme
			// Under the Managed scheme, a snapshot of the table is kept and refreshed whenever the
			// table is not flagged isManagedColorNotAlive. While it is flagged, the snapshot
			// colours are used.
			if ( colorTable != null && Office2007Colors.ManagedBaseColor != Color.Empty && ColorScheme == Office2007Theme.Managed )
			{
				if ( this.managedColorTable == null || colorTable.isManagedColorNotAlive == false )
				{
					this.managedColorTable = colorTable;
				}
			}

			bool useManagedColors = colorTable != null && this.managedColorTable != null
				&& Office2007Colors.ManagedBaseColor != Color.Empty
				&& colorTable.isManagedColorNotAlive && ColorScheme == Office2007Theme.Managed;

			Color clBegin = Color.Empty, clEnd = Color.Empty;
			if ( useManagedColors )
			{
				clBegin = IsActive ? this.managedColorTable.ActiveTitleGradientBegin : this.managedColorTable.InactiveTitleGradientBegin;
				clEnd = IsActive ? this.managedColorTable.ActiveTitleGradientEnd : this.managedColorTable.InactiveTitleGradientEnd;
			}
			else
			{
				clBegin = IsActive ? colorTable.ActiveTitleGradientBegin : colorTable.InactiveTitleGradientBegin;
				clEnd = IsActive ? colorTable.ActiveTitleGradientEnd : colorTable.InactiveTitleGradientEnd;
			}
			
			// A form with no text and no control box paints its caption in the border colour, so
			// no title band shows.
			if ( this.Text == string.Empty && this.ControlBox == false )
			{
				Color borderClr = IsActive ? colorTable.ActiveFormBorderColor : colorTable.InactiveFormBorderColor;
				clEnd = borderClr;
				clBegin = borderClr;
			}
			#endregion
			
            // Starts one pixel further left and one wider to cover the leftmost column.
            int nLeft = rc.Left - 1;
            int nWidth = rc.Width + 1;

            // Matches the caption height in FrameLayoutInfo: the title plus titlePadding when
            // maximized and top-level.
            int nCaptionHeight = this.TitleHeight + ( ( this.WindowState == FormWindowState.Maximized && !this.IsMdiChild ) ? titlePadding : 0 );

            if ( nCaptionHeight > 0 )
            {
                // The brush rectangle is one pixel wide and caption-high, so the gradient runs
                // vertically over exactly the caption.
                using ( LinearGradientBrush brush = new LinearGradientBrush( new Rectangle( 0, rc.Top, 1, nCaptionHeight ), clBegin, clEnd, 90f ) )
                {
                    brush.Blend = m_blTitle;
                    g.FillRectangle( brush, new Rectangle( nLeft, rc.Top, nWidth, nCaptionHeight ) );
                }

                if ( this.IsMdiContainer )
                {
                    Form activeMdiChild = this.ActiveMdiChild;
                    // A maximized MDI child's strip is painted below the caption with the same
                    // gradient, and the border fill starts below it.
                    if ( activeMdiChild != null && activeMdiChild.WindowState == FormWindowState.Maximized )
                    {
                        Office2007Form child = this.ActiveMdiChild as Office2007Form;

                        int nChildTitleHeight = ( child == null
                            ? this.FrameLayout.m_rcIcon.Height + TEXT_MARGIN : child.CaptionBarHeight );
                        using ( LinearGradientBrush brush = new LinearGradientBrush( new Rectangle( 0, nCaptionHeight, 1, nChildTitleHeight ), clBegin, clEnd, 90f ) )
                        {
                            brush.Blend = m_blTitle;
                            g.FillRectangle( brush, new Rectangle( nLeft, nCaptionHeight, nWidth, nChildTitleHeight ) );
                            nCaptionHeight += nChildTitleHeight;
                        }
                    }
                }
            }
			
			//Draw the Frame
			if ( useManagedColors )
			{
				using ( Brush brush = new SolidBrush( IsActive ? this.managedColorTable.ActiveFormBorderColor : this.managedColorTable.InactiveFormBorderColor ) )
				{
					g.FillRectangle( brush, new Rectangle( nLeft, rc.Top + nCaptionHeight, nWidth, rc.Height - nCaptionHeight ) );
				}
			}
            else
            {
                using ( Brush brush = new SolidBrush( IsActive ? colorTable.ActiveFormBorderColor : colorTable.InactiveFormBorderColor ) )
                {
                    g.FillRectangle( brush, new Rectangle( nLeft, rc.Top + nCaptionHeight, nWidth, rc.Height - nCaptionHeight ) );
                }
            }
			// Clearing the flag lets the next paint take a fresh snapshot.
			colorTable.isManagedColorNotAlive = false;		
		}
		
		/// <summary>
		/// Draws the caption of the form
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		[SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
			MessageId="System.IntPtr.set_Size(System.Int32)")]
		private void DrawFrameCaption(Graphics g, Rectangle rc)
		{
			FrameLayoutInfo layout = this.FrameLayout;
            // Above 96 DPI the icon is centred on the text box height instead of its layout
            // position.
            if ( g.DpiX > 96 )
            {
                Rectangle rcIcon = new Rectangle( layout.IconBox.X, layout.TextBox.Y + ( layout.TextBox.Height - layout.IconBox.Height ) / 2 - 1, layout.IconBox.Width, layout.IconBox.Height );
                DrawFrameIcon( g, rcIcon );
            }
            else
                DrawFrameIcon( g, layout.IconBox );

			DrawFrameButton(g, layout.CloseBox, SB_CLOSE,    this.CloseBox);

			// HideCaptionButtons hides only maximize and minimize; close and help are still drawn.
			if(!this.HideCaptionButtons)
				DrawFrameButton(g, layout.MaximizeBox, this.MaximizeButton, this.MaximizeBox);

			if(!this.HideCaptionButtons)
				DrawFrameButton(g, layout.MinimizeBox, this.MinimizeButton, this.MinimizeBox);

			DrawFrameButton(g, layout.HelpButton, 
				SB_HELPBUTTON, this.HelpButton);
			
			if (this.IsMdiContainer)
			{
				Form ActiveMdi = this.ActiveMdiChild;
				if (ActiveMdi != null && ActiveMdi.WindowState == FormWindowState.Maximized)
				{
					DrawFrameIcon(g, layout.MdiIconBox);
					DrawFrameButton(g, layout.MdiCloseBox,    SB_MDICLOSE,    this.GetCloseBox(ActiveMdi));
					DrawFrameButton(g, layout.MdiMaximizeBox, SB_MDIRESTORE,  ActiveMdi.MaximizeBox);
					DrawFrameButton(g, layout.MdiMinimizeBox, SB_MDIMINIMIZE, ActiveMdi.MinimizeBox);
					DrawFrameButton(g, layout.MdiHelpButton,  
						SB_MDIHELPBUTTON, ActiveMdi.HelpButton);
				}
			}
			
			DrawFrameText(g, layout.TextBox);
		}
		
		/// <summary>
		/// Draws the icon of the form
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		private void DrawFrameIcon(Graphics g, Rectangle rc)
		{
			if (rc.Width > 0 && rc.Height > 0 && this.Icon != null)
			{
				Icon icon = new Icon(this.Icon, rc.Size);
				if (icon != null)
				{
					// Mirrors X for right-to-left. Example: on an 800 px wide form, an icon at X 6
					// and 16 wide moves to X 778.
					if (this.IsRightToLeft)
						rc.X = this.Width - rc.Right;
					g.DrawIcon(icon, rc);
				}
			}
		}

		/// <summary>
		/// Draws the button of the form
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		/// <param name="buttonId">Button ID</param>
		/// <param name="bEnabled">Enabled state</param>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private void DrawFrameButton(Graphics g, Rectangle rc, int buttonId, bool bEnabled)
		{
			if (rc.Width > 0 && rc.Height > 0)
			{
                
				Image buttonImg = this.GetButtonImage(buttonId);
                

				if (buttonImg != null)
				{
					Size buttonSize = new Size( buttonImg.Size.Width * (int)this.FrameLayout.DPIScaling, buttonImg.Size.Height * (int)this.FrameLayout.DPIScaling );

					// The glyph is centred in its box. Non-help glyphs sit 1 px lower, and all
					// shift 1 px left for right-to-left. Example: a 19 x 18 box with a 9 x 9 glyph
					// gives an offset of 5 across and 4 + 1 down.
					int x = rc.X + (rc.Width - buttonSize.Width) / 2 - (this.IsRightToLeft ? 1 : 0);
					int yModifier = (buttonId == SB_HELPBUTTON || buttonId == SB_MDIHELPBUTTON ? 0 : 1);
					int y = rc.Y + (rc.Height - buttonSize.Height) / 2 + yModifier;
	
					if (bEnabled)
					{
						// Hover and press backgrounds are drawn only for enabled buttons. The
						// pressed look needs the button to be both highlighted and pressed.
						if (this.HighlightedButton == buttonId)
						{
							if (this.PressedButton == buttonId)
								DrawFrameButtonBackgroundPressed(g, ref rc);
							else
								DrawFrameButtonBackgroundSelected(g, ref rc);
						}
						g.DrawImage(buttonImg, x, y, buttonSize.Width, buttonSize.Height);						
					}
					else
					{
                        if ( this.FrameLayout != null && this.FrameLayout.DPIScaling > 1 && this.FrameLayout.isDpiSettingsEnabled )
                        {
                            // Above scale 1, disabled glyphs are resized to 10 times the scale and
                            // drawn shifted up and left by the scale. Example: at scale 2 the
                            // glyph is 20 x 20 and drawn 2 px up and left.
                            buttonImg = ChangeSize( buttonImg, new Size( (int)( this.FrameLayout.DPIScaling * 10 ), (int)( this.FrameLayout.DPIScaling * 10 ) ) );
                            ControlPaint.DrawImageDisabled( g, buttonImg, (int)( x - this.FrameLayout.DPIScaling ), (int)( y - this.FrameLayout.DPIScaling ), Color.White );
                        }
                        else
							ControlPaint.DrawImageDisabled(g, buttonImg, x, y, Color.White);
					}
				}
			}
		}

        internal static Image ChangeSize ( Image img, Size size )
        {
            return new Bitmap( img, size );
        }

		/// <summary>
		/// Draws the background of the selected button 
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		private void DrawFrameButtonBackgroundSelected(Graphics g, ref Rectangle rc)
		{
			System.Drawing.Drawing2D.SmoothingMode smoothingMode = g.SmoothingMode;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			Office2007Colors cols = this.ColorTable;
			DrawFrameButtonGradient(g, ref rc,
				cols.SystemButtonSelectedGradientBegin, cols.SystemButtonSelectedGradientEnd);
			DrawFrameButtonBorder(g, ref rc, cols.SystemButtonBorderSelected);

			g.SmoothingMode = smoothingMode;
		}

		/// <summary>
		/// Draws the background of the pressed button 
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		private void DrawFrameButtonBackgroundPressed(Graphics g, ref Rectangle rc)
		{
			System.Drawing.Drawing2D.SmoothingMode smoothingMode = g.SmoothingMode;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			Office2007Colors cols = this.ColorTable;
			DrawFrameButtonGradient(g, ref rc, 
				cols.SystemButtonPressedGradientBegin, cols.SystemButtonPressedGradientEnd);
			DrawFrameButtonFlash(g, ref rc);
			DrawFrameButtonBorder(g, ref rc, cols.SystemButtonBorderPressed);
			
			g.SmoothingMode = smoothingMode;
		}

		/// <summary>
		/// Draws the background of the frame as 3D button
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		/// <param name="clBegin">Background's beginning color</param>
		/// <param name="clEnd">Background's ending color</param>
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private void DrawFrameButtonGradient(Graphics g, ref Rectangle rc, Color clBegin, Color clEnd)
		{
			// Region.FromHrgn copies the region, so the GDI handle is deleted afterwards.
			IntPtr hRgnRound = NativeMethods.CreateRoundRectRgn(rc.X, rc.Y, rc.Right, rc.Bottom, 2, 2);
			if (hRgnRound != IntPtr.Zero)
			{
				using (Region region = Region.FromHrgn(hRgnRound))
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(rc.X, rc.Y, 1, rc.Height), clBegin, clEnd, 90f))
					{
						brush.Blend = m_blFrameButton;
						brush.WrapMode = WrapMode.TileFlipY;
						g.FillRegion(brush, region);
					}
				}
				NativeMethods.DeleteObject(hRgnRound);
			}
		}

		/// <summary>
		/// Draws the flash of the frame button
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>

		private void DrawFrameButtonFlash(Graphics g, ref Rectangle rc)
		{
			// The ellipse starts at 3/5 of the height, so only its upper part falls inside rc and
			// the glow sits along the bottom.
			Rectangle rcFlash = new Rectangle(rc.X, rc.Y + rc.Height * 3 / 5, rc.Width, rc.Height);
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(rcFlash);
				using (PathGradientBrush brush = new PathGradientBrush(path))
				{
					brush.CenterColor = Color.White;
					brush.SurroundColors = new Color[]{ Color.Transparent };
					g.FillRectangle(brush, rc);
				}
			}
		}

		/// <summary>
		/// Draws the border of the frame button
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		/// <param name="color">Border's color</param>
		private void DrawFrameButtonBorder(Graphics g, ref Rectangle rc, Color color)
		{
			using (LinearGradientBrush mask = new LinearGradientBrush(
					   new Rectangle(rc.X, rc.Y, 1, rc.Height),
					   Color.White, Color.Transparent, 90f))
			{
				mask.Blend = m_blFrameButtonBorder;
				using (Pen pen = new Pen(mask))
				{
					// The inner highlight is inset one pixel and fades towards top and bottom
					// through m_blFrameButtonBorder.
					g.DrawRectangle(pen, rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
				}
			}

			using (Pen pen = new Pen(color))
			{
				g.DrawPolygon(pen, this.GetRoundedPolygon(rc, 1));
			}
		}

		/// <summary>
		/// Draws the text of the form
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
        private void DrawFrameText ( Graphics g, Rectangle rc )
        {
            if ( rc.Width > 0 && rc.Height > 0 )
            {
                string szText = this.Text;

                try
                {
                    int language = InputLanguage.CurrentInputLanguage.Culture.LCID;
                    if ( this.RightToLeft == RightToLeft.Yes )
                    {
                        // For the two listed input-language identifiers under RightToLeft.Yes, a
                        // trailing period moves to the front. Example: "Title." becomes ".Title"
                        // and "Title.]" becomes "[.Title". In the first case only the text before
                        // the first period is kept, so "a.b." becomes ".a".
                        if ( language == 1037 || language == 13 )
                        {
                            string s2 = string.Empty;
                            if ( szText.EndsWith( "." ) )
                            {
                                s2 = szText.Split( '.' )[0];
                                szText = "." + s2;
                            }
                            else if ( szText.EndsWith( ".]" ) )
                            {
                                int ind = szText.LastIndexOf( '.' );
                                s2 = szText.Remove( ind, 2 );
                                szText = "[." + s2;
                            }
                        }
                    }
                }
                catch ( Exception e )
                {
                    // Failures are reported through Application.OnThreadException and the paint
                    // goes on.
                    Application.OnThreadException( e );
                }
                // Draws only non empty text
                if ( szText != string.Empty )
                {
                    // Text goes through the HDC; the Graphics object is not used again until
                    // ReleaseHdc.
                    IntPtr hdc = g.GetHdc();
                    IntPtr hfont = this.CaptionFontInternal;
                    if ( hfont != IntPtr.Zero )
                    {
                        int prevBk = NativeMethods.SetBkMode( hdc, 1 );
                        int prevColor = 0;
                        // A CaptionForeColor equal to the scheme text colour is treated as the
                        // scheme colour.
                        if ( this.captionForeColor != Color.Empty && this.captionForeColor != this.ColorTable.FormTextColor )
                        {
                            prevColor = NativeMethods.SetTextColor( hdc, ColorTranslator.ToWin32( this.captionForeColor ) );
                        }
                        else
                            prevColor = NativeMethods.SetTextColor( hdc, ColorTranslator.ToWin32( this.ColorTable.FormTextColor ) );

                        IntPtr prevFont = NativeMethods.SelectObject( hdc, hfont );

                        int nFormat = ( DT_VCENTER | DT_SINGLELINE | DT_END_ELLIPSIS | DT_NOPREFIX );

                        switch ( this.m_captionAlign )
                        {
                            case HorizontalAlignment.Center:
                                nFormat |= DT_CENTER;
                                break;
                            default:
                                // Right alignment applies when exactly one of these holds:
                                // RightToLeft.Yes without mirrored layout, or CaptionAlign Right.
                                // Example: RightToLeft.Yes, unmirrored, with Left gives
                                // right-aligned text; the same with Right gives left-aligned text.
                                // Center ignores both.
                                if ( ( this.RightToLeft == RightToLeft.Yes && !this.IsRightToLeft ) ^ this.m_captionAlign == HorizontalAlignment.Right )
                                {
                                    nFormat |= DT_RIGHT;
                                }
                                break;
                        }

                        NativeMethods.RECT r = new NativeMethods.RECT( rc );
                        NativeMethods.DrawText ( hdc, szText, szText.Length, ref r, nFormat );
                        // Font, text colour and background mode are restored before the HFONT is
                        // deleted, so a selected font is never deleted.
                        NativeMethods.SelectObject( hdc, prevFont );
                        NativeMethods.SetTextColor ( hdc, prevColor );
                        NativeMethods.SetBkMode( hdc, prevBk );
                        NativeMethods.DeleteObject( hfont );
                    }
                    g.ReleaseHdc( hdc );
                }
            }
        }
		
		/// <summary>
		/// Draws the borders of the frame
		/// </summary>
		/// <param name="g">Graphics object</param>
		/// <param name="rc">Rectangle specifying the frame</param>
		private void DrawFrameBorders(Graphics g, Rectangle rc)
		{
			System.Drawing.Drawing2D.SmoothingMode smoothingMode = g.SmoothingMode;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// The rounded outline is drawn only when not maximized.
			if (this.WindowState != FormWindowState.Maximized)
			{
				GraphicsPath path = GetFormPath(rc.Width - 1, rc.Height - 1);
				if (path != null)
				{
					g.DrawPath(m_pBorder, path);
					path.Dispose();
				}
			}
			int leftCaption = rc.Left + 1;
			int rightCaption = rc.Right - 1;
            // The separator pair sits on the last two pixel rows of the title.
            int y = rc.Top + this.TitleHeight - 2 + ( ( this.WindowState == FormWindowState.Maximized && !this.IsMdiChild ) ? titlePadding : 0 );
            // Draws captions only for non-tool windows
			if (this.Text != string.Empty || this.ControlBox)
			{
				g.DrawLine(m_pSeparatorDark, leftCaption, y, rightCaption, y);
				g.DrawLine(m_pSeparatorLight, leftCaption, y + 1, rightCaption, y + 1);
			}
			g.SmoothingMode = smoothingMode;
		}

		/// <summary>
		/// Determine frame of the maximized window
		/// </summary>
		/// <returns>Frame of the maximized window</returns>
		private Rectangle GetMaxRectangle()
		{
			// Top-level forms maximize into the desktop working area. Other windows use the
			// parent's client area.
			Rectangle rc = this.TopLevel == true ? this.DesktopRectangle : this.ParentClientRectangle;
			int nBorderWidth = this.FrameLayout.BorderWidth;
			
			if (this.IsMdiChild)
			{
				// An MDI child grows by its own caption and borders, so its client area fills the
				// parent's client area exactly.
				rc.X -= nBorderWidth;
				rc.Y -= this.CaptionHeight;
				rc.Width += 2*nBorderWidth;
				rc.Height += this.CaptionHeight + nBorderWidth;
			}
			else
			{
				// A top-level form is widened by one border on every side, so the borders fall
				// outside the working area. Example: a 1920 x 1040 working area with border 6
				// gives (-6, -6, 1932, 1052).
				rc = new Rectangle(-nBorderWidth, -nBorderWidth, rc.Width + 2 * nBorderWidth, rc.Height + 2 * nBorderWidth);
			}
			return rc;
		}

		/// <summary>
		/// Gets the image of the specified button of the frame
		/// </summary>
		/// <param name="buttonID">Button Id</param>
		/// <returns>Button's image</returns>
		private Image GetButtonImage(int buttonID)
		{
			Image image = null;
			
			switch (buttonID)
			{
				case SB_HELPBUTTON:
				case SB_MDIHELPBUTTON:
					image = m_bmpHelpButton;
					break;
					
				default:
					// Negative schemes (shown as Managed) use the Blue tiles.
					int nTheme = (int)(this.m_theme < 0 ? Office2007Theme.Blue : this.m_theme);
					try
					{
						// The index is four tiles per scheme plus the low four bits of the id, so
						// an MDI id uses the same glyph as its own-form counterpart. Example:
						// scheme value 2 with SB_MDIMINIMIZE 18 gives 2 * 4 + 2 = 10.
						image = m_systemButtons.Images[nTheme*4 + (buttonID & 0xF)];
					}
					catch(ArgumentOutOfRangeException)
					{						
						// If the list has lost its images, it is reloaded from the resource and
						// the lookup retried once. Other failures leave the image null, and the
						// button is not drawn.
						UpdateSystemButtonsImages();
						image = m_systemButtons.Images[nTheme*4 + (buttonID & 0xF)];
					}
					catch
					{}
					break;
			}
			return image;
		}

		private void UpdateSystemButtonsImages()
		{
			// Rebuilds the shared static list the same way as the static constructor, so it
			// affects every form.
			m_systemButtons.Images.Clear();
			m_systemButtons = null;
			Bitmap icons = new Bitmap(typeof(Office2007Form).Assembly.GetManifestResourceStream(
								"Syncfusion.Windows.Forms.Office2007Form.SystemButtons.bmp"));
			m_systemButtons = new ImageList();
			m_systemButtons.ImageSize = new Size(9, 9);
			m_systemButtons.Images.AddStrip(icons);
			m_systemButtons.TransparentColor = Color.Magenta;
		}
		/// <summary>
		/// Gets the window command for the specified button
		/// </summary>
		/// <param name="buttonID">Button Id</param>
		/// <returns>Window command</returns>
		private int GetButtonCommand(int buttonID)
		{
			int nCommand = 0;
			
			switch (buttonID)
			{
				case  SB_HELPBUTTON:
				case  SB_MDIHELPBUTTON:
					nCommand = m_iSystemHelpCommand;
					break;
				
				default:
					// Masking with 3 maps the MDI ids onto the same commands: SB_MDICLOSE 16 gives
					// 0 (close), SB_MDIMINIMIZE 18 gives 2 (minimize), SB_MDIRESTORE 19 gives 3
					// (restore).
					nCommand = m_systemCommands[buttonID &= 0x3];
					break;
			}
			return nCommand;
		}
		
		/// <summary>
		/// A window has been selected to be moved by the user.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		private void MoveWindow(ref Message m)
		{
			if (this.WindowState != FormWindowState.Maximized)
				NativeMethods.SendMessage(m.HWnd, NativeMethods.WM_SYSCOMMAND, NativeMethods.SC_MOVE + NativeMethods.HTCAPTION, m.LParam);
		}

		/// <summary>
		/// A window has been selected to be sized by the user.
		/// </summary>
		/// <param name="m">The Windows Message to process</param>
		/// <param name="direction">Sizing mode</param>
		private void SizeWindow(ref Message m, int direction)
		{
			NativeMethods.SendMessage(m.HWnd, NativeMethods.WM_SYSCOMMAND, NativeMethods.SC_SIZE + direction, m.LParam);
		}

		#endregion

        /// <summary>
        /// To identify whether the composition is enabled or disabled.
        /// </summary>
        /// <returns>true if the composition is enabled on current window; o/w false</returns>
        internal bool GetIsCompositionEnabled ()
        {
            bool isEnabled = false;
            // DWM exists only from major version 6, so earlier systems report false.
            if ( Environment.OSVersion.Version.Major >= 6 )
            {
                DwmIsCompositionEnabled( ref isEnabled );
            }
            return isEnabled;
        }

		#region Utilities
		[
			SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
				MessageId="System.IntPtr.set_Size(System.Int32)")
		]
		private static IntPtr GetClassLongPtr(IntPtr hWnd, int nIndex)
		{
			// IntPtr.Size picks the entry point that matches the process bitness.
			if (IntPtr.Size > 4)
				return GetClassLongPtr64(hWnd, nIndex);
			return new IntPtr(GetClassLongPtr32(hWnd, nIndex));
		}
		
		/// <summary>
		/// Invalidates the form when the scheme background color is used.
		/// </summary>
		private void InvalidateOnDemand()
		{
			if(UseOffice2007SchemeBackColor)
				Invalidate();
		}

		/// <summary>
		/// Called when the color scheme has been changed.
		/// </summary>
		protected virtual void OnColorSchemeChanged()
		{
			InvalidateFrame();
			InvalidateOnDemand();
		}

		private bool ShouldSerializeColorScheme()
		{
			// Negative schemes (Managed) are not serialized.
			return (int)m_theme >= 0;
		}

		private bool ShouldSerialzeCaptionHeight()
		{
			return CaptionBarHeight != 31;
		}

		private void ResetCaptionBarHeight()
		{
			CaptionBarHeight = 31;
		}

		private void ResetColorScheme()
		{
			m_theme = Office2007Theme.Managed;
		}

		private bool ShouldSerializeCaptionFont()
		{
			return m_captionFont != null;
		}

		private void ResetCaptionFont()
		{
			CaptionFont = null;
		}
		#endregion

		#region Inner structures
		/// <summary>
		/// Represents a frame layout information
		/// </summary>
		private class FrameLayoutInfo
		{
			#region Fields
            [DllImport ( "gdi32.dll" )]
            internal static extern int GetDeviceCaps ( IntPtr hdc, int nIndex );

            [DllImport ( "User32.dll", EntryPoint = "AdjustWindowRectEx", CharSet = CharSet.Auto )]
            private static extern bool AdjustWindowRectEx ( ref NativeMethods.RECT rc, int dwStyle, bool bMenu, int dwExStyle );

            private float RetrieveDPIValue()
            {
                IntPtr hDC = System.Drawing.Graphics.FromHwnd( IntPtr.Zero ).GetHdc();
                int LOGPIXELSX = GetDeviceCaps( hDC, (int)DeviceCap.X );
                float screenRes = GetDeviceCaps( hDC, (int)DeviceCap.Y ) / (float)LOGPIXELSX;
                return screenRes;
            }
            internal bool isDpiSettingsEnabled = false;

            internal double DPIScaling = 1;
			private Office2007Form m_form;
			private Rectangle m_rcText      = Rectangle.Empty;
			public  Rectangle m_rcIcon      = Rectangle.Empty;
			public  Rectangle m_rcMin       = Rectangle.Empty;
			public  Rectangle m_rcMax       = Rectangle.Empty;
			public  Rectangle m_rcClose     = Rectangle.Empty;
			public  Rectangle m_rcHelpButton= Rectangle.Empty;
			public  Rectangle m_rcMdiIcon   = Rectangle.Empty;
			public  Rectangle m_rcMdiMin    = Rectangle.Empty;
			public  Rectangle m_rcMdiMax    = Rectangle.Empty;
			public  Rectangle m_rcMdiClose  = Rectangle.Empty;
			public  Rectangle m_rcMdiHelpButton = Rectangle.Empty;
			
			private int m_titleHeight     = 0;
			private int m_captionHeight   = 0;
			private int m_captionMinWidth = 0;
			private int m_iBorderWidth    = BORDER_WIDTH;
			#endregion

			#region Constructor
			public FrameLayoutInfo(Office2007Form form)
			{
				m_form = form;
			}
			#endregion

			#region Methods
			/// <summary>
			/// Calculates a frame layout using the form and client sizes, that are defined by the windows
			/// style and size of the form. Cancels these calculations if the form does not have a border
			/// </summary>
			/// <param name="width">Form width, in pixels</param>
			/// <param name="height">Form height, in pixels</param>
			[
				SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
					MessageId="System.Drawing.Size.op_Inequality(System.Drawing.Size,System.Drawing.Size)")
			]
			public void PerformLayout(int width, int height)
			{
				// Every rectangle is reset first, so a button that is not shown has an empty
				// rectangle and never matches a hit test.
				m_titleHeight     = 0;
				m_captionHeight   = 0;
				m_captionMinWidth = 0;
				m_rcIcon          = Rectangle.Empty;
				m_rcMin           = Rectangle.Empty;
				m_rcMax           = Rectangle.Empty;
				m_rcClose         = Rectangle.Empty;
				m_rcHelpButton    = Rectangle.Empty;
				m_rcMdiIcon       = Rectangle.Empty;
				m_rcMdiMin        = Rectangle.Empty;
				m_rcMdiMax        = Rectangle.Empty;
				m_rcMdiClose      = Rectangle.Empty;
				m_rcMdiHelpButton = Rectangle.Empty;
				m_rcText          = Rectangle.Empty;
				
				bool bBorderNone = m_form.FormBorderStyle == FormBorderStyle.None;
				m_iBorderWidth  = bBorderNone ? 0 : BORDER_WIDTH;

                Size iconSize = SystemInformation.SmallIconSize;
                // Touch mode enlarges the button boxes by 10 px. Without it, a DPI scale above 1
                // marks the layout as DPI-scaled for disabled-button drawing.
                if (m_form.EnableTouchMode)
                    iconSize = new Size(iconSize.Width + 10, iconSize.Height + 10);
                else
                    if (this.DPIScaling > 1)                    
                        isDpiSettingsEnabled = true;
				
				bool bIsRightToLeft = m_form.IsRightToLeft;
				// Box sizes come from the small icon size. Example: a 16 x 16 icon gives boxes 19
				// wide ((16 & ~1) + 3) and 18 high.
				int iBoxWidth    = (iconSize.Width & ~1 ) + 3;
				int iBoxHeight   = iconSize.Height + 2;
				int iSysBorder   = SysBorderWidth;
				int iCaptionX    = iSysBorder + 2;

				if (bBorderNone == false)
				{
					// CaptionFont returns a new font on each call when none is stored. It is
					// disposed here unless a font is stored.
					Font font = m_form.CaptionFont;
					int h = Math.Max(font.Height, iBoxHeight);
					if(!m_form.ShouldSerializeCaptionFont())
						font.Dispose();
					// With no control box and no text, the title is only as tall as the border.
					if (m_form.ControlBox == false && m_form.Text == string.Empty)
					{
						//Rectangle set for Toolwindow only.
						m_titleHeight = BorderWidth;
					}
					else
					{
						// On Windows 7 the system caption height is the lower bound; elsewhere
						// CaptionBarHeight is. Example: system border 4 gives iCaptionX 6. With
						// font and boxes 18 high the text needs 26, so CaptionBarHeight 31 wins.
						if(Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
							m_titleHeight = Math.Max(iCaptionX + h + 2, SysCaptionHeight);
						else
							m_titleHeight = Math.Max(iCaptionX + h + 2, m_form.CaptionBarHeight);
					}
                    m_captionHeight = m_titleHeight + ( ( m_form.WindowState == FormWindowState.Maximized && !m_form.IsMdiChild ) ? m_form.titlePadding : 0 );

                    // Items are centred in the title below the system border. Example: border 4,
                    // title 31, box 18 gives 4 + (31 - 4 - 2 - 18) / 2 = 7. A minimized window
                    // centres them in its full height.
                    int nItemTop = m_form.IsMinimized ? (height - iBoxHeight) / 2 : (iSysBorder + (m_titleHeight - iSysBorder - 2 - iBoxHeight) / 2);
					int x = iCaptionX;
					// x advances from the left and r retreats from the right as items are placed.
					// Whatever lies between them becomes the text area.
					int r = width - iCaptionX;

					if (m_form.ControlBox)
					{
						if (m_form.ShowIcon)
						{							
							// The icon always uses the plain small icon size, even in touch mode.
							iconSize = SystemInformation.SmallIconSize;
							m_rcIcon.Size = iconSize;
							m_rcIcon.Y = nItemTop;
							
							if (bIsRightToLeft)
							{
								r -= iconSize.Width;
								m_rcIcon.X = r;
							}
							else
							{
								m_rcIcon.X = x;
								x = m_rcIcon.Right;
							}
							m_captionMinWidth += iconSize.Width;
						}

						m_rcClose.Y     = nItemTop;
						m_rcClose.Width  = iBoxWidth;
						m_rcClose.Height = iBoxHeight;
						if (bIsRightToLeft)
						{
							m_rcClose.X = x;
							x = m_rcClose.Right;
						}
						else
						{
							r -= iBoxWidth;
							m_rcClose.X = r;
						}
                        m_captionMinWidth += iBoxWidth;

						// Maximize and minimize are always laid out as a pair. The help button
						// gets a place only when both are off.
						if ((m_form.MaximizeBox || m_form.MinimizeBox) && !m_form.HideCaptionButtons)
						{
							m_rcMax = m_rcClose;
							m_rcMin = m_rcClose;
						
							if (bIsRightToLeft)
							{
								m_rcMax.X = x;
								m_rcMin.X = m_rcMax.Right;
								x = m_rcMin.Right;
							}
							else
							{
								m_rcMax.X = r - iBoxWidth;
								m_rcMin.X = m_rcMax.X - iBoxWidth;
								r = m_rcMin.X;
							}
							m_captionMinWidth += 2 * iBoxWidth;
						}
						else if (m_form.HelpButton)
						{
							m_rcHelpButton = m_rcClose;
							if (bIsRightToLeft)
							{
								m_rcHelpButton.X = x;
								x = m_rcHelpButton.Right;
							}
							else
							{
								r -= iBoxWidth;
								m_rcHelpButton.X = r;
							}
							m_captionMinWidth += iBoxWidth;
						}
					}
					// A maximized top-level form shifts its title items down by titlePadding.
					if( ( m_form.WindowState == FormWindowState.Maximized ) && !( m_form.IsMdiChild ) )
					{
						m_rcClose.Y += m_form.titlePadding;
						m_rcMax.Y += m_form.titlePadding;
						m_rcMin.Y += m_form.titlePadding;
						m_rcHelpButton.Y += m_form.titlePadding;
						m_rcIcon.Y += m_form.titlePadding;
					}

					// The text sits between the left items and the buttons, with TEXT_MARGIN on
					// both sides, and is mirrored afterwards for a right-to-left layout.
					m_rcText = new Rectangle(x + TEXT_MARGIN, iSysBorder, r - x - 2 * TEXT_MARGIN, m_titleHeight - iSysBorder);
					m_rcText.Y += ( this.m_form.WindowState == FormWindowState.Maximized && !this.m_form.IsMdiChild ) ? this.m_form.titlePadding : 0;

					if (m_form.IsRightToLeft)
						m_rcText.X = width - m_rcText.Right;
				}

				//Add the title bar when the form is child form.
				if (m_form.IsMdiContainer)
				{
					Form frmChild = m_form.ActiveMdiChild;
					Office2007Form office2007Child = m_form.ActiveMdiChild as Office2007Form;
					// A maximized active MDI child gets its icon and buttons in a second strip
					// below the caption.
					if (frmChild != null && IsMaximized(frmChild))
					{
						Control parent = frmChild.Parent;
						// WM_MDIGETACTIVE must report an active child before the strip is laid
						// out.
						if (parent != null && NativeMethods.SendMessage(parent.Handle,
							NativeMethods.WM_MDIGETACTIVE, 0, 0) != IntPtr.Zero)
						{
							if (frmChild.ControlBox)
							{
								if (frmChild.ShowIcon)
								{
									m_rcMdiIcon.X = bIsRightToLeft ? width - iCaptionX - iconSize.Width : iCaptionX;
									if (office2007Child != null)
										m_rcMdiIcon.Y = m_captionHeight + iSysBorder +
											(office2007Child.CaptionBarHeight + 2 - iSysBorder - iBoxHeight) / 2;
									else
										m_rcMdiIcon.Y = m_captionHeight + 1;
									m_rcMdiIcon.Size = iconSize;
								}

								m_rcMdiClose.X = bIsRightToLeft ? iCaptionX : width - iCaptionX - iBoxWidth;
								if (office2007Child != null)
									m_rcMdiClose.Y = m_captionHeight + iSysBorder +
										(office2007Child.CaptionBarHeight + 2 - iSysBorder - iBoxHeight) / 2;
								else
									m_rcMdiClose.Y = m_captionHeight;
								m_rcMdiClose.Width  = iBoxWidth;
								m_rcMdiClose.Height = iBoxHeight;

								if (frmChild.MaximizeBox || frmChild.MinimizeBox)
								{
									m_rcMdiMax = m_rcMdiClose;
									m_rcMdiMin = m_rcMdiClose;
									if (bIsRightToLeft)
									{
										m_rcMdiMax.X = m_rcMdiClose.Right;
										m_rcMdiMin.X = m_rcMdiMax.Right;
									}
									else
									{
										m_rcMdiMax.X = m_rcMdiClose.X - iBoxWidth;
										m_rcMdiMin.X = m_rcMdiMax.X - iBoxWidth;
									}
								}
								else if (frmChild.HelpButton)
								{
									m_rcMdiHelpButton = m_rcMdiClose;

									if (bIsRightToLeft)
										m_rcMdiHelpButton.X = m_rcMdiClose.Right;
									else
										m_rcMdiHelpButton.X = m_rcMdiClose.X - iBoxWidth;
								}
							}
							// The caption grows by the strip: the child's CaptionBarHeight for
							// this form type, otherwise box height plus 2.
							if (office2007Child != null)
								m_captionHeight += office2007Child.CaptionBarHeight;
							else
								m_captionHeight += iBoxHeight + 2;
						}
					}
				}
			}
			#endregion
		
			#region Properties
			/// <summary>
			/// Area of the title string, in the screen's coordinates
			/// </summary>
			public Rectangle TextBox
			{
				get { return m_rcText; }
			}

			/// <summary>
			/// Area of the system menu button, in the screen's coordinates
			/// </summary>
			public Rectangle IconBox
			{
				get { return m_rcIcon; }
			}
			
			/// <summary>
			/// Area of the minimize button, in the screen's coordinates
			/// </summary>
			public Rectangle MinimizeBox
			{
				get { return m_rcMin; }
			}

			/// <summary>
			/// Area of the maximize button, in the screen's coordinates
			/// </summary>
			public Rectangle MaximizeBox
			{
				get { return m_rcMax; }
			}

			/// <summary>
			/// Area of the close button, in the screen's coordinates
			/// </summary>
			public Rectangle CloseBox
			{
				get { return m_rcClose; }
			}
			
			/// <summary>
			/// Area of the help button, in the screen's coordinates
			/// </summary>
			public Rectangle HelpButton
			{
				get { return m_rcHelpButton; }
			}
			
			/// <summary>
			/// Area of the MDI system menu button, in the screen's coordinates
			/// </summary>
			public Rectangle MdiIconBox
			{
				get { return m_rcMdiIcon; }
			}

			/// <summary>
			/// Area of the MDI minimize button, in the screen's coordinates
			/// </summary>
			public Rectangle MdiMinimizeBox
			{
				get { return m_rcMdiMin; }
			}

			/// <summary>
			/// Area of the MDI maximize button, in the screen's coordinates
			/// </summary>
			public Rectangle MdiMaximizeBox
			{
				get { return m_rcMdiMax; }
			}

			/// <summary>
			/// Area of the MDI close button, in the screen's coordinates
			/// </summary>
			public Rectangle MdiCloseBox
			{
				get { return m_rcMdiClose; }
			}

			/// <summary>
			/// Area of the MDI help button, in the screen's coordinates
			/// </summary>
			public Rectangle MdiHelpButton
			{
				get { return m_rcMdiHelpButton; }
			}
			
			/// <summary>
			/// Area of the window title bar
			/// </summary>
			public int TitleHeight
			{
				get { return m_titleHeight; }
			}

			/// <summary>
			/// Area of the frame title bar
			/// </summary>
			public int CaptionHeight
			{
				get { return m_captionHeight; }
			}

			public int CaptionMinWidth
			{
				get { return m_captionMinWidth; }
			}

			public int BorderWidth
			{
				get { return m_iBorderWidth; }
			}
			
			/// <summary>
			/// Height of the window caption
			/// </summary>
			private int SysCaptionHeight
			{
				get
				{
					CreateParams cp = m_form.CreateParams;
					NativeMethods.RECT r = new NativeMethods.RECT();
					// -top is the caption plus top border height for the creation style.
					if (AdjustWindowRectEx(ref r, cp.Style, false, cp.ExStyle))					
						return -r.top;
					return 0;
				}
			}
			
			/// <summary>
			/// Width of the window border
			/// </summary>
			private int SysBorderWidth
			{
				get
				{
					CreateParams cp = m_form.CreateParams;
					NativeMethods.RECT r = new NativeMethods.RECT();
                    int offSet = 0;
                    string[] splits = Application.StartupPath.Split ( '\\' );
					// AdjustWindowRectEx spreads an empty rectangle by the frame on both sides, so
					// half the width is one side's border. Example: (-8, -31, 8, 8) gives 16 / 2 =
					// 8.
					if (AdjustWindowRectEx(ref r, cp.Style, false, cp.ExStyle))
					{
                        if ( splits.Length > 0 )
                        {
                            // For the listed startup folder names, a DPI-scaled 10 units is added
                            // before halving, except for the listed style value.
                            if ( ( splits[splits.Length - 1].ToString() == "Office15")||(splits[splits.Length - 1].ToString() == "Office14") || (splits[splits.Length - 1].ToString() == "Office12") )
                            {
                                if(  cp.Style == 47120384 )
                                    return r.Width / 2 ;
                                return ( r.Width + (int)Math.Round(DpiAware.LogicalToDeviceUnits(10f) ) ) / 2 ;
                            }
                        }
                        return r.Width / 2 + offSet;
					}
					return 0;
				}
			}
			#endregion

			#region Utilities
			/// <summary>
			/// Gets the state of the window
			/// Is window maximized
			/// </summary>
			private static bool IsMaximized(Form f)
			{
				return f.IsHandleCreated
					? (NativeMethods.GetWindowLong(f.Handle, 
						(int)NativeMethods.WindowLongFlags.GWL_STYLE) & NativeMethods.WS_MAXIMIZE) != 0
					: f.WindowState == FormWindowState.Maximized;
			}
			#endregion
            internal enum DeviceCap : int
            {
                X = 10,
                Y = 117
            }
		}
		#endregion

        /// <summary>
        /// Default colors supported
        /// </summary>
        private class ColorSchemeTypeConverter : EnumConverter
        {
            public ColorSchemeTypeConverter( Type type )
                : base( type )
            { }

            public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
            {
                // Negative values are shown as "Managed".
                if ( destinationType == typeof( string ) && ( ( int )value ) < 0 )
                    return "Managed";

                return base.ConvertTo( context, culture, value, destinationType );
            }
        }

		#region Inner structures
		/// <summary>
		/// Removes or restores the WS_CAPTION bits around a call to the default window procedure,
		/// so the system neither measures nor paints its own caption. Dispose writes back the exact
		/// style read in the constructor. Use it only in a using block around base handling.
		/// </summary>
		private class CaptionManager : IDisposable
		{
			private const int MASK = NativeMethods.WS_CAPTION;
			private Office2007Form m_form;
			private int m_style;

			//bHideCaption - Visual effect on the window caption hide or show
			public CaptionManager(Office2007Form f, bool bHideCaption)
			{
				// Without a handle nothing changes and m_form stays null, so Dispose does nothing.
				if (f != null && f.IsHandleCreated)
				{
					IntPtr handle = f.Handle;
					m_style = NativeMethods.GetWindowLong(handle, (int)NativeMethods.WindowLongFlags.GWL_STYLE);
					if (bHideCaption)
					{
						if ((m_style & MASK) != 0)
						{							
							NativeMethods.SetWindowLong(handle, (int)NativeMethods.WindowLongFlags.GWL_STYLE, (IntPtr)(m_style & ~MASK));
							// m_form is set only when the style was actually changed, so Dispose
							// restores only in that case.
							m_form = f;
						}
					}
					else
					{
						// With bHideCaption false, the style is changed only when the creation
						// style has caption bits and the live window is sizable. Fixed windows are
						// left as they are.
						int mask = f.CreateParams.Style & MASK;
						int maskMdi = NativeMethods.GetWindowLong(f.Handle, (int)NativeMethods.WindowLongFlags.GWL_EXSTYLE);
						int maskForm = f.CreateParams.Style & ~MASK;

						if (mask != 0 && (m_style & NativeMethods.WS_SIZEBOX) != 0)
						{
							if ((m_style & mask) == 0)
							{
								NativeMethods.SetWindowLong(handle, (int)NativeMethods.WindowLongFlags.GWL_STYLE, (IntPtr)(m_style | mask));
							}
							else if (f.IsMdiChild == true)
							{
								// add for MDI Toolbar window caption bar is visible
								NativeMethods.SetWindowLong(handle, (int)NativeMethods.WindowLongFlags.GWL_STYLE, (IntPtr)(m_style | mask));
							}
							else
							{
								NativeMethods.SetWindowLong(handle, (int)NativeMethods.WindowLongFlags.GWL_STYLE, (IntPtr)(m_style & ~MASK));
							}
							m_form = f;
						}
					}
				}
			}

			[
				SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", 
					MessageId="System.IntPtr.set_Size(System.Int32)")
			]
			void IDisposable.Dispose()
			{
				// Writes back the whole saved style, not just the caption bits, so any style
				// change made inside the wrapped call is undone as well.
				if (m_form != null && m_form.IsHandleCreated)
					NativeMethods.SetWindowLong(m_form.Handle, 
						(int)NativeMethods.WindowLongFlags.GWL_STYLE, (IntPtr)m_style);
			}
		}
		#endregion

        public class Office2007FormAccessibility : ControlAccessibleObject
        {
            private Office2007Form m_Office2007Form;

            public Office2007FormAccessibility( Office2007Form Office2007Form )
                : base ( Office2007Form )
			{
				m_Office2007Form = Office2007Form;
			}

            public override Rectangle Bounds
			{
				get
				{
					// Reports only the client area in screen coordinates.
					return this.m_Office2007Form.RectangleToScreen( this.m_Office2007Form.ClientRectangle );
				}
			}

            public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Window;
				}
			}

            public override string Name
			{
				get
				{
					return this.m_Office2007Form.Name + "\t\t\t," + this.m_Office2007Form.Text +","+this.m_Office2007Form.CaptionAlign.ToString();
				}
			}

            public override string Description
			{
				get
				{
					return "Office2007Form";
				}
			}

            public override int GetChildCount()
			{
				return this.m_Office2007Form.Controls.Count;
			}

            public override AccessibleObject GetChild( int index )
			{
				// Indexes at or beyond the control count return null.
				if( index < this.GetChildCount() )
				{
					return this.m_Office2007Form.Controls[index].AccessibilityObject;
				}
				return null;
			}

            public override AccessibleObject HitTest( int x, int y )
			{
				Control child = this.m_Office2007Form.GetChildAtPoint( this.m_Office2007Form.PointToClient( new Point( x, y ) ) );
				if ( child != null )
				{
					return child.AccessibilityObject;
				}
				return base.HitTest( x, y );
			}
        }

        private delegate IntPtr SendMessageDelegate(IntPtr hWnd, int msg, int wParam, int lParam);
	}
	#endregion

}
