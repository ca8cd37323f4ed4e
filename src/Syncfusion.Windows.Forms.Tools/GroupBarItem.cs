/*
 * GroupBarItem holds the appearance settings and the optional client control for one item of a
 * GroupBar, together with a few event argument classes used around it. Font, back color and client
 * border colors follow the owning GroupBar until they are set explicitly, and the bFontSet,
 * bBackColorSet and bBorderColorsSet flags record that choice. SetGroupBarControlReference
 * attaches the item, copies the inherited values and subscribes to the bar's FontChanged and
 * BackColorChanged events. Most setters raise PropertyChanged only when the value actually
 * differs. The ICustomTypeDescriptor implementation changes which properties a property grid
 * shows, depending on the bar's stacked mode and the LargeImageMode flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Items are created and edited through their GroupBar, so the class is kept off the toolbox
	/// and out of the design surface.
	/// </summary>
	[
	ToolboxItem(false),
	DesignTimeVisible(false),
	DefaultProperty("Client"),
	]
	public class GroupBarItem : Component, ICustomTypeDescriptor
	{
		protected bool			bEnabled = true;
		protected bool			bVisible = true;
		[Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;
		protected Control		wndClient = null;
		protected Icon			iItemIcon = null;
		protected Image			iItemImage = null;
		protected string		szText = String.Empty;
		protected Font			ftText = null;
		/// <summary>
		/// Becomes true once Font is assigned. While it is false, ResetFont runs whenever the bar's
		/// font changes, and ShouldSerializeFont returns false.
		/// </summary>
		protected bool			bFontSet = false;
		protected Color			clrForeGround = Color.Empty;
		/// <summary>
		/// Until a brush or color is assigned, BackColor reads SystemColors.Control from this solid
		/// brush.
		/// </summary>
		protected Brush			brBackground = new SolidBrush( SystemColors.Control );
		/// <summary>
		/// Also set by BackgroundBrush. It stops GroupBar_BackColorChanged from overwriting an
		/// explicit background.
		/// </summary>
		protected bool			bBackColorSet = false;
		protected BorderColors	bdrColors = BorderColors.Default;
		protected bool			bBorderColorsSet = false;
		protected object		objTag = null;
		/// <summary>
		/// Stays null until SetGroupBarControlReference runs. ResetFont, ResetClientBorderColors
		/// and the BackColor getter for a non-solid brush read it without a null check, so they
		/// need an attached item.
		/// </summary>
		protected GroupBar		groupBarCtrl = null;
        /// <summary>
        /// Indicates whether the back color has been changed for the item.
        /// </summary>
        internal bool isBackColorChanged = false;
		protected bool			bInNavigationPane = false;
		protected Icon			iNavPaneIcon = null;
		/// <summary>
		/// Only stored here and exposed through IsTextVisible, and no PropertyChanged is raised for
		/// it.
		/// </summary>
		protected bool textDraw = true;		
		
		/// <summary>
		/// Keeps an item without its own font in step with the bar by calling ResetFont.
		/// </summary>
		protected void GroupBar_FontChanged( object sender, EventArgs e )
		{
			if(groupBarCtrl == null)
				return;
			if(!bFontSet)
				ResetFont();
		
		}

        /// <summary>
        /// Bounds of this instance, used for hit test.
        /// </summary>
	    private Rectangle m_Bounds = Rectangle.Empty;

        /// <summary>
        /// Get or sets the bounds of this instance, used for hit testing
        /// </summary>
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    internal Rectangle Bounds
	    {
	        get { return m_Bounds; }
	        set { m_Bounds = value; }
	    }


        /// <summary>
        /// Re-inherits the back color and the client border colors from the bar, but only for the
        /// ones that were never set explicitly.
        /// </summary>
        protected void GroupBar_BackColorChanged( object sender, EventArgs e )
		{
			if(groupBarCtrl == null)
				return;
			if(!bBackColorSet)
				ResetBackColor();
			if(!bBorderColorsSet)
				ResetClientBorderColors();
		}

		/// <summary>
		/// Indicates whether the text is displayed or not for the bar item
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsTextVisible
		{
			set
			{
				if(this.textDraw!=value)
				{
					this.textDraw = value;
				}
			}
			get
			{
				return textDraw;
			}
		}

        /// <summary>
        /// Besides being stored, this flag is read by ICustomTypeDescriptor.GetProperties. True
        /// hides and resets Icon, and false hides and resets Image.
        /// </summary>
        private bool m_bLargeImageMode = false;

        /// <summary>
        /// Gets or sets the value, indicating whether to use large image mode
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        [System.ComponentModel.Category("Appearance")]
        [RefreshProperties(RefreshProperties.All)]
        public bool LargeImageMode
        {
            get
            {
                return this.m_bLargeImageMode;
            }

            set
            {
                this.m_bLargeImageMode = value;
            }
        }

        /// <summary>
        /// A plain flag with no side effects. It is only read and written through YChanged.
        /// </summary>
        protected bool imageYchanged = false;

        /// <summary>
        /// Indicates the Y position is changed
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool YChanged
        {
            get
            {
                return imageYchanged;
            }

            set
            {
                imageYchanged = value;
            }
        }

        /// <summary>
        /// The text displayed in the GroupBarItem.
        /// </summary>
		[Description("The text displayed in the GroupBarItem.")]
        [Category("Appearance")]
        [Localizable(true)]
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string Text
		{
			get
			{
				return szText;
			}
			set
			{
				// The event fires only on a real change. Assigning the same text twice raises it
				// once.
				if ( szText != value )
				{
					szText = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Text" ) );
				}
			}
		}

        private int m_padding=0;

        /// <summary>
        /// Gets or sets the padding for GroupBarItem
        /// </summary>
        [Description("Gets or sets padding for GroupBarItem")]
        [DefaultValue(0)]
        [Category("Appearance")]
        public int Padding
        {
            get { return m_padding; }
            set 
            { 
                if (m_padding != value)
                {
                    // The range check runs only after the inequality test. Setting 5 stores it and
                    // raises Padding, setting -1 throws, and setting the current value does
                    // nothing.
                    if (value < 0)
                        throw new ArgumentException("Value cannot be negative.");
                    m_padding = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Padding"));
                }
            }
        }

        /// <summary>
        /// Matches DefaultValue(0), so only a nonzero padding is written by the designer.
        /// </summary>
        public bool ShouldSerializePadding()
        {
            if (m_padding == 0)
                return false;
            return true;
        }

		///<summary>
		///The client control associated with this item.
		/// </summary>
		[Description("The client control associated with this item.")]
        [Category("Behavior")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Control Client
		{
			get
			{
				return wndClient;
			}
			set
			{
				// Assigning the same control does nothing. Otherwise the old client is detached
				// first.
				if ( wndClient != value )
				{
					// wndClient is cleared before the old control leaves the bar's Controls, so
					// the item no longer reports it as its client while it is being removed.
					Control wndTmp = wndClient;
					wndClient = null;

					if ( wndTmp != null && groupBarCtrl != null )
						groupBarCtrl.Controls.Remove( wndTmp );

					if ( value != null )
					{
						// With no bar attached, the control only gets a handle and is hidden, and
						// it is stored without raising PropertyChanged.
						if( groupBarCtrl == null )
						{
							if( !value.IsHandleCreated )
								value.CreateControl();
							value.Visible = false;
							wndClient = value;
							return;
						}
						// Reading value.Handle creates the window handle if needed. A control that
						// is already a native child of the bar's window, or the bar itself, is not
						// stored, and wndClient then stays null.
						if( !Syncfusion.Runtime.InteropServices.NativeMethods.IsChild( value.Handle, groupBarCtrl.Handle ) &&  value != groupBarCtrl )
						{
							if( !value.IsHandleCreated )
								value.CreateControl();
							value.Visible = false;
							wndClient = value;
							// IsClientSetting is raised only around Add. Layout and the active
							// client's bounds are then recomputed so the new control gets its
							// place.
							if( !groupBarCtrl.Controls.Contains( value ) )
							{								
								groupBarCtrl.IsClientSetting = true;
								groupBarCtrl.Controls.Add( value );
								groupBarCtrl.IsClientSetting = false;
								groupBarCtrl.RecalculateGroupBarLayout();
								groupBarCtrl.SetActiveClientBounds();
							}
						}
					}
					else
						OnPropertyChanged( new PropertyChangedEventArgs( "Client" ) );
				}
			}
		}

		/// <summary>
		///The image displayed on the GroupBarItem.
		/// </summary>
		[Description("The image displayed on the GroupBarItem.")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Localizable(true)]
		public Image Image
		{
			get
			{
				return iItemImage;
			}
			set
			{
				if ( iItemImage != value )
				{
					iItemImage = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Image" ) );
				}
			}
		}

		/// <summary>
		///The icon displayed on the GroupBarItem.
		/// </summary>
		[Description("The icon displayed on the GroupBarItem.")]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Localizable(true)]
		public Icon Icon
		{
			get
			{
				return iItemIcon;
			}
			set
			{
				if ( iItemIcon != value )
				{
					iItemIcon = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Icon" ) );
				}
			}
		}

		/// <summary>
		///Indicates whether the item is enabled / disabled.
		/// </summary>
		[Description("Indicates whether the item is enabled / disabled.")]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Localizable(true)]
		public bool Enabled
		{
			get
			{
				return bEnabled;
			}
			set
			{
				if ( bEnabled != value )
				{
					bEnabled = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Enabled" ) );
				}
			}
		}

		/// <summary>
		///Indicates whether the item is visible.
		/// </summary>
		[Description("Indicates whether the item is visible.")]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Localizable(true)]
		public bool Visible
		{
			get
			{
				return bVisible;
			}
			set
			{
				if ( bVisible != value )
				{
					bVisible = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "Visible" ) );
				}
			}
		}

		/// <summary>
		///The font used to display the text in the GroupBarItem.
		/// </summary>
		[Description("The font used to display the text in the GroupBarItem.")]
		[Category("Appearance")]
		[Localizable(true)]
		public Font Font
		{
			get
			{
                        // When the theme helper overrides the font family, each read builds a new
                        // Font from that family with ftText's size and style, so ftText must be
                        // non-null. Otherwise the stored font is returned.
                        if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                            return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, ftText.Size, ftText.Style);
                        else
				return ftText;
			}
			set
			{
				if ( ftText != value )
				{
					// Any assignment marks the font as explicit, including one with the bar's own
					// font.
					ftText = value;
					bFontSet = true;
					OnPropertyChanged( new PropertyChangedEventArgs( "Font" ) );					
				}
			}
		}
		protected bool ShouldSerializeFont()
		{
			return bFontSet;
		}
		/// <summary>
		/// Assigning through Font sets bFontSet and raises the event, so the flag has to be cleared
		/// afterwards to go back to inheriting.
		/// </summary>
		public void ResetFont()
		{
			Font = groupBarCtrl.Font;
			bFontSet = false;
		}

		/// <summary>
		///The foreground color used to paint the text in the GroupBarItem.
		/// </summary>
		[Description("The foreground color used to paint the text in the GroupBarItem.")]
		[Category("Appearance")]
		public Color ForeColor
		{
			get
			{
				// Color.Empty means inherit. An attached item reports the bar's ForeColor, and a
				// detached one reports SystemColors.ControlText.
				if ( clrForeGround.IsEmpty )
				{
					if ( groupBarCtrl != null )
						return groupBarCtrl.ForeColor;
					return SystemColors.ControlText;
				}

				return clrForeGround;
			}
			set
			{
				if ( clrForeGround != value )
				{
					clrForeGround = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "ForeColor" ) );
				}
			}
		}
		protected bool ShouldSerializeForeColor()
		{
			return (!clrForeGround.IsEmpty);
		}
		public void ResetForeColor()
		{
			// Storing Empty makes the getter fall back again and makes ShouldSerializeForeColor
			// return false.
			ForeColor = Color.Empty;
		}
		/// <summary>
		/// Returns the raw stored color without the fallback, so Empty shows that nothing was set.
		/// </summary>
		internal Color ForeColorInternal
		{
			get
			{
				return clrForeGround;
			}
		}		

		/// <summary>
		///The background color used to fill the GroupBarItem.
		/// </summary>
		[Description("The background color used to fill the GroupBarItem.")]
        [Category("Appearance")]
        
        public Color BackColor
		{
			get
			{				
				// A non-solid brush has no single color, so the bar's BackColor is reported
				// instead.
				if( brBackground is SolidBrush )
					return (brBackground as SolidBrush).Color;

                return groupBarCtrl.BackColor;
			}
			set
			{
				if( brBackground is SolidBrush )
				{
					if ( (brBackground as SolidBrush).Color != value )
					{
                                        // isBackColorChanged is set only when the change does not
                                        // come from the bar itself, which marks the color with
                                        // isBarItemBackColorChangedInternally while it pushes its
                                        // own.
                                        if (groupBarCtrl != null)
                                        {
                                            if (!groupBarCtrl.isBarItemBackColorChangedInternally)
                                                isBackColorChanged = true;
                                        }
						// A new solid brush replaces the old one, so a gradient or custom
						// BackgroundBrush is lost once BackColor is assigned.
						brBackground = new SolidBrush( value );
						bBackColorSet = true;
						OnPropertyChanged( new PropertyChangedEventArgs( "BackColor" ) );
					}
				}
				else
				{
                                // With a non-solid brush there is nothing to compare against, so
                                // the color is always applied and the event always fires.
                                if (groupBarCtrl != null)
                                {
                                    if (!groupBarCtrl.isBarItemBackColorChangedInternally)
                                        isBackColorChanged = true;
                                }
					brBackground = new SolidBrush( value );
					bBackColorSet = true;
					OnPropertyChanged( new PropertyChangedEventArgs( "BackColor" ) );
				}
			}
		}
		protected bool ShouldSerializeBackColor()
		{
			return bBackColorSet;
		}
		/// <summary>
		/// The internal flag keeps isBackColorChanged false. bBackColorSet is cleared after the
		/// setter has set it, so the item keeps following the bar. It does nothing when detached.
		/// </summary>
		public void ResetBackColor()
		{
                if (groupBarCtrl != null)
                {
                    groupBarCtrl.isBarItemBackColorChangedInternally = true;
                    BackColor = groupBarCtrl.BackColor;
                    bBackColorSet = false;
                    groupBarCtrl.isBarItemBackColorChangedInternally = false;
                }
		}

		/// <summary>
		///The background brush used to fill the GroupBarItem.
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Brush BackgroundBrush
		{
			get
			{
				return brBackground;
			}
			set
			{
				// Assigning any brush counts as an explicit background and turns off inheritance
				// from the bar.
				if ( brBackground != value )
				{
					brBackground = value;
					bBackColorSet = true;
					OnPropertyChanged( new PropertyChangedEventArgs( "BackgroundBrush" ) );
				}
			}
		}

		/// <summary>
		///The colors used to draw the borders around the client control.
		/// </summary>
		[Description("The colors used to draw the borders around the client control.")]
		[Category("Appearance")]
		public BorderColors ClientBorderColors
		{
			get
			{
				return bdrColors;
			}
			set
			{
				// The four sides are compared one by one, so assigning an equal set of colors
				// neither marks the colors as explicit nor raises the event.
				if ( bdrColors.Left != value.Left || bdrColors.Top != value.Top || bdrColors.Right != value.Right || bdrColors.Bottom != value.Bottom )
				{
					bdrColors = value;
					bBorderColorsSet = true;
					OnPropertyChanged( new PropertyChangedEventArgs( "ClientBorderColors" ) );
				}
			}
		}
		protected bool ShouldSerializeClientBorderColors()
		{
			return bBorderColorsSet;
		}
		public void ResetClientBorderColors()
		{
			// For example, with the bar's back color SystemColors.Control, the first two
			// constructor arguments get ControlPaint.DarkDark of it and the last two get the color
			// itself.
			Color clrLight = groupBarCtrl.BackColor;
			Color clrDark = ControlPaint.DarkDark( groupBarCtrl.BackColor );
			ClientBorderColors = new BorderColors( clrDark, clrDark, clrLight, clrLight );

			// Cleared after the setter set it, so later back color changes on the bar keep
			// updating these borders.
			bBorderColorsSet = false;
		}

		/// <summary>
		///Gets / sets the object that contains data about the item.
		/// </summary>
		[Description("Gets / sets the object that contains data about the item.")]
		[Category("Data")]
		[DefaultValue(null)]
		[TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get
			{
				return objTag;
			}
			set
			{
				// Unlike the other setters, this one raises no PropertyChanged.
				objTag = value;
			}
		}
		[Browsable(false)]
		public GroupBar GroupBar
		{
			get
			{
				return groupBarCtrl;
			}
		}
		/// <summary>
		/// The font is copied straight into ftText, without the flag or the event, when it is not
		/// explicit. The back color goes through the setter under the bar's internal flag, so
		/// isBackColorChanged stays false. Passing null only clears the reference.
		/// </summary>
		protected internal void SetGroupBarControlReference( GroupBar ctrl )
		{
			groupBarCtrl = ctrl;

			if ( groupBarCtrl != null )
			{
				if ( !bFontSet )
					ftText = groupBarCtrl.Font;

				if ( !bBackColorSet )
				{
				    groupBarCtrl.isBarItemBackColorChangedInternally = true;
					BackColor = groupBarCtrl.BackColor;
				    groupBarCtrl.isBarItemBackColorChangedInternally = false;
				}
				groupBarCtrl.FontChanged += new EventHandler( GroupBar_FontChanged );
                groupBarCtrl.BackColorChanged += new EventHandler(GroupBar_BackColorChanged);
			}
		}

		/// <summary>
		///Indicates whether the item should be added to the GroupBar's navigation pane.
		/// </summary>
		[Description("Indicates whether the item should be added to the GroupBar's navigation pane.")]
		[Category("Stacked Mode")]
		[DefaultValue(false)]
		[Localizable(true)]
		public bool InNavigationPane
		{
			get
			{
				return bInNavigationPane;
			}
			set
			{
				if ( bInNavigationPane != value )
				{
					// Turning the flag on is refused with an ApplicationException when the
					// attached bar is not in StackedMode. Turning it off, or setting it while
					// detached, is always accepted.
					if ( value && groupBarCtrl != null && !groupBarCtrl.StackedMode )
						throw new ApplicationException( "This property can be set only when the GroupBar is in the StackedMode." );

					bInNavigationPane = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "InNavigationPane" ) );
				}
			}
		}

		/// <summary>
		///The icon representing the item in the GroupBar's navigation pane.
		/// </summary>
		[Description("The icon representing the item in the GroupBar's navigation pane.")]
		[Category("Stacked Mode")]
		[DefaultValue(null)]
		[Localizable(true)]
		public Icon NavigationPaneIcon
		{
			get
			{
				return iNavPaneIcon;
			}
			set
			{
				if ( iNavPaneIcon != value )
				{
					iNavPaneIcon = value;
					OnPropertyChanged( new PropertyChangedEventArgs( "NavigationPaneIcon" ) );
				}
			}
		}

        private Image iNavPaneImage = null;

        /// <summary>
        /// Gets or sets image representing the item in the GroupBar's navigation pane.
        /// </summary>
        [Description("Gets or sets image representing the item in the GroupBar's navigation pane.")]
        [Category("Stacked Mode")]
        [DefaultValue(null)]
        [Localizable(true)]
        public Image NavigationPaneImage
        {
            get 
            { 
                return iNavPaneImage; 
            }
            set 
            {
                if (iNavPaneImage != value)
                {
                    iNavPaneImage = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NavigationPaneImage"));
                }
            }
        }
		/// <summary>
		/// Exposes Component.DesignMode to the bar, because DesignMode itself is protected.
		/// </summary>
		internal protected bool InDesignMode
		{
			get
			{
				return DesignMode;
			}
		}

		#region ICustomTypeDescriptor Members

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties( Attribute[] attributes )
		{		
			// Passing true skips this custom descriptor, so the call does not come back into this
			// method.
			PropertyDescriptorCollection pdCollection = TypeDescriptor.GetProperties( this, attributes, true );
			bool bStackedToBeShown = false;
			string checkItemCollectionPropertyName="";
			foreach(PropertyDescriptor pProp in pdCollection)
			{
				// Any property in the "Stacked Mode" category makes the stacked-mode filtering
				// below possible.
				if(pProp.Category == "Stacked Mode")
					bStackedToBeShown = true;
				// While the bar is initializing, or when the item is detached, no name is chosen,
				// so neither Icon nor Image is touched.
				if (pProp.Category == "Appearance" && this.groupBarCtrl != null && !this.groupBarCtrl.IsInitializing)
				{
                if (pProp.Name == "LargeImageMode")
                {
                    if((bool)pProp.GetValue( this ))
                        checkItemCollectionPropertyName = "Icon";
                    else
                        checkItemCollectionPropertyName = "Image";
                }
				}
			}
			
			int i = 0;
			ArrayList PropertyList = new ArrayList( );
			// When the bar is not in stacked mode, all "Stacked Mode" properties are left out. The
			// chosen Icon or Image is also left out and reset through ResetValue.
			if(bStackedToBeShown && this.groupBarCtrl != null && !this.groupBarCtrl.StackedMode)
			{
				i = 0;
				for(;i<pdCollection.Count;i++)
				{
					PropertyDescriptor pd = pdCollection[i];
					if((pd.Name == checkItemCollectionPropertyName) || (pd.Category == "Stacked Mode"))
					{
						if (( pd.Name == checkItemCollectionPropertyName))
							ResetValue (pd);						
						
						continue;
					}
					PropertyList.Add(pd);
				}
			}
			else
			{	
				i=0;
				for(;i<pdCollection.Count;i++)
				{
					PropertyDescriptor pd = pdCollection[i];
					// In stacked mode, or when detached, only the chosen property is reset and
					// skipped by moving on to the next descriptor. For example, with
					// LargeImageMode true, Icon is cleared and omitted.
					if (( pd.Name == checkItemCollectionPropertyName))
					{
						ResetValue ( pd );
						i++;
						pd = pdCollection[i];
					}
					
					PropertyList.Add(pd);
				}
				
			}
			i=0;
			// Copies the kept descriptors, in their original order, into the array the collection
			// constructor needs.
			PropertyDescriptor[] pDescCollection = new PropertyDescriptor[ PropertyList.Count ];
			foreach ( PropertyDescriptor pdItem in PropertyList )
				pDescCollection[i++] = pdItem;

			return new PropertyDescriptorCollection( pDescCollection );
		}
		private void ResetValue(PropertyDescriptor prop)
		{
			// A property is reset through its descriptor only when it currently holds a value, so
			// a null Icon or Image is left alone.
			bool valueExists = prop.GetValue( this ) != null ? true : false;
			if( valueExists )
				            prop.ResetValue( this );
		}
		/// <summary>
		/// This and the members below pass straight to TypeDescriptor with noCustomTypeDesc set to
		/// true, which gives the default reflection-based answers.
		/// </summary>
		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return TypeDescriptor.GetAttributes( this, true );
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName( this, true );
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName( this, true );
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter( this, true );
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent( this, true );
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents( Attribute[] attributes )
		{
			return TypeDescriptor.GetEvents( this, attributes, true );
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents( this, true );
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty( this, true );
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return TypeDescriptor.GetProperties( this, true );
		}

		object ICustomTypeDescriptor.GetEditor( Type editorBaseType )
		{
			return TypeDescriptor.GetEditor( this, editorBaseType, true );
		}

		/// <summary>
		/// The item itself owns every property, including those that GetProperties filtered.
		/// </summary>
		object ICustomTypeDescriptor.GetPropertyOwner( PropertyDescriptor pd )
		{
			return this;
		}

		#endregion

		public GroupBarItem()
		{
		}

		#region Protected Members
		/// <summary>
		/// Every setter routes its notification through here. With no subscribers, nothing happens.
		/// </summary>
		protected void OnPropertyChanged( PropertyChangedEventArgs args )
		{
			if ( PropertyChanged != null )
				PropertyChanged( this, args );
		}
		/// <summary>
		/// On explicit disposal only the references to the client control and the bar are dropped.
		/// Component then finishes the disposal.
		/// </summary>
		protected override void Dispose( bool bdispose )
		{
			if ( bdispose )
			{
				wndClient = null;
				groupBarCtrl = null;
			}
			
			base.Dispose( bdispose );
		}
		#endregion

	}

	/// <summary>
	/// Carries an item index and its bounds to a handler. BackgroundBrush stays null until the
	/// handler assigns one.
	/// </summary>
	public class ProvideGroupBarItemBrushEventArgs : EventArgs
	{
		private int			nIndex;
		private Brush		brBackground; 
		private Rectangle	rcBounds;

		public ProvideGroupBarItemBrushEventArgs( int item, Rectangle bounds )
		{
			nIndex = item;
			rcBounds = bounds;
		}

		public int Item
		{
			get
			{
				return nIndex;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return rcBounds;
			}
		}

		public Brush BackgroundBrush
		{
			get
			{
				return brBackground;
			}
			set
			{
				brBackground = value;
			}
		}
	}

	/// <summary>
	/// Wraps the GroupBarItem that an event refers to.
	/// </summary>
	public class GroupBarItemEventArgs : EventArgs
	{
		private GroupBarItem	gbItem;

		public GroupBarItem Item
		{
			get
			{
				return gbItem;
			}
		}

		public GroupBarItemEventArgs( GroupBarItem item )
		{
			gbItem = item;
		}
	}

	/// <summary>
	/// Passes the context menu provider on to handlers of the navigation pane drop-down click.
	/// </summary>
	public class NavigationPaneDropDownClickEventArgs : EventArgs
	{
		private IContextMenuProvider	menuProvider;

		public IContextMenuProvider ContextMenuProvider
		{
			get
			{
				return menuProvider;
			}
		}


		public NavigationPaneDropDownClickEventArgs( IContextMenuProvider provider )
		{
			menuProvider = provider;
		}
	}

	/// <summary>
	/// Setting Cancel, inherited from CancelEventArgs, lets a handler refuse the change. The -1
	/// defaults are always replaced by the constructor's arguments.
	/// </summary>
	public class GroupBarItemSelectionChangingEventArgs : System.ComponentModel.CancelEventArgs
	{
		private int m_nNewSelected = -1;
		private int m_nOldSelected = -1;

		public GroupBarItemSelectionChangingEventArgs(int nNewSelected, int nOldSelected)
			: base()
		{
			m_nNewSelected = nNewSelected;
			m_nOldSelected = nOldSelected;
		}

		public int NewSelected
		{
			get { return m_nNewSelected; }
		}

		public int OldSelected
		{
			get { return m_nOldSelected; }
		}
	}
}
