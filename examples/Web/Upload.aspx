<%@ Page Language="C#" %>
<script runat="server">
    protected void Box_FileUploaded(object sender, EventArgs e)
    {
        UploadBox box = (UploadBox)sender;
        Result.Text = "Received: " + HttpUtility.HtmlEncode(box.PostedFile.FileName) + " (" + box.PostedFile.Length + " bytes)";
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (Box.RejectedBySizeFilter)
            Result.Text = "Refused: the file is larger than " + Box.SizeFilter + " kB.";
        else if (Box.RejectedByExtensionFilter)
            Result.Text = "Refused: files of that type are not taken.";
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Upload</title></head>
<body>
  <form id="form1" runat="server">
    <h2>With the page's form</h2>
    <tools:UploadBox ID="Box" runat="server" PostbackOnUpload="true" ExtensionsDeny="exe;bat" SizeFilter="64"
      UploadFolder="~/App_Data/Uploads" OnFileUploaded="Box_FileUploaded" />
    <tools:UploadProgress ID="Progress" runat="server" Triggers="sbtn_Box" />
    <p><asp:Label ID="Result" runat="server" /></p>
    <h2>From a frame of its own</h2>
    <tools:UploadBox ID="FrameBox" runat="server" UploadFolder="~/App_Data/Uploads" />
  </form>
</body>
</html>
