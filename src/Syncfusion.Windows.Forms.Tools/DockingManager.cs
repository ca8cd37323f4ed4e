namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Windows.Forms.Tools.Design;
    using Syncfusion.Windows.Forms.Tools.XPMenus;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools.Accessibility;
    using Syncfusion.WinForms.Theme;

    public partial class DockingManager : Syncfusion.Windows.Forms.Core.BaseComponent, IExtenderProvider, ISupportInitialize, IDockingManagerDesignerInvoke, IGetMsgProcListener, ICallWndProcListener, IThemeProvider, IVisualStyle
    {
        // Methods
        protected void ResetShowCustomButtonsInFloating()
        {
            // This restores the default of false so the designer can reset the property.
            this.ShowCustomButtonsInFloating = false;
        }

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether docked controls will occupy the form's full client region.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Description("Gets or sets a value indicating whether docked controls will occupy the form's full client region.")]
        public bool DockToFill
        {
            get
            {
                return this.bDockToFill;
            }
            set
            {
                // Only an actual change does any work. Setting the current value again skips both
                // the MDI check and the redock factor update.
                if (this.bDockToFill != value)
                {
					if(value)
					{
						// With no host yet, the MDI and layout checks are skipped and the value is
						// accepted.
						if(this.HostControl!=null)
						{
							// An MDI container host refuses the option. The method returns before
							// the field is written, so the value stays false. The message box
							// appears only at design time; at run time the refusal is silent.
							if(this.HostControl is System.Windows.Forms.Form && (this.HostControl as System.Windows.Forms.Form).IsMdiContainer)
							{
								if(this.DesignMode)
									System.Windows.Forms.MessageBox.Show("The DockToFill option is not valid when the host form is an MDIContainer.","Essential Tools DockingManager",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
								return;
							}
							// This is only a warning. When the first docked child's layout
							// rectangle differs from the host's, the user is asked to redock, and
							// the value is still applied.
							if(this.DesignMode && !this.bDockToFill && this.dcHostForm!=null && this.dcHostForm.ChildCount>0 && this.dcHostForm.GetChildAt(0).LayoutRect!=this.dcHostForm.LayoutRect)
							{
								System.Windows.Forms.MessageBox.Show("Please undock and redock all docked windows so that the DockToFill layout may be correctly setup.","Essential Tools DockingManager",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
							}
						}
						// Fill layouts use a redock factor of 4; turning fill off sets it back to
						// 2.
						this.MaxRedockFactor=4;
					}
					else
					{
						// Turning fill off always restores the autohide border style to Fill.
						if(this.dsDockFillAHBorder!=DockingStyle.Fill)
							this.dsDockFillAHBorder=DockingStyle.Fill;
						this.MaxRedockFactor=2;
					}
					// The field is written last, after the checks, so the early return above
					// leaves the old value in place.
					this.bDockToFill = value;
				}
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether controls are allowed to be floated.
        /// </summary>
        [DefaultValue(false), Category("Behavior"), Description("Gets or sets a value indicating whether controls are allowed to be floated.")]
        public bool DisallowFloating
        {
            get
            {
                return this.bDisallowFloating;
            }
            set
            {
                if (this.bDisallowFloating != value)
                {
					// At design time, existing floating windows only trigger a warning. They are
					// not docked here, and the value is still applied.
					if(value && this.DesignMode && this.alFFControllers.Count>0)
					{
						System.Windows.Forms.MessageBox.Show("Please dock all current floating windows.","Essential Tools DockingManager",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
					this.bDisallowFloating = value;
				}
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether to slide back selected autohidden control.
        /// </summary>
        [DefaultValue(false), Category("Behavior"), Description("Gets or sets a value indicating whether to slide back selected autohidden control.")]
        public bool AutoHideActiveControl
        {
            get
            {
                return this.bAutoHideActiveControl;
            }
            set
            {
                this.bAutoHideActiveControl = value;
            }
        }


        /// <summary>
        /// Gets/Sets a value which specifies, whether the control(s) must be visible
        /// if the MDI client fills the complete host control.
        /// </summary>
        [Category("Behavior")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MDIActivatedVisibility
        {
            get
            {
                return this.bMDIActivatedVisibility;
            }
            set
            {
                if (this.bMDIActivatedVisibility != value)
                {
                    this.bMDIActivatedVisibility = value;
                }
            }
        }


        /// <summary>
        /// Gets/Sets a value which specifies, whether the control(s) must hide
        /// if the host control gets disabled.
        /// </summary>
        [Category("Behavior")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HostActivatedVisibility
        {
            get
            {
                return this.bHostActivatedVisibility;
            }
            set
            {
                if (this.bHostActivatedVisibility != value)
                {
                    this.bHostActivatedVisibility = value;
                }
            }
        }


        /// <summary>
        /// Specifies whether XP Themes(visual styles) should be used for the docking windows.
        /// </summary>
        [DefaultValue(false), Category("Appearance"), Description("Specifies whether XP Themes(visual styles) should be used for the docking windows.")]
        public bool ThemesEnabled
        {
            get
            {
                return this.bThemesEnabled;
            }
            set
            {
                if (this.bThemesEnabled != value)
                {
                    this.bThemesEnabled = value;
                    foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                    {
                        if (ctrlBase is DockHostController)
                        {
                            DockHostController dhCtrl = ctrlBase as DockHostController;
                            // Hosts with DockVisibility false are skipped here and are not
                            // repainted.
                            if (dhCtrl.DockVisibility)
                            {
                                if (dhCtrl.ParentController != null && dhCtrl.ParentController is DockTabController)
                                {
                                    DockTabControl dtc = (dhCtrl.ParentController as DockTabController).TabControl;
                                    // The renderer type is recomputed from the new setting for
                                    // each visible tab group.
                                    dtc.TabStyle = dtc.GetRendererType();
                                    // HotTrack is inverted on every change of ThemesEnabled, so an
                                    // even number of changes returns it to its earlier value.
                                    dtc.HotTrack = !dtc.HotTrack;
                                }
                                // Passing false repaints the host without invalidating its child
                                // controls.
                                dhCtrl.HostControl.Invalidate(false);
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Specifies the interval for showing or hiding an autohidden control.
        /// AutoHideInterval value should be greater than zero.
        /// </summary>
        [Category("Behavior"), DefaultValue(400), Description("Specifies the interval for showing or hiding an autohidden control. AutoHideInterval value should be greater than zero.")]
        public int AutoHideInterval
        {
            get
            {
                return this.nShowInterval;
            }
            set
            {
                // Zero or negative values are ignored without an exception, and the previous
                // interval stays. Show and hide always share one interval.
                if ((this.nShowInterval != value) && (value > 0))
                {
                    this.nShowInterval = value;
                    this.nHideInterval = value;
                }
                // The show and hide timers are static on AHTabControl, so every autohide tab strip
                // shares them. A running timer is stopped and restarted so the new interval
                // applies at once. A stopped timer is left alone. The restart also happens when
                // the value equals the current interval, as long as it is positive.
                if ((AHTabControl.tmrShowController != null) && (AHTabControl.tmrShowController.Enabled && (value > 0)))
                {
                    AHTabControl.tmrShowController.Stop();
                    AHTabControl.tmrShowController.Interval = this.nShowInterval;
                    AHTabControl.tmrShowController.Start();
                }
                if ((AHTabControl.tmrHideController != null) && (AHTabControl.tmrHideController.Enabled && (value > 0)))
                {
                    AHTabControl.tmrHideController.Stop();
                    AHTabControl.tmrHideController.Interval = this.nHideInterval;
                    AHTabControl.tmrHideController.Start();
                }
            }
        }


        /// <summary>
        /// Gets or sets a value indicating width of splitters between docking windows.
        /// </summary>
        [DefaultValue(4), Category("Appearance"), Description("Gets or sets a value indicating width of splitters between docking windows.")]
        public int SplitterWidth
        {
            get
            {
                return this.splitterWidth;
            }
            set
            {
                // The accepted range is 0 to 30 inclusive. Anything else throws
                // SplitterWidthException and leaves every value unchanged. There is no equality
                // check, so setting the same width still resizes the splitters.
                if (value <= 30 && value >= 0)
                {
                    this.splitterWidth = value;
                    // The size calculator keeps its own copy of the width, which has to match this
                    // field.
                    this.ControllerSizeCalculator.SplitterWidth = value;
                    this.ResizeSplitters(value);
                    // The designer is refreshed only at design time, and only when at least one
                    // control has docking enabled.
                    if (this.DesignMode && this.alEnableDocking.Count > 0)
                        this.UpdateDesigner();
                }
                else
                    throw new SplitterWidthException();
            }
        }


        /// <summary>
        /// Determines whether docked and floating windows can be resized.
        /// </summary>
        [Browsable(false), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Behavior"), Description("Determines whether docked and floating windows can be resized.")]
        public bool FreezeResizing
        {
            get
            {
                return this.bFreezeResizing;
            }
            set
            {
                if (this.bFreezeResizing != value)
                {
                    // The field changes even without a host. The floating form borders are updated
                    // only when a host exists.
                    this.bFreezeResizing = value;
                    if (this.HostControl != null)
                    {
                        if (this.bFreezeResizing)
                        {
                            // A fixed border removes the sizing frame from every floating form,
                            // and UpdateControl follows each border change.
                            foreach (FloatingFormController ffCtrl in this.alFFControllers)
                            {
                                ((ffCtrl.HostControl as FloatingForm)).FormBorderStyle = FormBorderStyle.FixedToolWindow;
                                ffCtrl.UpdateControl();
                            }
                        }
                        else
                        {
                            // A sizable border gives every floating form its sizing frame back.
                            foreach (FloatingFormController ffCtrl in this.alFFControllers)
                            {
                                ((ffCtrl.HostControl as FloatingForm)).FormBorderStyle = FormBorderStyle.SizableToolWindow;
                                ffCtrl.UpdateControl();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Specifies whether to paint panel's caption
        /// </summary>
        [DefaultValue(true), Category("Behavior"), Description("Specifies whether to paint panel's caption")]
        public bool ShowCaption
        {
            get
            {
                return this.m_ShowCaption;
            }
            set
            {
                // There is no equality check. Every set nudges each dock host's height up by one
                // pixel and back down, which raises resize and layout on the host so captions are
                // added or removed. The net height is unchanged.
                this.m_ShowCaption = value;
                foreach (object obj in this.alDockAreaControllers)
                {
                    DockHostController dockCtrl = obj as DockHostController;
                    if (dockCtrl != null)
                    {
                        Control control = dockCtrl.HostControl;
                        dockCtrl.HostControl.Height = dockCtrl.HostControl.Height + 1;
                        dockCtrl.HostControl.Height = dockCtrl.HostControl.Height - 1;
                    }
                }
            }
        }


        /// <summary>
        /// Specifies whether to show full autohide tabgroup's page caption.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Description("Specifies whether to show full autohide tabgroup's page caption.")]
        public bool FullCaptionsInAutoHideMode
        {
            get
            {
                return this.m_FullCaptionsInAutoHideMode;
            }
            set
            {
                if (this.m_FullCaptionsInAutoHideMode != value)
                {
                    this.m_FullCaptionsInAutoHideMode = value;
                    if (this.dcHostForm != null)
                    {
                        // All four edge strips are laid out again so they reflect the new caption
                        // mode.
                        this.dcHostForm.ahTabCtrlL.ForceLayout();
                        this.dcHostForm.ahTabCtrlT.ForceLayout();
                        this.dcHostForm.ahTabCtrlB.ForceLayout();
                        this.dcHostForm.ahTabCtrlR.ForceLayout();
                    }
                }
            }
        }


        /// <summary>
        /// Gets/Sets whether to Auto Adjust the AutoHiddenTab width on mouse hover and selection
        /// </summary>
        [DefaultValue(true), Category("Behavior"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true), Description("Gets/Sets whether to Auto adjust the AutoHiddenTab width on mouse hover and selection, which is not applicable for VS2005 and VS2010 visual style")]
        public bool EnableAutoAdjustCaption
        {
            get
            {
                return this.m_EnableAutoAdjustCaption;
            }
            set
            {
                this.m_EnableAutoAdjustCaption = value;
            }
        }

        #endregion//Properties

        /// <summary>
        /// Resets the EnableAutoAdjustCaption property.
        /// </summary>
        public void ResetEnableAutoAdjustCaption()
        {
            this.EnableAutoAdjustCaption = true;
        }

        /// <summary>
        /// Returns true, if EnableAutoAdjustCaption property has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        public bool ShouldSerializeEnableAutoAdjustCaption()
        {
            // The default is true, so only false is serialized.
            return (!m_EnableAutoAdjustCaption);
        }

        /// <summary>
        /// Gets or sets the height of the tab control used in tabbed docking groups.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the height of the tab control used in tabbed docking groups.")]
        public int DockTabHeight
        {
            get
            {
                return this.nDockTabHeight;
            }
            set
            {
                if (this.nDockTabHeight != value)
                {
                    this.nDockTabHeight = value;
                    foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                    {
                        // Only dock hosts inside a tabbed group have a tab strip to resize or
                        // restyle.
                        if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                        {
                            (ctrlBase.ParentController as DockTabController).TabControl.ItemSize = new Size(0, this.nDockTabHeight);
                            (ctrlBase.ParentController).AdjustLayout();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the caption font for the docked controls.
        /// </summary>
        [Category("Appearance-Caption"),Description("Gets or sets the caption font of the docked controls.")]
        public System.Drawing.Font DockedCaptionFont	
        {
            get
            {
                return dockedcaptionfont;
            }
            set
            {
                if (dockedcaptionfont != value)
                {
                    dockedcaptionfont = value;
                }
                // This runs even when the font is unchanged: the caption text font is always
                // synced, and the controllers are refreshed.
                this.m_CaptionTextFont = this.dockedcaptionfont;
                this.UpdateControllers();
            }
        }

        /// <summary>
        /// Resets the DockTabForeColor to its default value.
        /// </summary>
        public void ResetDockTabForeColor()
        {
            this.DockTabForeColor = Color.Empty;
        }

        /// <summary>
        /// Returns true, if DockTabForeColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabForeColor()
        {
            return (this.DockTabForeColor != Color.Empty);
        }

        /// <summary>
        /// Returns true, if DockTabHeight has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabHeight()
        {
            // The default height is the system menu font height plus 8 pixels; for example, a
            // 15-pixel font gives 23. It is recomputed on each call, so it follows the current
            // system font.
            return (this.nDockTabHeight != (this.ftSysInfoMenuFont.Height + 8));
        }

        /// <summary>
        /// Resets the DockTabHeight to its default value.
        /// </summary>
        public void ResetDockTabHeight()
        {
            this.DockTabHeight = (this.ftSysInfoMenuFont.Height + 8);
        }


        /// <summary>
        /// Gets or sets a value indicating Docking behavior of DockingManager
        /// </summary>
        [Category("Behavior"), DefaultValue(DockBehavior.VS2008), Description("Gets or sets a value indicating Docking behavior of DockingManager")]
        public DockBehavior DockBehavior
        {
            get
            {
				// Document mode overrides the stored value: the getter reports VS2010 whatever was
				// set. The setter still compares against and writes the stored field.
				if(EnableDocumentMode)
					return DockBehavior.VS2010;
                return this.m_dockbehavior;
            }
            set
            {
                if (this.m_dockbehavior != value)
                {
                    this.m_dockbehavior = value;
					this.UpdateControllers();
                }
            }
        }



        /// <summary>
        /// Gets or sets the Font for the tab control used in tabbed docking groups.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the Font for the tab control used in tabbed docking groups.")]
        public System.Drawing.Font DockTabFont
        {
            get
            {
                return this.ftDockTab;
            }
            set
            {
                // Font defines no equality operator, so this compares references. A new Font
                // instance with identical properties still counts as a change.
                if (this.ftDockTab != value)
                {
                    this.ftDockTab = value;
                    foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                    {
                        if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                        {
                            DockTabControl tabControl = (ctrlBase.ParentController as DockTabController).TabControl;
                            // Tab controls already holding this instance are skipped. Both the
                            // normal and active tab fonts get the same font.
                            if (tabControl.Font != this.ftDockTab)
                            {
                                tabControl.Font = this.ftDockTab;
                                tabControl.ActiveTabFont = this.ftDockTab;
                            }
                        }
                    }
                }
            }
        }

        #region Internal Properties

        /// <summary>
        /// These internal flags are never written by the designer serializer and are set only in
        /// code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsDockable
        {
            get
            {
                return this.isDockable;
            }
            set
            {
                this.isDockable = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsFloatable
        {
            get
            {
                return this.isFloatable;
            }
            set
            {
                this.isFloatable = value;
            }
        }




        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool AccessibilityEnabled
        {
            get
            {
                return this.accessibilityEnabled;
            }
            set
            {
                this.accessibilityEnabled = value;
            }
        }



        #endregion Internal Properties

        /// <summary>
        /// Returns true, if DockTabFont has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabFont()
        {
            // This is a reference comparison: any Font instance other than the system menu font is
            // serialized, even one with identical properties.
            return (this.ftDockTab != this.ftSysInfoMenuFont);
        }

        /// <summary>
        /// Resets the DockTabFont to its default value.
        /// </summary>
        public void ResetDockTabFont()
        {
            // Reset assigns the system menu font instance itself, so ShouldSerializeDockTabFont
            // returns false afterwards.
            this.DockTabFont = ftSysInfoMenuFont;
        }

        /// <summary>
        /// This color represents the tab panel background color of tabbed dock window.
        /// </summary>
		[Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), RefreshProperties(RefreshProperties.Repaint), Description("This color represents the tab panel background color of tabbed dock window.")]
        public Color DockTabPanelBackColor
        {
            get
            {
                return this.m_DockTabPanelBackColor;
            }
            set
            {
                if (this.m_DockTabPanelBackColor != value)
                {
                    this.m_DockTabPanelBackColor = value;
                    foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                    {
                        if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                        {
                            DockTabControl tabControl = (ctrlBase.ParentController as DockTabController).TabControl;
                            if (tabControl != null)
                            {
                                tabControl.TabPanelBackColor = value;
                            }
                            tabControl.Invalidate();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This color represents the separator color of tabbed items in dock window.
        /// </summary>
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), RefreshProperties(RefreshProperties.Repaint), Description("This color represents the separator color of tabbed items in dock window.")]
        public Color DockTabSeparatorColor
        {
            get
            {
                return m_DockTabSeparatorColor;
            }
            set
            {
                // There is no equality check; every set repaints all tabbed groups.
                m_DockTabSeparatorColor = value;
                foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                {
                    if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                    {
                        (ctrlBase.ParentController as DockTabController).TabControl.Invalidate();
                    }
                }
            }
        }


        /// <summary>
        /// This color represents the header background color selected tab in dock window.
        /// </summary>
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), RefreshProperties(RefreshProperties.Repaint), Description("This color represents the header background color selected tab in dock window.")]
        public Color ActiveDockTabBackColor
        {
            get
            {
                return m_ActiveDockTabBackColor;
            }
            set
            {
                m_ActiveDockTabBackColor = value;
                foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                {
                    if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                    {
                        DockTabControl tabControl = (ctrlBase.ParentController as DockTabController).TabControl;
                        if (tabControl != null)
                        {
                            tabControl.ActiveTabColor = value;
                        }
                        tabControl.Invalidate();
                    }
                }
            }
        }


		/// <summary>
		/// This color represents the header background color of inactive tabbed items in dock window.
		/// </summary>
		[Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), RefreshProperties(RefreshProperties.Repaint), Description("This color represents the header background color of inactive tabbed items in dock window.")]
		public Color DockTabBackColor
		{
			get
			{
				return m_DockTabBackColor;
			}
			set
			{
				m_DockTabBackColor = value;
				foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
				{
					if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
					{
						DockTabControl tabControl = (ctrlBase.ParentController as DockTabController).TabControl;
						if (tabControl != null)
						{
							tabControl.InactiveTabColor = value;
						}
						tabControl.Invalidate();
					}
				}
			}
		}

        /// <summary>
        /// This color represents the header foreground color of active tab item  in dock window.
        /// </summary>
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),RefreshProperties(RefreshProperties.Repaint), Description("This color represents the header foreground color of active tab item in dock window.")]
        public Color ActiveDockTabForeColor
        {
            get
            {
                return m_ActiveDockTabForeColor;
            }
            set
            {
                m_ActiveDockTabForeColor = value;
                foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                {
                    if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                    {
						DockTabControl tabControl = (ctrlBase.ParentController as DockTabController).TabControl;
						if (tabControl != null)
						{
							tabControl.ActiveTabForeColor = value;
						}
						tabControl.Invalidate();
					}
                }
            }
        }


        /// <summary>
        /// Gets/Sets the forecolor of the Docked tab control.
        /// </summary>
        [Browsable(true),RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Gets/Sets the forecolor of the Docked tab control.")]
        public Color DockTabForeColor
        {
            get
            {
                return m_DockTabForeColor;
            }
            set
            {
                m_DockTabForeColor = value;
                foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                {
                    if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                    {
                        DockTabControl tabControl = (ctrlBase.ParentController as DockTabController).TabControl;
                        if (tabControl != null)
                        {
                            tabControl.InActiveTabForeColor = value;
                        }
                        tabControl.Invalidate();
                    }
                }
            }
        }

        /// <summary>
		/// Gets/Sets the padding of the Docked tab control.
		/// </summary>
		[Browsable(true), Category("Appearance"), DefaultValue(5f), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Gets/Sets the padding of the Docked tab control.")]
		public float DockTabPadX
        {
            get
            {
                return this.fpadX;
            }
            set
            {
                if (this.fpadX != value)
                {
					this.fpadX=value;
                    foreach (DockControllerBase ctrlBase in this.alDockAreaControllers)
                    {
                        if (ctrlBase is DockHostController && ctrlBase.ParentController is DockTabController)
                        {
                            DockTabController dockTabctrl = ctrlBase.ParentController as DockTabController;
                            // Only the single-line renderer has PadX. Tab groups using other
                            // renderers keep their padding and are not recomputed.
                            if (dockTabctrl != null && dockTabctrl.TabControl != null && dockTabctrl.TabControl != null &&
                                dockTabctrl.TabControl.Renderer != null && dockTabctrl.TabControl.Renderer is SingleLineTabPanelRenderer)
                            {
                                (dockTabctrl.TabControl.Renderer as SingleLineTabPanelRenderer).PadX = value;

                                // Tab positions are recomputed at once with a Graphics for the tab
                                // control's window, so the new padding is in place before
                                // UpdateRenderer. Reading Handle creates the window if it does not
                                // exist yet.
                                using (Graphics graphics = Graphics.FromHwnd(dockTabctrl.TabControl.Handle))
                                {
                                    (dockTabctrl.TabControl.Renderer as SingleLineTabPanelRenderer).ComputeTabPositions(graphics);
                                }
                                dockTabctrl.TabControl.UpdateRenderer();
                            }
                        }
                    }
				}
            }
        }

        /// <summary>
        /// Resets the DockTabPadX to its default value.
        /// </summary>
        public void ResetDockTabPadX()
        {
            this.DockTabPadX = 5.0F;
        }

        /// <summary>
        /// Returns true, if DockTabPadX has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabPadX()
        {
            // 5 matches DefaultValue(5f) and ResetDockTabPadX.
            return (this.DockTabPadX != 5.0F);
        }


        /// <summary>
        /// Gets/Sets the forecolor of the AutoHiden tab control.
        /// </summary>
        [Browsable(true),Category("Appearance"), DefaultValue(typeof(System.Drawing.Color), "Empty"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), RefreshProperties(RefreshProperties.Repaint), Description("Gets/Sets the forecolor of the AutoHiden tab control.")]
        public Color AutoHideTabForeColor
        {
            get
            {
                return m_AHTabForeColor;
            }
            set
            {
                if (m_AHTabForeColor != value)
                {
                    m_AHTabForeColor = value; this.UpdateControllers();
                }
            }
        }

        /// <summary>
        /// Resets the AutoHideTabForeColor to its default value.
        /// </summary>
        public void ResetAutoHideTabForeColor()
        {
            this.AutoHideTabForeColor = Color.Empty;
        }

        /// <summary>
        /// Returns true, if AutoHideTabForeColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeAutoHideTabForeColor()
        {
            return (this.AutoHideTabForeColor != Color.Empty);
        }

        /// <summary>
        /// This property is hidden in the property grid but is still written by the designer
        /// serializer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ReduceFlickeringInRtl
        {
            get
            {
                return this.reduceFlicker;
            }
            set
            {
                if (reduceFlicker != value)
                    reduceFlicker = value;
            }
        }


        /// <summary>
        /// Gets or sets the height of the autohide tab control.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the height of the autohide tab control.")]
        public int AutoHideTabHeight
        {
            get
            {
                return this.nAutoHideTabHeight;
            }
            set
            {
                if (this.nAutoHideTabHeight != value)
                {
                    this.nAutoHideTabHeight = value;
                    // Without a host form, the new height is only stored.
                    if (this.dcHostForm != null)
                    {
                        // Each edge strip receives the height through ItemSize, and the host
                        // layout is recalculated once after all four.
                        this.dcHostForm.GetAHTabControl(DockingStyle.Left).ItemSize = new Size(0, this.nAutoHideTabHeight);
                        this.dcHostForm.GetAHTabControl(DockingStyle.Top).ItemSize = new Size(0, this.nAutoHideTabHeight);
                        this.dcHostForm.GetAHTabControl(DockingStyle.Right).ItemSize = new Size(0, this.nAutoHideTabHeight);
                        this.dcHostForm.GetAHTabControl(DockingStyle.Bottom).ItemSize = new Size(0, this.nAutoHideTabHeight);
                        this.RecalcHostFormLayout();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, if AutoHideTabHeight has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeAutoHideTabHeight()
        {
            // Above 96 DPI the default height is scaled. From 192 DPI upward, scaleFactor = 0.8 +
            // (dpi / 96 - 1) / 2, so 192 DPI gives 1.3 and 288 DPI gives 1.8. Between 96 and 192
            // DPI the existing scaleFactor is used unchanged.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                if (DpiAware.GetCurrentDpi() >= 192f)
                {
                    this.scaleFactor = 0.8f + (DpiAware.GetCurrentDpi() / 96f - 1f) / 2f;
                }
                // Example: a menu font height of 15 at 192 DPI gives (15 + 8) * 1.3 = 29.9, which
                // is truncated to 29.
                return (this.nAutoHideTabHeight != (int)((this.ftSysInfoMenuFont.Height + 8) * this.scaleFactor));
            }
            return (this.nAutoHideTabHeight != (this.ftSysInfoMenuFont.Height + 8));
        }

        /// <summary>
        /// Resets the AutoHideTabHeight to its default value.
        /// </summary>
        public void ResetAutoHideTabHeight()
        {
            this.AutoHideTabHeight = (this.ftSysInfoMenuFont.Height + 8);
        }

        /// <summary>
        /// Gets or sets the font for the autohide tab control.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the font for the autohide tab control.")]
        public System.Drawing.Font AutoHideTabFont
        {
            get
            {
                return this.ftAutoHideTab;
            }
            set
            {
                if (this.ftAutoHideTab != value)
                {
                    this.ftAutoHideTab = value;
                    if (this.dcHostForm != null)
                    {
                        // All four edges get the font as both their normal and active tab font,
                        // and the host layout is recalculated once after all four.
                        AHTabControl leftTabControl = this.dcHostForm.GetAHTabControl(DockingStyle.Left);
                        leftTabControl.Font = this.ftAutoHideTab;
                        leftTabControl.ActiveTabFont = this.ftAutoHideTab;
                        AHTabControl topTabControl = this.dcHostForm.GetAHTabControl(DockingStyle.Top);
                        topTabControl.Font = this.ftAutoHideTab;
                        topTabControl.ActiveTabFont = this.ftAutoHideTab;
                        AHTabControl rightTabControl = this.dcHostForm.GetAHTabControl(DockingStyle.Right);
                        rightTabControl.Font = this.ftAutoHideTab;
                        rightTabControl.ActiveTabFont = this.ftAutoHideTab;
                        AHTabControl bottomTabControl = this.dcHostForm.GetAHTabControl(DockingStyle.Bottom);
                        bottomTabControl.Font = this.ftAutoHideTab;
                        bottomTabControl.ActiveTabFont = this.ftAutoHideTab;
                        this.RecalcHostFormLayout();
                    }
                }
            }
        }

        /// <summary>
        /// The comparison uses ControlText, the same value ResetInActiveCaptionButtonForeColor
        /// writes.
        /// </summary>
        private bool ShouldSerializeInActiveCaptionForeColor()
        {
            return (this.InActiveCaptionButtonForeColor != SystemColors.ControlText);
        }

        /// <summary>
        /// The comparison uses ActiveCaptionText, the same value ResetActiveCaptionButtonForeColor
        /// writes.
        /// </summary>
        private bool ShouldSerializeActiveCaptionForeColor()
        {
            return (this.ActiveCaptionButtonForeColor != SystemColors.ActiveCaptionText);
        }

        /// <summary>
        /// Returns true, if AutoHideTabFont has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeAutoHideTabFont()
        {
            // This is a reference comparison, the same as for DockTabFont.
            return (this.ftAutoHideTab != this.ftSysInfoMenuFont);
        }

        /// <summary>
        /// Returns true, if DockBehavior has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockBehavior()
        {
            // This goes through the getter, so in document mode it sees VS2010 and returns true
            // even when the stored value is VS2008.
            return (this.DockBehavior != DockBehavior.VS2008);
        }

        /// <summary>
        /// Returns true, if DockTabPanelBackColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabPanelBackColor()
        {
            // Empty is the default for the dock tab colors, and the matching Reset methods write
            // Empty back.
            return (this.DockTabPanelBackColor != Color.Empty);
        }

        /// <summary>
        /// Returns true, if ActiveDockTabBackColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeActiveDockTabBackColor()
        {
			return (this.ActiveDockTabBackColor != Color.Empty);
        }

        /// <summary>
        /// Returns true, if ActiveCaptionFont has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeActiveCaptionFont()
        {
            // Caption fonts are compared by their ToString text rather than by reference, so a
            // separate Font instance that prints the same counts as the default. The property must
            // not be null here.
            if (this.ActiveCaptionFont.ToString() == ftSysInfoMenuFont.ToString())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true, if InActiveCaptionFont has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeInActiveCaptionFont()
        {
            if (this.InActiveCaptionFont.ToString() == ftSysInfoMenuFont.ToString())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true, if DockedCaptionFont has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockedCaptionFont()
        {
            if (this.DockedCaptionFont.ToString() == ftSysInfoMenuFont.ToString())
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns true, if DockTabBackColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabBackColor()
        {
            return (this.DockTabBackColor != Color.Empty);
        }

        /// <summary>
        /// Returns true, if ActiveDockTabForeColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeActiveDockTabForeColor()
        {
            return (this.ActiveDockTabForeColor != Color.Empty);
        }

        /// <summary>
        /// Returns true, if DockTabSeparatorColor has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeDockTabSeparatorColor()
        {
            return (this.DockTabSeparatorColor != Color.Empty);
        }

        /// <summary>
        /// Returns true, if CaptionHeight has been set.
        /// </summary>
        /// <returns>True, if not default.</returns>
        protected bool ShouldSerializeCaptionHeight()
        {
            // The default is the system tool window caption height, read on each call.
            return (this.CaptionHeight != SystemInformation.ToolWindowCaptionHeight);
        }

        /// <summary>
        /// Resets the CaptionHeight to its default value.
        /// </summary>
        protected void ResetCaptionHeight()
        {
            this.CaptionHeight = SystemInformation.ToolWindowCaptionHeight;
        }

        /// <summary>
        /// Resets the DockTabPanelBackColor to its default value.
        /// </summary>
        private void ResetDockTabPanelBackColor()
        {
            this.DockTabPanelBackColor = Color.Empty;
        }

        /// <summary>
        /// Resets the ActiveDockTabBackColor to its default value.
        /// </summary>
        private void ResetActiveDockTabBackColor()
        {
			this.ActiveDockTabBackColor = Color.Empty;
		}

        
        /// <summary>
		/// Resets the DockTabBackColor to its default value.
		/// </summary>
		private void ResetDockTabBackColor()
        {
			this.DockTabBackColor = Color.Empty;
		}

        /// <summary>
        /// Resets the DockTabSeparatorColor to its default value.
        /// </summary>
        private void ResetDockTabSeparatorColor()
        {
            this.DockTabSeparatorColor = Color.Empty;
        }

        /// <summary>
        /// Resets the ActiveDockTabForeColor to its default value.
        /// </summary>
        private void ResetActiveDockTabForeColor()
        {
            this.ActiveDockTabForeColor = Color.Empty;
        }



        /// <summary>
        /// Resets the AutoHideTabFont to its default value.
        /// </summary>
        public void ResetAutoHideTabFont()
        {
            this.AutoHideTabFont = ftSysInfoMenuFont;
        }

        /// <summary>
        /// Resets the DockBehavior to its default value.
        /// </summary>
        public void ResetDockBehavior()
        {
            this.DockBehavior = DockBehavior.VS2008;
        }

        /// <summary>
        /// Resets the InActiveCaptionButtonForeColor to its default value.
        /// </summary>
        public void ResetInActiveCaptionButtonForeColor()
        {
            this.InActiveCaptionButtonForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Resets the ActiveCaptionButtonForeColor to its default value.
        /// </summary>
        public void ResetActiveCaptionButtonForeColor()
        {
            this.ActiveCaptionButtonForeColor = SystemColors.ActiveCaptionText;
        }

        /// <summary>
        /// Returns the current RTL setting based on the host control's setting.
        /// </summary>
        [Category("Appearance"), Description("Returns the current RTL setting based on the host control's setting.")]
        public RightToLeft RightToLeft
        {
            get
            {
                // With no host the result is No; otherwise it is the host's own setting, read on
                // each call.
                RightToLeft ret = RightToLeft.No;
                Control hostControl = this.HostControl;
                if (hostControl != null)
                {
                    ret = hostControl.RightToLeft;
                }
                return ret;
            }
        }

        /// <summary>
        ///  Determines whether to rise DragFeedback events upon resizing / dragging splitters.
        /// </summary>
        [Category("Behavior")]
        [Description("Determines whether to rise DragFeedback events upon resizing / dragging splitters.")]
        [DefaultValue(true)]
        public bool DragFeedbackEventsOnSplitters
        {
            get
            {
                return m_DragFeedbackEventsOnSplitters;
            }
            set
            {
                if (value != m_DragFeedbackEventsOnSplitters)
                {
                    m_DragFeedbackEventsOnSplitters = value;
                }
            }
        }        
        
        /// <summary>
        /// Determines whether allow to move tabs in tabcontrol of dock and document windows
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Determines whether allow to move tabs in tabcontrol of dock and document windows")]
        public bool AllowTabsMoving
        {
            get
            {
                return this.bAllowTabsMoving;
            }
            set
            {
                if (this.bAllowTabsMoving != value)
                {
                    this.bAllowTabsMoving = value;
                    // When a document tab control exists, it receives the new setting at once.
                    // DocumentContainer itself must not be null here.
                    if(this.DocumentContainer.DocumentTabControl != null)
                    this.DocumentContainer.DocumentTabControl.UserMoveTabs = value;
                }
            }
        }
    }

}
