using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Provides the file size to the specific <see cref="UploadControl">UploadControl</see>.
    /// </summary>
    /// <remarks>
    /// If a <see cref="UploadControl">UploadControl</see> defines custom rendering by overriding
    /// the <see cref="UploadControl.RenderItemData"/> method, you can use the <see cref="UploadFileSize"/>
    /// control to render the file size of the <see cref="UploadControl">UploadControl</see>.
    /// </remarks>
    /// <example>
    /// <para>The sample below shows how to define <see cref="UploadFileSize"/> into UploadControl ItemTemplate.</para>
    /// <code>
    /// 
    /// <![CDATA[
    /// <Sfupload:UploadControl id="FileUpload" runat="server" SaveToMemoryStream="false">
    ///     <ItemTemplate>
    ///         <tr>
    ///             <td class="SizetextClass" >
    ///                 <label>(</label>
    ///                 <Sfupload:UploadFileSize runat="server" id="uploadFileSize" />
    ///                 <label>)</label>
    ///             </td>
    ///         </tr>
    ///     </ItemTemplate>
    /// </Sfupload:UploadControl>
    /// ]]>
    /// </code>
    /// </example>
    /// <seealso cref="FileRemoveLink">FileRemoveLink Control</seealso>
    /// <seealso cref="UploadFileExtension">UploadFileExtension Control</seealso>
    /// <seealso cref="UploadFileName">UploadFileName Control</seealso>
    [ToolboxData("<{0}:UploadFileSize id=uploadFileSize runat=server></{0}:UploadFileSize>")]
    [ToolboxItem(false)]
    public class UploadFileSize : WebControl
    {
        #region Rendering

        /// <summary>
        /// Renders an empty label that scripts fill in with the file size. The id joins the
        /// parent's client id with this control's id, so each template item stays unique. The
        /// fileSize attribute marks which label holds the size. Rendering requires a parent
        /// control.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Label lUploadedFileSize = new Label();
            lUploadedFileSize.ID = Parent.ClientID + "_" + ID;
            lUploadedFileSize.Attributes.Add("fileSize", "true");
            lUploadedFileSize.RenderControl(writer);
        }

        #endregion
    }
}
