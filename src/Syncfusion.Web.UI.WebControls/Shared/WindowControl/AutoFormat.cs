/*
 * Supplies per-skin rendering settings for the Window control. A base class reads the show flags
 * from the host Window and provides default width offsets, dialog image file names and a resource
 * value. One subclass per skin overrides the root CSS class and that value, and adjusts some
 * offsets. Each subclass override first calls the base width method and then changes its result,
 * so a base offset reaches every skin unless the subclass assigns over it. GetDialogboxImageSrc
 * reads the image names through virtual properties, so an override changes which file a dialog
 * uses.
 */
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common; 

namespace Syncfusion.Web.UI.WebControls.Shared.WindowControl
{
    /// <summary>
    /// Default skin settings; the subclasses below inherit the show flags and image names unchanged
    /// and replace only the CSS class, the resource value and some width offsets.
    /// </summary>
    internal class WindowAutoFormatSettingBase : CommonAutoFormatBase
	{
        #region Constructors and Destructors

        /// <summary>
        /// Same file names as WindowDefaults uses; they are read only through the virtual
        /// image-name properties, so a skin can swap one file without touching
        /// GetDialogboxImageSrc.
        /// </summary>
        private const string c_sAlertImageFileName = "alert.gif";
        private const string c_sPromptImageFileName = "prompt.gif";
        private const string c_sConfirmImageFileName = "confirm.gif";

        public WindowAutoFormatSettingBase(IAutoFormat iHost)
            : base(iHost)
		{
		}

        #endregion

        #region Public Interface Methods

        /// <summary>
        /// Maps a window element to a fixed pixel offset: 5 for the status text container, 0 for
        /// the content container, 17 for the title text container, and 0 for any other element,
        /// since retWidthDiff keeps its initial value when no case matches. Every skin override
        /// starts from this result, so changing a number here shifts those skins too, except where
        /// they assign a value outright.
        /// </summary>
        public virtual int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = 0;
			switch(eElement)
			{
				case WindowRenderer.EWindowElement.StatusTextContainer:
				{
					retWidthDiff = 5;
					break;
				}
				case WindowRenderer.EWindowElement.ContentContainer:
				{
					retWidthDiff = 0;
					break;
				}
				case WindowRenderer.EWindowElement.TitleTextContainer:
				{
					retWidthDiff = 17;
					break;
				}
			}
			return retWidthDiff;
		}
        #endregion

        #region Public Interface Properties

        /// <summary>
        /// Each show flag forwards to the host Window every time it is read, so nothing is cached;
        /// being virtual, a skin could override one to force a part on or off regardless of the
        /// host setting.
        /// </summary>
        public virtual bool ShowIcon { get { return HostControl.ShowIcon; } }
        public virtual bool ShowPinButton { get { return HostControl.ShowPinButton; } }
        public virtual bool ShowRefreshButton { get { return HostControl.ShowRefreshButton; } }
        public virtual bool ShowMinMaxButtons { get { return HostControl.ShowMinMaxButtons; } }
        public virtual bool ShowStatusBar { get { return HostControl.ShowStatusBar; } }
        public virtual bool ShowHeader { get { return HostControl.ShowHeader; } }
        /// <summary>
        /// The 'as' cast yields null when the formatted control is not a Window, and each Show
        /// property above then throws NullReferenceException, so these settings require a Window
        /// host.
        /// </summary>
        public Window HostControl { get { return AutoFormatControl as Window; } }

        /// <summary>
        /// Virtual so a skin can supply its own dialog image; none of the skins here override these
        /// three.
        /// </summary>
        public virtual string AlertImageName { get { return c_sAlertImageFileName; } }

        public virtual string PromptImageName { get { return c_sPromptImageFileName; } }

        public virtual string ConfirmImageName { get { return c_sConfirmImageFileName; } }

        #endregion


        #region Other Methods
        /// <summary>
        /// Chooses the image file name for a dialog kind: Min and DesignTimeDialogBox both get the
        /// alert image, Confirm and Prompt get their own, and any other value falls through to the
        /// empty string set before the switch.
        /// </summary>
        public string GetDialogboxImageSrc(Window.EDialogBox eDialog)
        {
            string sRet = "";
            switch (eDialog)
            {
                case Window.EDialogBox.Min:
                case Window.EDialogBox.DesignTimeDialogBox:
                    sRet = AlertImageName;
                    break;
                case Window.EDialogBox.Confirm:
                    sRet = ConfirmImageName;
                    break;
                case Window.EDialogBox.Prompt:
                    sRet = PromptImageName;
                    break;
            }
            return sRet;
        }

        /// <summary>
        /// Base value 2; each skin subclass returns its own fixed value, and no two of the shown
        /// skins return the same one.
        /// </summary>
        public virtual int GetImagesResourceFiles()
        {
            return 2;
        }

        #endregion
    }
	

	
	/// <summary>
	/// Skin whose root CSS class is WndBlueXP; unlike most skins it also widens the status text
	/// container.
	/// </summary>
	internal class WindowAutoFormatSetting_BlueXP: WindowAutoFormatSettingBase
	{
		/// <summary>
		/// Instance field returned by the ControlRootCssClass override below; every skin keeps its
		/// class name the same way.
		/// </summary>
		private string c_sControlRootCssClass = "WndBlueXP";
        public WindowAutoFormatSetting_BlueXP(IAutoFormat iHost)
            : base(iHost)
		{
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 4;
        }
        /// <summary>
        /// Traced per element: status text is base 5 plus 15, giving 20; content is assigned 35,
        /// discarding the base 0 rather than adding to it; title text falls to the default branch
        /// and keeps the base 17.
        /// </summary>
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.StatusTextContainer):
				{
					retWidthDiff += 15;
					break;
				}
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Same offsets as BlueXP (status 20, content 35, title 17); only the CSS class and resource
	/// value differ.
	/// </summary>
	internal class WindowAutoFormatSetting_OliveXP: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndOliveXP";
        public WindowAutoFormatSetting_OliveXP(IAutoFormat iHost)
            : base(iHost)
		{
		}
        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 5;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.StatusTextContainer):
				{
				retWidthDiff += 15;
					break;
				}
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Only the content offset changes in this skin: status stays at the base 5, title at 17,
	/// content becomes 35.
	/// </summary>
	internal class WindowAutoFormatSetting_SilverXP: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndSilverXP";
        public WindowAutoFormatSetting_SilverXP(IAutoFormat iHost)
            : base(iHost)
		{
		}
        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 6;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			// Because content uses '=' and not '+=', a change to the base content offset has no
			// effect here, while status and title still follow the base.
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Offsets as in SilverXP: status 5, content 35, title 17.
	/// </summary>
	internal class WindowAutoFormatSetting_LunaBlueXP: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndLunaBlueXP";
        public WindowAutoFormatSetting_LunaBlueXP(IAutoFormat iHost)
            : base(iHost)
		{
		}
        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 7;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Root CSS class WndBlack; width offsets match SilverXP.
	/// </summary>
	internal class WindowAutoFormatSetting_Black: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndBlack";
        public WindowAutoFormatSetting_Black(IAutoFormat iHost)
            : base(iHost)
		{
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 8;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Root CSS class WndMac; width offsets match SilverXP, with only the content container set to
	/// 35.
	/// </summary>
	internal class WindowAutoFormatSetting_Mac: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndMac";
        public WindowAutoFormatSetting_Mac(IAutoFormat iHost)
            : base(iHost)
		{
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 9;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Root CSS class WndOfficeBlue; same offsets as SilverXP.
	/// </summary>
	internal class WindowAutoFormatSetting_OfficeBlue: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndOfficeBlue";
        public WindowAutoFormatSetting_OfficeBlue(IAutoFormat iHost)
            : base(iHost)
		{
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 10;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Root CSS class WndBlue, not to be confused with WndBlueXP, which also widens the status
	/// text; here status keeps the base 5.
	/// </summary>
	internal class WindowAutoFormatSetting_Blue: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndBlue";
        public WindowAutoFormatSetting_Blue(IAutoFormat iHost)
            : base(iHost)
		{
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 11;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}


	
	/// <summary>
	/// Root CSS class WndGlassyOrange; status 5, content 35, title 17, as in SilverXP.
	/// </summary>
	internal class WindowAutoFormatSetting_GlassyOrange: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndGlassyOrange";
        public WindowAutoFormatSetting_GlassyOrange(IAutoFormat iHost)
            : base(iHost)
		{
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 12;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

    
    /// <summary>
    /// Like BlueXP and OliveXP, this skin adds 15 to the status text offset, giving 20, and sets
    /// content to 35; it returns 16 as its resource value.
    /// </summary>
    internal class WindowAutoFormatSetting_Vista : WindowAutoFormatSettingBase
	{
        private string c_sControlRootCssClass = "WndVista";
        public WindowAutoFormatSetting_Vista(IAutoFormat iHost)
            : base(iHost)
		{	
		}

        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 16;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.StatusTextContainer):
				{
					retWidthDiff += 15;
					break;	
				}
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}		
	}



    /// <summary>
    /// The three Office2007 skins return 13, 14 and 15 as resource values and share SilverXP's
    /// offsets: status 5, content 35, title 17.
    /// </summary>
    internal class WindowAutoFormatSetting_Office2007Blue : WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndOffice2007Blue";
        public WindowAutoFormatSetting_Office2007Blue(IAutoFormat iHost)
            : base(iHost)
		{
		}
        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 13;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Root CSS class WndOffice2007Black; offsets as in Office2007Blue.
	/// </summary>
	internal class WindowAutoFormatSetting_Office2007Black: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndOffice2007Black";
        public WindowAutoFormatSetting_Office2007Black(IAutoFormat iHost)
            : base(iHost)
		{
		}
        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 14;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}
	}

	
	/// <summary>
	/// Root CSS class WndOffice2007Silver; only the content container is changed, to 35.
	/// </summary>
	internal class WindowAutoFormatSetting_Office2007Silver: WindowAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "WndOffice2007Silver";
        public WindowAutoFormatSetting_Office2007Silver(IAutoFormat iHost)
            : base(iHost)
		{
		}
        public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }

        public override int GetImagesResourceFiles()
        {
            return 15;
        }
        public override int GetWindowExtWidthDifference(WindowRenderer.EWindowElement eElement)
		{
			int retWidthDiff = base.GetWindowExtWidthDifference(eElement);
			switch(eElement)
			{
				case(WindowRenderer.EWindowElement.ContentContainer):
				{
					retWidthDiff = 35;
					break;	
				}
				default:
				{
					break;
				}
			}
			return retWidthDiff;
		}	
	}
}
