<%@ Page Language="C#" %>
<script runat="server">
    // Each callback of the bar moves the task on by 20 percent; the task's progress is kept in
    // the session.
    protected void Progress_Callback(object sender, Syncfusion.Web.UI.WebControls.Tools.CallbackEventArgs e)
    {
        int value = Math.Min(100, (int)(Session["Progress"] ?? Progress.Value) + 20);
        Session["Progress"] = value;
        Progress.Value = value;
    }

    protected void Reset_Click(object sender, EventArgs e)
    {
        Session.Remove("Progress");
        Progress.Value = 40;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Progress bar</title></head>
<body>
  <form id="form1" runat="server">
    <tools:ProgressBar ID="Progress" runat="server" Value="40" Width="207px" AutoFormat="Steel Blue" Frequency="500"
      DisplayProgressText="Both" DisplayProgressElementId="Shown" OnCallback="Progress_Callback" />
    <p>Progress: <span id="Shown"></span></p>
    <tools:ProgressBar ID="Waiting" runat="server" ProgressBarStyle="WaitingMode" Width="200px" WaitingBarWidth="25" />
    <input type="button" value="Start" onclick="window.__sfpbProgress.Start();" />
    <asp:Button ID="Reset" runat="server" Text="Start again" OnClick="Reset_Click" />
  </form>
</body>
</html>
