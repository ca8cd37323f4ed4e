/*
 * Gives tree nodes folder-style images: folder.gif when collapsed, folder_open.gif when expanded
 * and file.gif for leaves, drawn from the HelpSystemAutoFormatImages set. It overrides
 * GetImagesResourceFiles rather than the line-image set, so line images and their size stay
 * inherited while ShowLines is forced on.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// Represents the TreeView control AutoFormatSetting_HelpSystem.
	/// </summary>
	/// <exclude/>
	internal class TreeViewAutoFormatSetting_HelpSystem : TreeViewAutoFormatSettingBase
	{
		#region constructor...
		public TreeViewAutoFormatSetting_HelpSystem(Shared.Common.IAutoFormat iHost) : base(iHost) { }
		#endregion
		#region overrides...
		private const string c_sCollapseImg = "folder.gif";
		private const string c_sExpandImg = "folder_open.gif";
		private const string c_sLeafImg = "file.gif";
		private const bool c_bShowLines = true;
		/// <summary>
		/// An instance field rather than a const; nothing in this class assigns it again, so
		/// AllowReplaceLeftImage always returns true.
		/// </summary>
		private bool c_bAllowReplaceLeftImage = true;

		public override TreeViewWebResourceManager.TreeViewResourceFiles GetImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.HelpSystemAutoFormatImages;
		}
		public override bool ShowLines { get { return c_bShowLines; } }
		public override string CollapseImageUrl { get { return c_sCollapseImg; } }
		public override string ExpandImageUrl { get { return c_sExpandImg; } }
		public override string LeafNodeImageUrl { get { return c_sLeafImg; } }
		public override bool UseAutoFormatLeftImages { get { return true; } }
		public override bool AllowReplaceLeftImage { get { return c_bAllowReplaceLeftImage; } }
		#endregion
	}
}
