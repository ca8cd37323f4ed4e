using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Provides the file extension to the specific <see cref="UploadControl">UploadControl</see>.
    /// </summary>
    /// <remarks>
    /// If a <see cref="UploadControl">UploadControl</see> defines custom rendering by overriding the
    /// <see cref="UploadControl.RenderItemData"/> method, you can use the <see cref="UploadFileExtension"/>
    /// control to render the extension of the uploaded files of <see cref="UploadControl">UploadControl</see>.
    /// </remarks>
    /// <example>
    /// <para>The sample below shows how to define <see cref="UploadFileExtension"/> into UploadControl ItemTemplate.</para>
    /// <code>
    /// 
    /// <![CDATA[
    /// <Sfupload:UploadControl id="FileUpload" runat="server" SaveToMemoryStream="false">
    ///     <ItemTemplate>
    ///         <tr>
    ///             <td>
    ///                 <label>File: </label>
    ///                 <Sfupload:UploadFileName runat="server" id="UploadFileName" />
    ///             </td>
    ///             <td class="textClass">
    ///                 <label>Extension: </label>
    ///                 <Sfupload:UploadFileExtension runat="server" id="UploadFileExt" />
    ///             </td>
    ///         </tr>
    ///     </ItemTemplate>
    /// </Sfupload:UploadControl>
    /// ]]>
    /// </code>
    /// </example>
    /// <seealso cref="FileRemoveLink">FileRemoveLink Control</seealso>
    /// <seealso cref="UploadFileName">UploadFileName Control</seealso>
    /// <seealso cref="UploadFileSize">UploadFileSize Control</seealso>
    [ToolboxData("<{0}:UploadFileExtension id=uploadFileExt runat=server></{0}:UploadFileExtension>")]
    [ToolboxItem(false)]
    public class UploadFileExtension : WebControl
    {
        #region Rendering

        /// <summary>
        /// Renders an empty label for the file extension, which scripts fill in later. The id
        /// combines the parent's client id with this control's id, so several items do not collide.
        /// The fileExt attribute marks which label holds the extension. Rendering requires a parent
        /// control, because Parent is read here.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Label lUploadedFileExtension = new Label();
            lUploadedFileExtension.ID = Parent.ClientID + "_" + ID;
            lUploadedFileExtension.Attributes.Add("fileExt", "true");
            lUploadedFileExtension.RenderControl(writer);
        }

        #endregion
    }
}
