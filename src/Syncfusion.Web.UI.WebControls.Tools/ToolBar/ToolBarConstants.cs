/*
 * Holds the fixed strings the toolbar uses for client-side attribute names, script snippets,
 * resource file names and item look state names. A nested ItemConstants class adds per-item HTML
 * event wiring, client data attribute names and alignment values. GetToolBarItemLookStateString
 * maps a look state enum value to its name by array position, so that enum and the name array must
 * stay in the same order.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// ToolBar Strings and Constants.
	/// </summary>
	internal class ToolBarConstants
	{
		#region -------------- Private Constants. --------------

		/// <summary>
		/// Indexed by the int value of EToolBarLookState, so the entries must stay in that enum's
		/// order; there are four names, for values 0 to 3.
		/// </summary>
		private static readonly string[] c_asToolBarItemLookStates = 
            {
                "Default", "Hover", "Active", "Pushed" 
            };

		#endregion

		// ClientCEV.

		public const string ClientCEVAttribute_ClientOnItemSelect		= "ClientOnItemSelect";
		/// <summary>
		/// These names pair with ToolBar's ClientSideOnItemMouseOver and ClientSideOnItemMouseOut
		/// settings.
		/// </summary>
		public const string ClientCEVAttribute_ClientOnItemMouseOver	= "ClientOnItemMouseOver";
		public const string ClientCEVAttribute_ClientOnItemMouseOut		= "ClientOnItemMouseOut";
		public const string ClientCEVAttribute_SelectedItemID			= "SelectedItemID";


		/// <summary>
		/// Format mask in which {0} goes before a RegisterShortcut call and {1} and {2} become its
		/// two quoted arguments. The trailing newline lets several formatted lines be joined into
		/// one script block.
		/// </summary>
		public const string RegisterItemShortcutMask = "{0}.RegisterShortcut(\"{1}\",\"{2}\");\n";
		
		/// <summary>
		/// {0} goes before a RegisterItem call and {1} becomes its single quoted argument.
		/// </summary>
		public const string RegisterItemMask = "{0}.RegisterItem(\"{1}\");\n";
		
		/// <summary>
		/// Wraps {1} in &lt;u&gt; tags between {0} and {2}; formatting with "F", "i" and "le" gives
		/// F&lt;u&gt;i&lt;/u&gt;le.
		/// </summary>
		public const string UnderlineTextMask = "{0}<u>{1}</u>{2}";
		
		// Resources.
		public const string DefaultCSSLink = "toolbar_default.css";

		public const string DefaultImageArrowLink = "down.gif";

		public const string DefaultToolBarLink = "toolbar.js";


		// Context Common Attributes Keys.
		public const string AttributePart_Image	= "Img";
		public const string AttributePart_Class	= "Class";

		/// <summary>
		/// Gets ToolBar item look state's string.
		/// </summary>
        /// <param name="eLookState">ToolBarItem look state.</param>
        /// <returns>Item Click state.</returns>
		public static string GetToolBarItemLookStateString(EToolBarLookState eLookState)
		{
			// A state whose int value is 1 yields "Hover"; a value outside 0 to 3 throws
			// IndexOutOfRangeException.
			string sResult = c_asToolBarItemLookStates[(int) eLookState];
			return sResult;
		}

		/// <summary>
		/// ToolBarItem Constants.
		/// </summary>
		internal class ItemConstants
		{
			// Item Html Event Handlers Default Values.
			private const string c_sEventHandlerDefault_OnMouseOver	= ".OnMouseOver(this, event)";
			private const string c_sEventHandlerDefault_OnMouseOut	= ".OnMouseOut(this, event)";
			private const string c_sEventHandlerDefault_OnMouseMove	= ".OnMouseMove(this, event)";
			private const string c_sEventHandlerDefault_OnMouseDown	= ".OnMouseDown(this, event)";
			private const string c_sEventHandlerDefault_OnMouseUp	= ".OnMouseUp(this, event)";
			private const string c_sEventHandlerDefault_OnClick		= ".OnClick(this, event)";

			// Html Event Names.
			private const string c_sEventName_MouseOver	= "onmouseover";
			private const string c_sEventName_MouseOut	= "onmouseout";
			private const string c_sEventName_MouseMove	= "onmousemove";
			private const string c_sEventName_MouseDown	= "onmousedown";
			private const string c_sEventName_MouseUp	= "onmouseup";
			private const string c_sEventName_Click		= "onclick";

			/// <summary>
			/// Each row pairs an HTML event attribute name with its handler text. The handler text
			/// starts with a dot, so it becomes a call once a script object name is placed before
			/// it: an object name X gives X.OnClick(this, event) for onclick.
			/// </summary>
			public static readonly string[][] EventHandlerDefaults = 
			{
				new string[] { c_sEventName_MouseOver,	c_sEventHandlerDefault_OnMouseOver },
				new string[] { c_sEventName_MouseOut,	c_sEventHandlerDefault_OnMouseOut },
				new string[] { c_sEventName_MouseMove,	c_sEventHandlerDefault_OnMouseMove },
				new string[] { c_sEventName_MouseDown,	c_sEventHandlerDefault_OnMouseDown },
				new string[] { c_sEventName_MouseUp,	c_sEventHandlerDefault_OnMouseUp },
				new string[] { c_sEventName_Click,		c_sEventHandlerDefault_OnClick }
			};

			/// <summary>
			/// Exposes the private onclick name without requiring a search of EventHandlerDefaults.
			/// </summary>
			public static string EventName_OnClick
			{
				get
				{
					return c_sEventName_Click;
				}
			}

			// Alignment Consts.
			public const string TextOverflow = "ellipsis";
			public const string Overflow = "hidden";
			public const string Hidden = "hidden";

            // Client Attributes.
			public const string ClientDataAttribute_ClientButtonType = "ClntButtonType";
			public const string ClientDataAttribute_ClientPushed = "ClntPushed";
			public const string ClientDataAttribute_ClientID = "ClntID";
			public const string ClientDataAttribute_ClientTooltip = "ClntTooltip";
			public const string ClientDataAttribute_ClientIsDisabled = "ClntIsDisabled";
			public const string ClientDataAttribute_ClientText = "ClntText";
			public const string ClientDataAttribute_ClientTemplateID = "ClntTemplateID";
			public const string ImageURL = "ImageURL";
			public const string ImageHoverURL = "ImageHoverURL";		
			public const string ClientCEVAttribute_ClientOnItemSelect = "ClientOnItemSelect";
			public const string ClientCEVAttribute_ClientOnItemDropDown = "ClientOnItemDropDown";

			/// <summary>
			/// Lowercase alignment values, three each, in left, center, right and top, middle,
			/// bottom order.
			/// </summary>
			public static readonly string[] HorizontalAligns = { "left", "center", "right" };
			public static readonly string[] VerticalAligns = { "top", "middle", "bottom" };
		}
	}
}
