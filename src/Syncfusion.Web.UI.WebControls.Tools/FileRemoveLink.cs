using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Syncfusion.Web.UI.WebControls.Tools.UploadControl;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Provides the remove functionality to the specific <see cref="UploadControl">UploadControl</see>.
    /// </summary>
    /// <remarks>
    /// If a <see cref="UploadControl">UploadControl</see> defines custom rendering by overriding the
    /// <see cref="UploadControl.RenderItemData"/> method, you can use the <see cref="FileRemoveLink"/>
    /// control to remove the uploaded file from <see cref="UploadControl">UploadControl</see>.
    /// </remarks>
    /// <example>
    /// <para>The sample below shows how to define <see cref="FileRemoveLink"/> into UploadControl ItemTemplate.</para>
    /// <code>
    /// 
    /// <![CDATA[
    /// <Sfupload:UploadControl id="FileUpload" runat="server" SaveToMemoryStream="false">
    ///     <ItemTemplate>
    ///         <tr class="<%# Container.ItemIndex %>">
    ///             <td Colspan="2">
    ///                 <Sfupload:FileRemoveLink runat="server" id="FileRemove" />
    ///             </td>
    ///         </tr>
    ///     </ItemTemplate>
    /// </Sfupload:UploadControl>
    /// ]]>
    /// </code>
    /// </example>
    [ToolboxData("<{0}:FileRemoveLink id=FileRemoveLink runat=server></{0}:FileRemoveLink>")]
    [ToolboxItem(false)]
    public class FileRemoveLink : WebControl 
    {
        #region Rendering

        /// <summary>
        /// Renders a styled anchor with no href, so clicking it only reaches script that finds it.
        /// The id joins the parent's client id with this control's id, so each item's link is
        /// unique. The removable attribute marks which anchor removes its file.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            HtmlAnchor lRemoveFile = new HtmlAnchor();
            lRemoveFile.ID = Parent.ClientID + "_" + ID;
            lRemoveFile.InnerText = "Remove File";
            lRemoveFile.Attributes.Add("removable", "true");
            // The inline styles make the anchor look and act like a link, which it would not
            // without an href.
            lRemoveFile.Style.Add(HtmlTextWriterStyle.TextDecoration, "underline");
            lRemoveFile.Style.Add(HtmlTextWriterStyle.Color, "blue");
            lRemoveFile.Style.Add(HtmlTextWriterStyle.Cursor, "pointer");
            lRemoveFile.RenderControl(writer);
        }

        #endregion
	}
}
