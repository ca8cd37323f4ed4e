/*
 * Walks a tree view's nodes depth first and builds server HTML controls for each one. The
 * constructor caches the tree's client ID manager, script data writer, script object name and
 * current auto format, plus three fixed images for a format that draws no lines. Render starts the
 * walk with an empty list of flags. For a node with children, RenderNode adds its row, then a
 * sibling container, and recurses into it. It pushes one flag per level and pops it afterwards, so
 * the list always holds one entry per ancestor of the node being drawn. All client handlers call
 * the tree's script object by name.
 */
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using static Syncfusion.Web.UI.CSSManager;
using EResourceFileType = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// Builds a tree view's elements: for each node a row holding a table of the node's line
	/// images (or indent), its expand image, check box, image and text, and below the row a
	/// container of its child nodes, hidden while the node is collapsed. The looks of the nodes'
	/// states and the data the client needs go to the tree's script data writer.
	/// </summary>
	internal class TreeViewRenderer
	{
		/// <summary>
		/// Appended to a node's row ID to form its children container's ID, both in the container
		/// itself and in the ChildrenID client data, so both must use this same suffix.
		/// </summary>
		private const string c_sChildrenIDSuffix = "_C";

		private readonly TreeView m_tvTree;
		private readonly TreeViewClientIDManager m_cidManager;
		private readonly ClientScriptDataWriter m_cdwWriter;
		private readonly string m_sScriptObject;
		private readonly TreeViewAutoFormatSettingBase m_afFormat;
		// The expand, collapse and leaf images of a tree without lines, the same for every node.
		private readonly string m_sExpandImage;
		private readonly string m_sCollapseImage;
		private readonly string m_sLeafImage;

		public TreeViewRenderer(TreeView tvTree)
		{
			m_tvTree = tvTree;
			m_cidManager = (TreeViewClientIDManager)tvTree.Core.GetService(typeof(TreeViewClientIDManager));
			m_cdwWriter = tvTree.ScriptDataWriter;
			m_sScriptObject = tvTree.ClientScriptManager.ScriptObjectName;
			m_afFormat = tvTree.CurrentAutoFormat;
			// Only a tree without lines uses these images; with lines they stay null, and
			// RenderExpandImage takes line images from the format for each node. When neither the
			// format nor the tree gives an image, the format's dash-minus, dash-plus and empty
			// line images stand in.
			if (!m_afFormat.ShowLines)
			{
				m_sExpandImage = GetLeftImageUrl(m_tvTree.ExpandImageUrl, m_afFormat.ExpandImageUrl, m_afFormat.LineImageDashMinus);
				m_sCollapseImage = GetLeftImageUrl(m_tvTree.CollapseImageUrl, m_afFormat.CollapseImageUrl, m_afFormat.LineImageDashPlus);
				m_sLeafImage = GetLeftImageUrl(m_tvTree.LeafNodeImageUrl, m_afFormat.LeafNodeImageUrl, m_afFormat.LineImageEmpty);
			}
		}

		public void Render(Control ctrlParent)
		{
			// An empty list at the top means root nodes get no indent cells.
			RenderNodes(ctrlParent, m_tvTree.Items, new ArrayList());
		}

		private void RenderNodes(Control ctrlParent, TreeViewItemCollection ticNodes, ArrayList alAncestorsHaveNext)
		{
			for (int i = 0; i < ticNodes.Count; i++)
			{
				// Each node receives its position and sibling count, which choose its line image.
				RenderNode(ctrlParent, ticNodes[i], i, ticNodes.Count, alAncestorsHaveNext);
			}
		}

		private void RenderNode(Control ctrlParent, TreeViewNode tvnNode, int nPosition, int nCount, ArrayList alAncestorsHaveNext)
		{
			int nIdx = tvnNode.Index;
			bool bHasChildren = tvnNode.HasSubNodes;
			// Any expand mode other than ClientSide counts as server expansion. Such a node gets a
			// clickable expand image even without children: a childless node in a server mode
			// still gets expand and collapse images and a Toggle handler.
			bool bServerExpand = TreeViewNodeExpandMode.ClientSide != tvnNode.ExpandMode;
			CommonItemLook cilLook = m_tvTree.GetCombinedItemLook(tvnNode);
			TreeViewItemLookStateData tsdDefault = (TreeViewItemLookStateData)cilLook.GetStateData(ItemState.Default);
			TreeViewItemControlParts tvpParts = new TreeViewItemControlParts();

			tvpParts.hcItemRow = new HtmlBlockElement();
			ctrlParent.Controls.Add(tvpParts.hcItemRow);
			tvpParts.hcItemRow.ID = m_cidManager.GetItemRowID(nIdx, false);
			SetClass(tvpParts.hcItemRow, tsdDefault.ItemRowCSSClass);

			HtmlTableEx htTable = new HtmlTableEx();
			tvpParts.hcItem = htTable;
			tvpParts.hcItemRow.Controls.Add(htTable);
			htTable.ID = m_cidManager.GetItemID(nIdx, false);
			SetItemLook(htTable, tvnNode, cilLook, bHasChildren);
			if (bServerExpand)
			{
				m_cdwWriter.SetCustomAttribute(htTable, "ServerExpand", true);
			}
			HtmlTableRow htrRow = new HtmlTableRow();
			htTable.Rows.Add(htrRow);

			// One indent cell per ancestor level, starting at the root level. With lines, a cell
			// shows a vertical bar where that ancestor has a later sibling and vertical lines are
			// on; otherwise it shows an empty image. For example, flags [true, false] give a bar
			// then a blank. Without lines, each cell is NodeIndent pixels wide.
			foreach (bool bHasNext in alAncestorsHaveNext)
			{
				HtmlTableCell htcIndent = NewCell(htrRow);
				if (m_afFormat.ShowLines)
				{
					htcIndent.Controls.Add(NewLineImage(bHasNext && m_afFormat.ShowVerticalLines ? m_afFormat.LineImageI : m_afFormat.LineImageEmpty));
				}
				else
				{
					HtmlGenericControlEx.SetStyle(htcIndent, CSSStyle.Width, m_tvTree.NodeIndent + "px");
				}
			}
			RenderExpandImage(NewCell(htrRow), tvnNode, nPosition, nCount, alAncestorsHaveNext.Count, bHasChildren || bServerExpand);

			// A check box appears when the tree shows them all or the node asks for one. It takes
			// the node's checked and disabled state and carries NodeIndex for the Check handler.
			if (m_tvTree.ShowCheckBoxes || tvnNode.ShowCheckBox)
			{
				tvpParts.hcCheckBoxCell = NewCell(htrRow);
				tvpParts.hcCheckBoxCell.ID = m_cidManager.GetItemPartID_CheckBoxCell(nIdx, false);
				SetClass(tvpParts.hcCheckBoxCell, tsdDefault.CheckBoxCellCSSClass);
				HtmlInputCheckBox hicCheck = new HtmlInputCheckBox();
				tvpParts.hcCheckBox = hicCheck;
				tvpParts.hcCheckBoxCell.Controls.Add(hicCheck);
				hicCheck.ID = m_cidManager.GetItemPartID_CheckBox(nIdx, false);
				hicCheck.Checked = tvnNode.Checked;
				hicCheck.Disabled = tvnNode.Disabled;
				SetClass(hicCheck, tsdDefault.CheckBoxCSSClass);
				HtmlGenericControlEx.SetOnClick(hicCheck, m_sScriptObject + ".Check(this, event)");
				m_cdwWriter.SetCustomAttribute(hicCheck, "NodeIndex", nIdx);
			}

			// The left image starts as the node's own image under ImageBaseURL. With lines and
			// format left images on, the format's expand, collapse or leaf image takes its place,
			// chosen by children and expanded state, unless the format allows replacement and the
			// node has its own. For example, an expanded parent with no image gets ExpandImageUrl.
			string sLeftImage = tvnNode.HasImage ? Utilities.MakeImageURL(m_tvTree.ImageBaseURL, tvnNode.ImagePath) : null;
			if (m_afFormat.UseAutoFormatLeftImages && m_afFormat.ShowLines && !(m_afFormat.AllowReplaceLeftImage && tvnNode.HasImage))
			{
				string sFormatImage = bHasChildren ? (tvnNode.Expanded ? m_afFormat.ExpandImageUrl : m_afFormat.CollapseImageUrl) : m_afFormat.LeafNodeImageUrl;
				sLeftImage = m_tvTree.ResourceManager.GetImageUrl(m_afFormat.GetImagesResourceFiles(), sFormatImage);
			}
			// With no left image, neither the image cell nor its container is added.
			if (null != sLeftImage)
			{
				tvpParts.hcLeftImageCell = NewCell(htrRow);
				tvpParts.hcLeftImageCell.ID = m_cidManager.GetItemPartID_ImageCell(nIdx, false);
				SetClass(tvpParts.hcLeftImageCell, tsdDefault.LeftImageCellCSSClass);
				tvpParts.hcLeftImageContainer = new HtmlBlockElement();
				tvpParts.hcLeftImageCell.Controls.Add(tvpParts.hcLeftImageContainer);
				SetClass(tvpParts.hcLeftImageContainer, tsdDefault.LeftImageContainerCSSClass);
				tvpParts.hcLeftImage = new HtmlImageEx();
				tvpParts.hcLeftImageContainer.Controls.Add(tvpParts.hcLeftImage);
				tvpParts.hcLeftImage.ID = m_cidManager.GetItemPartID_Image(nIdx, false);
				tvpParts.hcLeftImage.Src = sLeftImage;
				SetClass(tvpParts.hcLeftImage, tsdDefault.LeftImageCSSClass);
				if (!Utilities.IsStringEmpty(tvnNode.ImageHoverPath))
				{
					m_cdwWriter.SetSrcClientDataAttributeValue(tvpParts.hcLeftImage, "ImgHover", Utilities.MakeImageURL(m_tvTree.ImageBaseURL, tvnNode.ImageHoverPath), m_tvTree);
				}
			}

			tvpParts.hcTextCell = NewCell(htrRow);
			tvpParts.hcTextCell.ID = m_cidManager.GetItemPartID_TextCell(nIdx, false);
			SetClass(tvpParts.hcTextCell, tsdDefault.TextCellCSSClass);
			tvpParts.hcTextContainer = new HtmlBlockElement();
			tvpParts.hcTextCell.Controls.Add(tvpParts.hcTextContainer);
			tvpParts.hcTextContainer.ID = m_cidManager.GetItemPartID_TextContainer(nIdx, false);
			SetClass(tvpParts.hcTextContainer, tsdDefault.TextContainerCSSClass);
			RenderText(tvpParts.hcTextContainer, tvnNode);
			// With ExpandOnRowClick, a click anywhere on the item table selects the node;
			// otherwise only the text cell does. The hover handlers are always on the table.
			HtmlControl hcClickTarget = m_afFormat.ExpandOnRowClick ? htTable : tvpParts.hcTextCell;
			HtmlGenericControlEx.SetOnClick(hcClickTarget, m_sScriptObject + ".Select(this, event)");
			HtmlGenericControlEx.SetOnMouseOver(htTable, m_sScriptObject + ".OnMouseOver(this, event)");
			HtmlGenericControlEx.SetOnMouseOut(htTable, m_sScriptObject + ".OnMouseOut(this, event)");
			if (!Utilities.IsStringEmpty(tvnNode.ToolTip))
			{
				HtmlGenericControlEx.SetTitle(tvpParts.hcTextCell, tvnNode.ToolTip);
			}

			// Children go in a container placed after the row in the same parent, hidden with
			// display none while the node is collapsed. The pushed flag records whether this node
			// has a later sibling, so its children's indent draws a bar in this node's column. It
			// is popped after the recursion so later siblings see the list unchanged.
			if (bHasChildren)
			{
				HtmlBlockElement hbeChildren = new HtmlBlockElement();
				ctrlParent.Controls.Add(hbeChildren);
				hbeChildren.ID = tvpParts.hcItemRow.ID + c_sChildrenIDSuffix;
				if (!tvnNode.Expanded)
				{
					HtmlGenericControlEx.SetStyle(hbeChildren, CSSStyle.Display, "none");
				}
				alAncestorsHaveNext.Add(nPosition < nCount - 1);
				RenderNodes(hbeChildren, tvnNode.Items, alAncestorsHaveNext);
				alAncestorsHaveNext.RemoveAt(alAncestorsHaveNext.Count - 1);
			}
		}

		/// <summary>
		/// The item element's classes in each state, as client data, and the class of the state
		/// the node is in: active when selected, expanded when its children show.
		/// </summary>
		private void SetItemLook(HtmlControl hcItem, TreeViewNode tvnNode, CommonItemLook cilLook, bool bHasChildren)
		{
			CommonItemLookAttributeManager lamManager = m_tvTree.LookAttributeManager;
			SetStateClass(lamManager, hcItem, cilLook, ItemState.Default, CommonItemLookAttributeManager.EItemState.Default, tvnNode.Disabled);
			SetStateClass(lamManager, hcItem, cilLook, ItemState.Hover, CommonItemLookAttributeManager.EItemState.Hover, tvnNode.Disabled);
			SetStateClass(lamManager, hcItem, cilLook, ItemState.Active, CommonItemLookAttributeManager.EItemState.Active, tvnNode.Disabled);
			SetStateClass(lamManager, hcItem, cilLook, ItemState.Expanded, CommonItemLookAttributeManager.EItemState.Expanded, tvnNode.Disabled);
			// Selected wins over Expanded, and Expanded also needs children; a disabled node
			// always shows Default. A state with no data falls back to Default's data.
			ItemState eCurrent = ItemState.Default;
			if (tvnNode.Selected && !tvnNode.Disabled)
			{
				eCurrent = ItemState.Active;
			}
			else if (tvnNode.Expanded && bHasChildren && !tvnNode.Disabled)
			{
				eCurrent = ItemState.Expanded;
			}
			CommonItemLookStateData cisdCurrent = cilLook.GetStateData(eCurrent) ?? cilLook.GetStateData(ItemState.Default);
			SetClass(hcItem, cisdCurrent.ItemCSSClass);

			m_cdwWriter.SetCustomAttribute(hcItem, "NodeIndex", tvnNode.Index);
			m_cdwWriter.SetCustomAttribute(hcItem, "Selected", tvnNode.Selected);
			// Selectable is false for a disabled node whatever its own setting, and the node's
			// select handler takes precedence over the tree-wide one.
			m_cdwWriter.SetCustomAttribute(hcItem, "Selectable", tvnNode.Selectable && !tvnNode.Disabled);
			m_cdwWriter.SetCustomAttribute(hcItem, "Expanded", tvnNode.Expanded);
			if (bHasChildren)
			{
				m_cdwWriter.SetCustomAttribute(hcItem, "ChildrenID", m_cidManager.GetItemRowID(tvnNode.Index, true) + c_sChildrenIDSuffix);
			}
			if (!Utilities.IsStringEmpty(tvnNode.NavigateUrl))
			{
				m_cdwWriter.SetSrcClientDataAttributeValue(hcItem, "NavigateUrl", tvnNode.NavigateUrl, m_tvTree);
			}
			string sOnSelect = Utilities.IsStringEmpty(tvnNode.ClientOnItemSelect) ? m_tvTree.ClientSideOnNodeSelect : tvnNode.ClientOnItemSelect;
			if (!Utilities.IsStringEmpty(sOnSelect))
			{
				m_cdwWriter.SetCustomAttribute(hcItem, "ClientOnNodeSelect", sOnSelect);
			}
		}

		private static void SetStateClass(CommonItemLookAttributeManager lamManager, HtmlControl hcItem, CommonItemLook cilLook,
			ItemState eState, CommonItemLookAttributeManager.EItemState eAttributeState, bool bDisabled)
		{
			// A state the look has no data for is skipped, so it gets no class in the client data.
			// Otherwise the manager's ItemState is set, with Disabled added for a disabled node,
			// before the class is written.
			CommonItemLookStateData cisdState = cilLook.GetStateData(eState);
			if (null != cisdState)
			{
				lamManager.ItemState = bDisabled ? (eAttributeState | CommonItemLookAttributeManager.EItemState.Disabled) : eAttributeState;
				lamManager.SetItemPartClassAttribute(hcItem, cisdState.ItemCSSClass, false);
			}
		}

		/// <summary>
		/// The image before a node: with lines, the line image of its place among its siblings
		/// (with a plus or minus when it has children); else the expand, collapse or leaf image.
		/// A click on it expands or collapses the node.
		/// </summary>
		private void RenderExpandImage(HtmlTableCell htcCell, TreeViewNode tvnNode, int nPosition, int nCount, int nLevel, bool bHasChildren)
		{
			HtmlImage hiImage;
			if (m_afFormat.ShowLines)
			{
				string sKind;
				// The line kind follows the node's place: the only node at root level is Dash, the
				// first of several roots is R, the last sibling at any level is L, and any other
				// node is T. For example, three roots give R, T, L, and an only child below the
				// root gives L.
				if (0 == nLevel && 1 == nCount)
				{
					sKind = "Dash";
				}
				else if (0 == nLevel && 0 == nPosition)
				{
					sKind = "R";
				}
				else if (nPosition == nCount - 1)
				{
					sKind = "L";
				}
				else
				{
					sKind = "T";
				}
				hiImage = NewLineImage(m_afFormat.GetLineImage(sKind, bHasChildren, tvnNode.Expanded));
				if (bHasChildren)
				{
					// Both the expanded and collapsed line images go out as client data, so the
					// client can switch between them.
					m_cdwWriter.SetCustomAttribute(hiImage, "ExpImgSrc", GetLineImageUrl(m_afFormat.GetLineImage(sKind, true, true)));
					m_cdwWriter.SetCustomAttribute(hiImage, "CollImgSrc", GetLineImageUrl(m_afFormat.GetLineImage(sKind, true, false)));
				}
			}
			else
			{
				hiImage = new HtmlImageEx();
				if (bHasChildren)
				{
					hiImage.Src = tvnNode.Expanded ? m_sExpandImage : m_sCollapseImage;
					m_cdwWriter.SetCustomAttribute(hiImage, "ExpImgSrc", m_sExpandImage);
					m_cdwWriter.SetCustomAttribute(hiImage, "CollImgSrc", m_sCollapseImage);
				}
				else
				{
					hiImage.Src = m_sLeafImage;
				}
			}
			htcCell.Controls.Add(hiImage);
			// The image's ID is the row's ID plus "_E". Only a node with children or server
			// expansion gets the Toggle click and NodeIndex.
			hiImage.ID = m_cidManager.GetItemRowID(tvnNode.Index, false) + "_E";
			if (bHasChildren)
			{
				HtmlGenericControlEx.SetOnClick(hiImage, m_sScriptObject + ".Toggle(this, event)");
				m_cdwWriter.SetCustomAttribute(hiImage, "NodeIndex", tvnNode.Index);
			}
		}

		private void RenderText(HtmlControl hcContainer, TreeViewNode tvnNode)
		{
			// A template container found for the node replaces the text; otherwise the text is
			// HTML-encoded so it shows literally.
			CommonItemTemplateContainer citcTemplate = m_tvTree.FindItemTemplateContainer(tvnNode);
			if (null != citcTemplate)
			{
				hcContainer.Controls.Add(citcTemplate);
			}
			else
			{
				hcContainer.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(tvnNode.Text)));
			}
		}

		private HtmlImage NewLineImage(string sImage)
		{
			HtmlImage hiImage = new HtmlImageEx();
			hiImage.Src = GetLineImageUrl(sImage);
			// Every line image gets the format's fixed width and height, so the indents line up
			// from row to row.
			HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Width, m_afFormat.LineImageWidth.ToString());
			HtmlGenericControlEx.SetStyle(hiImage, CSSStyle.Height, m_afFormat.LineImageHeight.ToString());
			return hiImage;
		}

		private string GetLineImageUrl(string sImage)
		{
			return m_tvTree.ResourceManager.GetImageUrl(m_afFormat.GetLineImagesResourceFiles(), sImage);
		}

		/// <summary>
		/// The expand, collapse or leaf image of a tree without lines: the format's (from its
		/// image set) when it gives one and the tree's own image may not take its place; else the
		/// tree's own, or sBuiltin. (With lines, the format's images are the nodes' own images.)
		/// </summary>
		private string GetLeftImageUrl(string sOwn, string sFormat, string sBuiltin)
		{
			// For example, if the format has no ExpandImageUrl and the tree has none either,
			// GetImageUrl falls through to LineImageDashMinus from the line image resources.
			if (m_afFormat.UseAutoFormatLeftImages && !Utilities.IsStringEmpty(sFormat)
				&& !(m_afFormat.AllowReplaceLeftImage && !Utilities.IsStringEmpty(sOwn)))
			{
				return m_tvTree.ResourceManager.GetImageUrl(m_afFormat.GetImagesResourceFiles(), sFormat);
			}
			return GetImageUrl(sOwn, sBuiltin);
		}

		private string GetImageUrl(string sCustom, string sBuiltin)
		{
			// An empty custom URL falls back to the built-in image from the format's line image
			// resources; a set one is joined to ImageBaseURL.
			return Utilities.IsStringEmpty(sCustom) ? GetLineImageUrl(sBuiltin) : Utilities.MakeImageURL(m_tvTree.ImageBaseURL, sCustom);
		}

		private static HtmlTableCell NewCell(HtmlTableRow htrRow)
		{
			HtmlTableCell htcCell = new HtmlTableCell();
			htrRow.Cells.Add(htcCell);
			return htcCell;
		}

		private static void SetClass(HtmlControl hcElement, string sClass)
		{
			// An empty class name leaves the element without a class.
			if (!Utilities.IsStringEmpty(sClass))
			{
				HtmlGenericControlEx.SetClassName(hcElement, sClass);
			}
		}
	}
}
