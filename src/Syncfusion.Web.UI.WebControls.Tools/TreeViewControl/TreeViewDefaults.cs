/*
 * Default values for the tree control: appearance, line images, client-side handler names,
 * postback switches, drag-and-drop rules, keyboard settings, animation and callback scripts.
 * Values that can be constants are const, so they can be used wherever a constant expression is
 * required, such as attribute arguments. The Unit sizes and the image list are static readonly
 * instead, because neither a struct built by Unit.Parse nor an array can be const.
 */
using System.Web.UI.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	public class TreeViewDefaults : ControlDefaults
	{
		public const string CssClass								= "tvView";
		public const bool EditNode									= true;
		public const string NodeEditCssClass						= "tvNodeEdit";
		public const string ImagePathRoot							= "images";
		public const bool ExpandSinglePath							= false;
		public const bool ShowLines									= true;
		public const bool ShowCheckBoxes							= false;
		public const bool InteractiveCheckBoxes						= false;
		public const bool ExpandOnRowClick							= true;
		public const string ExpandImageUrl							= "";
		public const string CollapseImageUrl						= "";
		public const string LeafNodeImageUrl						= "";
		public const string PathSeparator							= "/";

		public const bool UseCustomLineImages						= false;
        /// <summary>
        /// Kept as a string because a Unit value cannot be const.
        /// </summary>
        public const string WidthString                              = "100%";


		//Do this so that right to left languages works properly.
		public const string LineImageDash							= "dash.gif";
		public const string LineImageDashMinus 						= "dashminus.gif";
		public const string LineImageDashPlus 						= "dashplus.gif";
		public const string LineImageEmpty 							= "empty.gif";
		public const string LineImageI 								= "i.gif";
		public const string LineImageL 								= "l.gif";
		public const string LineImageLMinus 						= "lminus.gif";
		public const string LineImageLPlus 							= "lplus.gif";
		public const string LineImageR 								= "r.gif";
		public const string LineImageRMinus 						= "rminus.gif";
		public const string LineImageRPlus 							= "rplus.gif";
		public const string LineImageT 								= "t.gif";
		public const string LineImageTMinus 						= "tminus.gif";
		public const string LineImageTPlus 							= "tplus.gif";

		/// <summary>
		/// Most right-to-left names add an "rtl_" prefix to their left-to-right counterpart. Keep
		/// the two sets in step when a line image is added.
		/// </summary>
		public const string LineImageDash_RTL 						= "rtl_dash.gif";
		public const string LineImageDashMinus_RTL 					= "rtl_dashminus.gif";
		public const string LineImageDashPlus_RTL 					= "rtl_dashplus.gif";
		public const string LineImageEmpty_RTL 						= "rtl_Lempty.gif";
		public const string LineImageI_RTL 							= "rtl_i.gif";
		public const string LineImageL_RTL 							= "rtl_l.gif";
		public const string LineImageLMinus_RTL 					= "rtl_lminus.gif";
		public const string LineImageLPlus_RTL 						= "rtl_lplus.gif";
		public const string LineImageR_RTL 							= "rtl_r.gif";
		public const string LineImageRMinus_RTL 					= "rtl_rminus.gif";
		public const string LineImageRPlus_RTL 						= "rtl_rplus.gif";
		public const string LineImageT_RTL 							= "rtl_t.gif";
		public const string LineImageTMinus_RTL 					= "rtl_tminus.gif";
		public const string LineImageTPlus_RTL 						= "rtl_tplus.gif";


		/// <summary>
		/// The size appears both as Unit values and as equal "20px" strings, so changing it means
		/// changing all four together.
		/// </summary>
		public static readonly Unit LineImageHeight					= Unit.Parse("20px");
		public static readonly Unit LineImageWidth					= Unit.Parse("20px");
		public const string LineImageHeightString					= "20px";
		public const string LineImageWidthString					= "20px";


		/// <summary>
		/// Lists the fourteen left-to-right line images in declaration order; the right-to-left
		/// names are not included.
		/// </summary>
		public static readonly string[] LineImages = new string[] {LineImageDash, LineImageDashMinus, LineImageDashPlus, 
			LineImageEmpty, LineImageI, LineImageL, LineImageLMinus, LineImageLPlus, LineImageR, LineImageRMinus, LineImageRPlus,
			LineImageT, LineImageTMinus, LineImageTPlus};
		public const string ClientSideOnNodeCheckChanged			= "";
		public const string ClientSideOnNodeRename					= "";
		public const string ClientSideOnNodeSelect					= "";
		public const string ClientSideOnNodeExpand					= "";
		public const string ClientSideOnNodeCollapse				= "";
		public const string ClientSideOnNodeMove					= "";
		public const string ClientSideOnNodeDragStart				= "";
		public const string ClientSideOnNodeDrop					= "";
		public const string ClientSideOnContextMenu					= "";
		public const string ClientSideOnNodeMouseOut				= "";
		public const string ClientSideOnNodeMouseOver				= "";
		public const string ClientSideOnNodeRenameStart				= "";
		public const string ClientSideOnNodeRenaming				= "";
		public const string ClientSideOnNodeDoubleClick				= "";
		public const string ClientSideOnLoad						= "";
		public const string ClientSideOnNodeClicking				= "";
		public const string ClientSideOnKeyPressing					= "";

		public const bool AutoPostBackOnNodeSelect					= false;
		public const bool AutoPostBackOnNodeCheckChanged			= false;
		public const bool AutoPostBackOnNodeRename					= false;
		public const bool AutoPostBackOnExpand						= false;
		public const bool AutoPostBackOnCollapse					= false;
		public const bool AutoPostBackOnNodeDrop					= false;

		/// <summary>
		/// Drag and drop is off by default, but the drop rules already allow child, root and parent
		/// drops and forbid sibling drops. Turning on DragAndDropEnabled alone therefore gives that
		/// mix.
		/// </summary>
		public const bool DragAndDropEnabled						= false;
		public const bool DropChildEnabled							= true;
		public const bool DropRootEnabled							= true;
		public const bool DropSiblingEnabled						= false;
		public const bool DropParentEnabled							= true;
		public const bool DraggingAcrossTreesEnabled				= false;
		public const bool DroppingAcrossTreesEnabled				= true;
		public const bool AutoCheckChildNodes						= false;
		public const bool MultipleSelection							= false;
		public const bool DragAndCopyAcrossTreeEnabled				= false;

		public const string DropSiblingCssClass						= "";
		public const string DropChildCssClass						= "";
		/// <summary>
		/// Declared as short to match the type of WebControl.TabIndex.
		/// </summary>
		public const short TabIndex							= 0;
		public const bool KeyboardEnabled							= true;
		public const string LoadingMessage							= "Loading...";

		/// <summary>
		/// Expand and collapse share the same defaults (Basic slide, duration 100, no transition
		/// filter). Changing only one direction makes the two behave differently.
		/// </summary>
		public const PanelSlideType ExpandType						= PanelSlideType.Basic;
		public const PanelSlideType CollapseType					= PanelSlideType.Basic;

		public const int ExpandDuration						= 100;
		public const int CollapseDuration					= 100;

		public const int DragHoverExpandDelay						= 500;
		/// <summary>
		/// This has the same value, 20, as the line image width above.
		/// </summary>
		public const int NodeIndent									= 20;

		public const TransitionFilter ExpandTransition				= TransitionFilter.None;
		public const TransitionFilter CollapseTransition			= TransitionFilter.None;

		public const string BeforeCallbackScript					= "";
		public const string AfterCallbackScript						= "";
		public const string BeforeCallbackProcessing				= "";
		public const string AfterCallbackProcessed					= "";

		public const string DefaultCSSLink							= "treeview_default.css";
	}
}
