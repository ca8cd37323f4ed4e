using System;
using System.Collections;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// The settings of a tree view's auto format: its root class, whether it shows lines, the line
	/// images (and their image set), their size, and the expand, collapse and leaf images. Without
	/// an auto format (None) each setting is the tree's own; a format overrides what it changes.
	/// </summary>
	internal class TreeViewAutoFormatSettingBase : Syncfusion.Web.UI.WebControls.Tools.Common.CommonAutoFormatSettingBase
	{
		private const string c_sSettingPrefix = "TreeViewAutoFormatSetting_";

		/// <summary>
		/// The names of the auto formats, each that of its setting class.
		/// </summary>
		public static readonly string[] AutoFormatNames = new string[] { "Default", "Black", "BlackAndWhite", "BlueXP",
			"Bullet", "Contacts", "Events", "Faq", "Hay", "HelpSystem", "Inbox", "MSDN", "News", "Office2007Black",
			"Office2007Blue", "Office2007Silver", "OliverXP", "Outlook", "SilverGradient", "SilverXP", "Sunset",
			"SyncfusionBlue", "Vista", "WebBlue", "WindowXP", "WindowsClassic", "WindowsHelp" };

		public TreeViewAutoFormatSettingBase(IAutoFormat iHost) : base(iHost)
		{
		}

		/// <summary>
		/// The settings of the host's auto format: the format's class, or this base for None (or
		/// a name that is no format).
		/// </summary>
		public static TreeViewAutoFormatSettingBase Create(IAutoFormat iHost)
		{
			string sName = iHost.AutoFormat;
			if (0 <= Array.IndexOf(AutoFormatNames, sName))
			{
				Type tSetting = typeof(TreeViewAutoFormatSettingBase).Assembly.GetType(typeof(TreeViewAutoFormatSettingBase).Namespace + "." + c_sSettingPrefix + sName);
				return (TreeViewAutoFormatSettingBase)Activator.CreateInstance(tSetting, new object[] { iHost });
			}
			return new TreeViewAutoFormatSettingBase(iHost);
		}

		public TreeView TreeView
		{
			get { return AutoFormatControl as TreeView; }
		}

		public override string ControlRootCssClass
		{
			get { return TreeViewDefaults.CssClass; }
		}

		/// <summary>
		/// The image set of the line images.
		/// </summary>
		public virtual TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.LineImages;
		}

		/// <summary>
		/// The image set of the format's expand, collapse and leaf images.
		/// </summary>
		public virtual TreeViewWebResourceManager.TreeViewResourceFiles GetImagesResourceFiles()
		{
			return GetLineImagesResourceFiles();
		}

		public virtual bool ShowLines { get { return TreeView.ShowLines; } }

		/// <summary>
		/// Whether the lines of the levels above a node are drawn (else their places stay empty).
		/// </summary>
		public virtual bool ShowVerticalLines { get { return true; } }

		public virtual bool ExpandOnRowClick { get { return TreeView.ExpandOnRowClick; } }

		public virtual Unit LineImageHeight { get { return TreeView.LineImageHeight; } }
		public virtual Unit LineImageWidth { get { return TreeView.LineImageWidth; } }

		/// <summary>
		/// Whether the expand, collapse and leaf images (shown without lines) are the format's.
		/// </summary>
		public virtual bool UseAutoFormatLeftImages { get { return false; } }

		/// <summary>
		/// Whether the tree's own expand, collapse and leaf images take the place of the format's.
		/// </summary>
		public virtual bool AllowReplaceLeftImage { get { return true; } }

		public virtual string ExpandImageUrl { get { return TreeView.ExpandImageUrl; } }
		public virtual string CollapseImageUrl { get { return TreeView.CollapseImageUrl; } }
		public virtual string LeafNodeImageUrl { get { return TreeView.LeafNodeImageUrl; } }

		#region Line images

		public virtual string LineImageDash { get { return TreeViewDefaults.LineImageDash; } }
		public virtual string LineImageDashMinus { get { return TreeViewDefaults.LineImageDashMinus; } }
		public virtual string LineImageDashPlus { get { return TreeViewDefaults.LineImageDashPlus; } }
		public virtual string LineImageEmpty { get { return TreeViewDefaults.LineImageEmpty; } }
		public virtual string LineImageI { get { return TreeViewDefaults.LineImageI; } }
		public virtual string LineImageL { get { return TreeViewDefaults.LineImageL; } }
		public virtual string LineImageLMinus { get { return TreeViewDefaults.LineImageLMinus; } }
		public virtual string LineImageLPlus { get { return TreeViewDefaults.LineImageLPlus; } }
		public virtual string LineImageR { get { return TreeViewDefaults.LineImageR; } }
		public virtual string LineImageRMinus { get { return TreeViewDefaults.LineImageRMinus; } }
		public virtual string LineImageRPlus { get { return TreeViewDefaults.LineImageRPlus; } }
		public virtual string LineImageT { get { return TreeViewDefaults.LineImageT; } }
		public virtual string LineImageTMinus { get { return TreeViewDefaults.LineImageTMinus; } }
		public virtual string LineImageTPlus { get { return TreeViewDefaults.LineImageTPlus; } }

		/// <summary>
		/// Whether a right-to-left tree has line images of its own (the _RTL ones).
		/// </summary>
		public virtual bool UseSeparateLineImages_RTL { get { return true; } }

		public virtual string LineImageDash_RTL { get { return TreeViewDefaults.LineImageDash_RTL; } }
		public virtual string LineImageDashMinus_RTL { get { return TreeViewDefaults.LineImageDashMinus_RTL; } }
		public virtual string LineImageDashPlus_RTL { get { return TreeViewDefaults.LineImageDashPlus_RTL; } }
		public virtual string LineImageEmpty_RTL { get { return TreeViewDefaults.LineImageEmpty_RTL; } }
		public virtual string LineImageI_RTL { get { return TreeViewDefaults.LineImageI_RTL; } }
		public virtual string LineImageL_RTL { get { return TreeViewDefaults.LineImageL_RTL; } }
		public virtual string LineImageLMinus_RTL { get { return TreeViewDefaults.LineImageLMinus_RTL; } }
		public virtual string LineImageLPlus_RTL { get { return TreeViewDefaults.LineImageLPlus_RTL; } }
		public virtual string LineImageR_RTL { get { return TreeViewDefaults.LineImageR_RTL; } }
		public virtual string LineImageRMinus_RTL { get { return TreeViewDefaults.LineImageRMinus_RTL; } }
		public virtual string LineImageRPlus_RTL { get { return TreeViewDefaults.LineImageRPlus_RTL; } }
		public virtual string LineImageT_RTL { get { return TreeViewDefaults.LineImageT_RTL; } }
		public virtual string LineImageTMinus_RTL { get { return TreeViewDefaults.LineImageTMinus_RTL; } }
		public virtual string LineImageTPlus_RTL { get { return TreeViewDefaults.LineImageTPlus_RTL; } }

		/// <summary>
		/// The line image of a node's place: sKind is Dash (a lone top node), R (the first top
		/// node), L (the last of its level) or T (another); a node with children has the plus or
		/// minus variant (bExpanded).
		/// </summary>
		public string GetLineImage(string sKind, bool bHasChildren, bool bExpanded)
		{
			string sImage;
			switch (sKind)
			{
				case "Dash": sImage = !bHasChildren ? LineImageDash : (bExpanded ? LineImageDashMinus : LineImageDashPlus); break;
				case "R": sImage = !bHasChildren ? LineImageR : (bExpanded ? LineImageRMinus : LineImageRPlus); break;
				case "L": sImage = !bHasChildren ? LineImageL : (bExpanded ? LineImageLMinus : LineImageLPlus); break;
				default: sImage = !bHasChildren ? LineImageT : (bExpanded ? LineImageTMinus : LineImageTPlus); break;
			}
			return sImage;
		}

		#endregion
	}
}
