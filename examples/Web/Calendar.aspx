<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        // The months first shown (mono's page compiler takes no dates from the markup).
        if (!IsPostBack)
        {
            Cal.VisibleMonth = new DateTime(2024, 5, 1);
            Themed.VisibleMonth = new DateTime(2024, 12, 1);
            Themed.SelectedDate = new DateTime(2025, 1, 15);
        }
    }

    protected void Cal_SelectedDateChanged(object sender, DateChangedEventArgs e)
    {
        Picked.Text = "Picked: " + e.NewDate.ToString("yyyy-MM-dd") +
            (e.PreviousDate == DateTime.MinValue ? "" : " (was " + e.PreviousDate.ToString("yyyy-MM-dd") + ")");
    }

    protected void Cal_VisibleMonthChanged(object sender, EventArgs e)
    {
        Shown.Text = "Showing: " + Cal.VisibleMonth.ToString("yyyy-MM");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Calendar</title></head>
<body>
  <form id="form1" runat="server">
    <sf:Calendar ID="Cal" runat="server" FirstDayOfWeek="Monday" Culture="en-US"
      OnSelectedDateChanged="Cal_SelectedDateChanged" OnVisibleMonthChanged="Cal_VisibleMonthChanged" />
    <p><asp:Label ID="Picked" runat="server" EnableViewState="false" /> <asp:Label ID="Shown" runat="server" EnableViewState="false" /></p>
    <sf:Calendar ID="Themed" runat="server" AutoFormat="Vista" ShowDropDowns="true" HorizontalMonthsCount="2" Culture="en-US" AutoPostBackOnSelectedDateChanged="true" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
