using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Drawing.Imaging;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Globalization;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Multiplexes a callback to all controls.
	/// </summary>
	[System.Web.UI.NonVisualControl, ToolboxItem(false), ToolboxBitmap(typeof(Utilities), "ToolboxIcons.Callback.ico")]
	public class CallbackMultiplexer : 
		CallbackWebControl,
		IWaitingPopupAutoFormat
	{
		private List<ISFCallbackControl> m_arrControlsToRefresh;

		#region Construction/Destruction

		/// <summary>
		/// Constructs a new instance of type <see cref="CallbackMultiplexer"/>.
		/// </summary>
		public CallbackMultiplexer()
			: base( null, null )
		{
			// View state is off for this control; it keeps no state between requests and builds
			// its refresh list fresh on each callback.
			EnableViewState = false; // we don't rely on the subordinates to get us reinstantiated when needed.
		}

		#endregion

        #region Public Properties

        /// <summary>
        /// Gets whether we are currently selecting different controls to be refreshed
        /// </summary>
        public bool IsEngaged
        {
            get
            {
                // The list is null until the first RaiseCallbackEvent in this request, so this is
                // false on normal requests and true once a callback has been routed.
                return ControlsToRefresh != null;
            }
        }

		/// <summary>
		/// Gets or sets a value indicating whether the to show the waiting popup to the user and 
		/// disable the specified control (in the <see cref="DisableOnCallbackElementID">
		/// DisableOnCallbackElementID</see> property)
		/// during callbacks.
		/// </summary>
		[
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( false ),
		Description( "Specifies whether a \"Waiting...\" text and image should be shown on disabled element when the callback is being processed." )
		]
		public bool ShowWaitingPopupOnCallback
		{
			get
			{
				return CallbackEnabler.ShowWaitingPopupOnCallback;
			}
			set
			{
				CallbackEnabler.ShowWaitingPopupOnCallback = value; 
			}
		}

		/// <summary>
		/// Gets or sets the client side id of the element to put the disabling mechanism infront of
		/// during callback requests if <see cref="CallbackControlEnabler.ShowWaitingPopupOnCallback">
		/// ShowWaitingPopupOnCallback</see> is true.
		/// </summary>
		[
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( CallbackControlEnablerDefaults.DisableOnCallbackElementID ),
		Description( "Specifies the id of the element to be disabled when the callback is being processed."
        )]
		public string DisableOnCallbackElementID
		{
			get
			{
				return CallbackEnabler.DisableOnCallbackElementID;
			}
			set
			{
				CallbackEnabler.DisableOnCallbackElementID = value;
			}
		}

		/// <summary>
		/// Gets or sets the waiting text and image to show when <see cref="ShowWaitingPopupOnCallback"/> is
		/// true
		/// </summary>
		[
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( CallbackControlEnablerDefaults.WaitingPopupText ),
		Description( "The text, which will be shown disabling the control." ),
		]
		public string WaitingPopupText
		{
			get
			{
				return CallbackEnabler.WaitingPopupText;
			}
			set
			{
				CallbackEnabler.WaitingPopupText = value;
			}
		}

		/// <summary>
		/// Gets or sets the Css Waiting Popup Attribute
		/// </summary>
		[ 
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( "" ),
		Description( "The Css class, which will be applied to the WaitingPopup."),
		]
		public string WaitingPopupCSSClass
		{
			get
			{
				return CallbackEnabler.WaitingPopup.CssClass;
			}
			set
			{
				CallbackEnabler.WaitingPopup.CssClass = value;
			}
		}

		/// <summary>
		/// Gets or sets the time span after displaying the WaitingPopup to the user for canceling.
		/// </summary>
		[
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( CallbackControlEnablerDefaults.TimeSpan ),
		Description( "Specifies time, in milliseconds, after which the cancel button will be shown in WaitingPopup." )
		]
		public int TimeSpan
		{
			get
			{
				return CallbackEnabler.TimeSpan;
			}
			set
			{
				CallbackEnabler.TimeSpan = value;
			}
		}

		/// <summary>
		/// Gets or sets the disabling background color when <see cref="ShowWaitingPopupOnCallback"/>
		/// is true.
		/// </summary>
		[
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( typeof( System.Drawing.Color ), "" ),
		Browsable( true ),
		Bindable( true ),
		Description( "Specifies color of disabled background element." ),
		]
		public Color DisabledBackgroundColor
		{
			get
			{
				return CallbackEnabler.DisabledBackgroundColor;
			}
			set
			{
				CallbackEnabler.DisabledBackgroundColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the predefined set of waiting image, including colors, to show whent he callback is being processed (<see cref="ShowWaitingPopupOnCallback"/> is true) and the <see cref="CallbackControlEnabler.DisabledBackgroundColor">DisabledBackgroundColor</see> is empty.
		/// </summary>
		/// <remarks>The list of formats can be found in <see cref="Syncfusion.Web.UI.WebControls.Shared.Common.AutoFormat">AutoFormat</see></remarks>
		[
		Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryEx( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute.ECategory.WaitingPopupSetting ),
		DefaultValue( CallbackControlEnablerDefaults.AutoFormatDefault ),
		Browsable( true ),
		Bindable( true ),
		Description( "Predefined set of waiting images and other settings." ),
		Editor(typeof(Syncfusion.Web.UI.WebControls.Shared.Common.Controls.Designers.WaitingPopupAutoFormatEditor), typeof(UITypeEditor))
		]
		public string WaitingPopupAutoFormat
		{
			get
			{
				return CallbackEnabler.AutoFormat;
			}
			set
			{
				CallbackEnabler.AutoFormat = value;
			}
		}
		#endregion

		#region Callback Event stuff
		/// <summary>
		/// Occurs when the Callback is completed.
		/// </summary>
		public event CallbackEventHandler Callback
		{
			add
			{
				Events.AddHandler( EventCallback, value );
			}
			remove
			{
				Events.RemoveHandler( EventCallback, value );
			}
		}

		/// <summary>
		/// Override the <see cref="Callback"/> event on server-side processing AFTER normal callback processing is finished.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnCallback( CallbackEventArgs e )
		{
			// Handlers are stored in the Events list under a static key, so there is no field to
			// clear, and raising the event with no subscribers does nothing.
			CallbackEventHandler ceh = (CallbackEventHandler) Events [ EventCallback ];
			if( ceh != null )
				ceh( this, e );
		}

		#endregion

		#region Overridden methods
		/// <summary>
		/// Gets the list of controls selected for refreshing by the client.
		/// </summary>
		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Always ),
		]
		public List<ISFCallbackControl> ControlsToRefresh
		{
			get
			{
				return m_arrControlsToRefresh;
			}
		}
		/// <summary>
		/// Returns the logic-level client-side object that is instantiated in the client dom.
		/// </summary>
		/// <returns></returns>
		protected override string GetClientInstanceTypeName()
		{
			// Names the client-side type that the registered CallbackMultiplexer.js script is
			// expected to provide.
			return "CMObject";
		}

		protected override string GetClientObjectPropertySettingScript()
		{
			return string.Empty;
		}

        protected override void RaiseCallbackEvent(string eventArgument)
        {
            // The list is replaced on every callback, so controls collected by an earlier callback
            // are never reused. It is created before the base call so that IsEngaged is already
            // true while the base handling runs.
            m_arrControlsToRefresh = new List<ISFCallbackControl> ();
            base.RaiseCallbackEvent(eventArgument);

            // The argument is expected as "controlId|innerArgument". With no '|' nothing is routed
            // and the list stays empty. Only the first '|' separates the id from the argument
            // passed on; the rest, including any further '|', reaches the control, so an argument
            // "G1|a|b" reaches the control as "a|b". A null argument throws here.
            string[] arrControlIDsToRefresh = eventArgument.Split(new char [] { '|' }, 2);
            ISFCallbackControl cc = null;
            if (arrControlIDsToRefresh.Length > 1)
                cc =this.Page.FindControl(arrControlIDsToRefresh[0]) as ISFCallbackControl;
            if (cc != null)
                this.ControlsToRefresh.Add(cc);
            if (cc != null)
                cc.RaiseCallbackEvent(arrControlIDsToRefresh[1]);

            // The Callback event fires after routing, whether or not a target control was found,
            // and gets the full, unsplit argument.
            OnCallback(new CallbackEventArgs(eventArgument));
        }

        #endregion

        #region Base class implementations
        protected override string GetCallbackResultText()
        {
            // Each refreshed control contributes its length, then '|', then its text, so "abc"
            // becomes "3|abc"; the length prefix lets the client split results that themselves
            // contain '|'.
            StringBuilder sb = new StringBuilder();

            // build a cummulative response
            foreach (ISFCallbackControl cc in ControlsToRefresh)
            {
                // If RaiseCallbackEvent has not run in this request, ControlsToRefresh is null and
                // the foreach throws.
                string callbackResult = cc.GetCallbackResult();
                // The invariant culture keeps the length digits culture-neutral, so the client can
                // always parse the prefix.
                sb.Append( callbackResult.Length.ToString(CultureInfo.InvariantCulture) + "|" + callbackResult);
            }

            return sb.ToString();
        }

		#endregion

		#region Overridden methods
		/// <summary>
		/// Overridden to register embedded resource files.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Registered after base.OnPreRender, so the enabler's own pre-render work runs before
			// the multiplexer script is added.
			Syncfusion.Web.UI.WebControls.Shared.Common.WebResourceManager.RegisterControlResource( this,
				@"Syncfusion.Web.UI.WebControls.Shared.CallbackControl.Scripts.CallbackMultiplexer.js",
                typeof(CallbackMultiplexer));
		}

		/// <summary>
		/// Renders only the waiting popup, and only at run time when it is enabled.
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer)
		{
	        // draw waiting popup
            if (!Utilities.IsDesignTime() && ShowWaitingPopupOnCallback)
                CallbackEnabler.WaitingPopup.RenderControl( writer );
		}

		#endregion

		/// <summary>
		/// Event object for callback event.
		/// </summary>
		private static readonly object EventCallback = new object();
	}
}
