<%@ Page Language="C#" %>
<%@ Import Namespace="Syncfusion.Web.UI.WebControls.Shared" %>
<script runat="server">
    // The multiplexer's callback event: the argument of the last callback is kept in the session
    // and shown on the page.
    protected void Mux_Callback(object sender, CallbackEventArgs e)
    {
        Session["LastCallback"] = e.CallbackArgument;
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        Last.Text = "Last callback: " + HttpUtility.HtmlEncode(Session["LastCallback"] as string ?? "none");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Callback</title></head>
<body>
  <form id="form1" runat="server">
    <div id="Work">
      <p>A callback through the multiplexer greys out this area while it runs.</p>
      <input type="button" id="Send" value="Send a callback" onclick="window.__sfccMux.RefreshControl('Nothing', 'hello');" />
      <asp:Label ID="Last" runat="server" />
    </div>
    <sf:CallbackMultiplexer ID="Mux" runat="server" OnCallback="Mux_Callback" ShowWaitingPopupOnCallback="true"
      DisableOnCallbackElementID="Work" WaitingPopupText="Working..." WaitingPopupAutoFormat="Clock" />
    <asp:Button ID="Post" runat="server" Text="Post back" />
  </form>
</body>
</html>
