<%@ Page Language="C#" %>
<script runat="server">
    // The boxes are dragged with the mouse (a dashed outline follows the pointer); a drop posts the box
    // and its offsets back, and the box keeps its new place.
    protected void Manager_Drop(object sender, Syncfusion.Web.UI.WebControls.Tools.DropEventArgs e)
    {
        Panel box = (Panel)FindControl(e.DragElementClientID);
        box.Style["left"] = e.OffsetX + "px";
        box.Style["top"] = e.OffsetY + "px";
        Result.Text = "Dropped " + HttpUtility.HtmlEncode(e.DragElementClientID) + " at " + e.OffsetX + ", " + e.OffsetY;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Drag and drop</title></head>
<body>
  <form id="form1" runat="server">
    <tools:DragDropManager ID="Manager" runat="server" DragElementIDs="Box1, Box2" AutoPostBackOnDrop="true"
      DraggingStyle="DashedOutline" OnDrop="Manager_Drop" />
    <asp:Panel ID="Box1" runat="server" style="position:relative;width:120px;height:60px;background:#cde;cursor:move;">Box 1</asp:Panel>
    <asp:Panel ID="Box2" runat="server" style="position:relative;width:120px;height:60px;background:#edc;cursor:move;">Box 2</asp:Panel>
    <p><asp:Label ID="Result" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
