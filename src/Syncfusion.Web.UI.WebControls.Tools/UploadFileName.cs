using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Provides the title to the specific <see cref="UploadControl">UploadControl</see>.
    /// </summary>
    /// <remarks>
    /// If a <see cref="UploadControl">UploadControl</see> defines custom rendering by overriding the
    /// <see cref="UploadControl.RenderItemData"/> method, you can use the <see cref="UploadFileName"/>
    /// control to render the title of the <see cref="UploadControl">UploadControl</see>.
    /// </remarks>
    /// <example>
    /// <para>The sample below shows how to define <see cref="UploadFileName"/> into UploadControl ItemTemplate</para>
    /// <code>
    /// 
    /// <![CDATA[
    /// <Sfupload:UploadControl id="FileUpload" runat="server" SaveToMemoryStream="false">
    ///     <ItemTemplate>
    ///         <tr>
    ///             <td id="TdDefaultInfo">
    ///                 <label>File: </label>
    ///                 <Sfupload:UploadFileName runat="server" id="UploadFileName" />
    ///             </td>
    ///         </tr>
    ///     </ItemTemplate>
    /// </Sfupload:UploadControl>
    /// ]]>
    /// </code>
    /// </example>
    /// <seealso cref="FileRemoveLink">FileRemoveLink Control</seealso>
    /// <seealso cref="UploadFileExtension">UploadFileExtension Control</seealso>
    /// <seealso cref="UploadFileSize">UploadFileSize Control</seealso>
    [ToolboxData("<{0}:UploadFileName id=UploadFileName runat=server></{0}:UploadFileName>")]
    [ToolboxItem(false)]
    public class UploadFileName : WebControl
    {
        #region Rendering

        /// <summary>
        /// Renders an empty label that scripts fill in with the file name. Its id is the parent's
        /// client id plus this control's id, so each template item gets a unique label. The
        /// uploadedFile attribute marks which label holds the name.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Label lUploadedFileName = new Label();
            // Needs a parent control. Placing this control outside a container leaves Parent null
            // and rendering fails.
            lUploadedFileName.ID = Parent.ClientID + "_" + ID;
            lUploadedFileName.Attributes.Add("uploadedFile", "true");
            lUploadedFileName.RenderControl(writer);
        }

        #endregion
    }
}
