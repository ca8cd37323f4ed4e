<%@ Page Language="C#" %>
<script runat="server">
    // A click on a colour of the first picker posts it back at once; the second picker opens its
    // palette from its button and sends its colour with the next post back.
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
            Result.Text = "Selected: " + HttpUtility.HtmlEncode(Picker.SelectedColor) + ", " + HttpUtility.HtmlEncode(PopupPicker.SelectedColor);
    }

    protected void Picker_ColorClick(object sender, Syncfusion.Web.UI.WebControls.Shared.ColorClickEventArgs e)
    {
        Clicked.Text = "Clicked: " + HttpUtility.HtmlEncode(e.SelectedColor);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>ColorPicker</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div style="overflow:hidden"><sf:ColorPicker ID="Picker" runat="server" DisplayMode="StaticDisplay" Autopostback="true" OnColorClick="Picker_ColorClick" /></div>
    <div style="overflow:hidden"><sf:ColorPicker ID="PopupPicker" runat="server" /></div>
    <asp:Button ID="Send" runat="server" Text="Post back" />
    <asp:Label ID="Result" runat="server" />
    <asp:Label ID="Clicked" runat="server" EnableViewState="false" />
  </form>
</body>
</html>
