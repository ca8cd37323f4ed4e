<%@ Page Language="C#" %>
<script runat="server">
    // A click on the track moves the handle to the value there (in steps of 10) and posts it back.
    protected void Slider1_ValueChanged(object sender, Syncfusion.Web.UI.WebControls.Shared.SliderValueChangedEventArgs e)
    {
        Changed.Text = "Changed to " + Slider1.Value;
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        Result.Text = "Value: " + Slider1.Value;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Slider</title></head>
<body>
  <form id="form1" runat="server">
    <sf:Slider ID="Slider1" runat="server" MinValue="0" MaxValue="100" Interval="10" Value="30" Width="300px"
      Autopostback="true" OnValueChanged="Slider1_ValueChanged" />
    <p><asp:Label ID="Result" runat="server" /> <asp:Label ID="Changed" runat="server" EnableViewState="false" /></p>
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
