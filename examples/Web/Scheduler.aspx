<%@ Page Language="C#" %>
<%@ Import Namespace="System.ComponentModel" %>
<%@ Import Namespace="Syncfusion.Web.UI.WebControls.Tools" %>
<script runat="server">
    // The schedulers check their licence when they are created; the first is created here with
    // one resource and one appointment of today, the second (the callback scheduler of the
    // Scheduler namespace) after it, and the answer of each check is shown in its place.
    protected void Page_Init(object sender, EventArgs e)
    {
        Holder.Controls.Add(new LiteralControl("<h2>SchedulerControl</h2>"));
        try
        {
            SchedulerControl schedule = new SchedulerControl();
            schedule.ID = "Schedule";
            Resource room = new Resource();
            room.ID = "Room1";
            room.Name = "Meeting room";
            schedule.Resources.Add(room);
            Appointment meeting = new Appointment();
            meeting.AppointmentId = "Meeting1";
            meeting.ResourceID = "Room1";
            meeting.Text = "Team meeting";
            meeting.StartDate = DateTime.Today.AddHours(10);
            meeting.EndDate = DateTime.Today.AddHours(11);
            schedule.Appointments.Add(meeting);
            Holder.Controls.Add(schedule);
        }
        catch (LicenseException ex)
        {
            Refused(ex);
        }
        Holder.Controls.Add(new LiteralControl("<h2>Scheduler.SchedulerControl</h2>"));
        try
        {
            Syncfusion.Web.UI.WebControls.Tools.Scheduler.SchedulerControl callbackSchedule = new Syncfusion.Web.UI.WebControls.Tools.Scheduler.SchedulerControl();
            callbackSchedule.ID = "CallbackSchedule";
            Holder.Controls.Add(callbackSchedule);
        }
        catch (LicenseException ex)
        {
            Refused(ex);
        }
    }

    private void Refused(LicenseException ex)
    {
        Label refused = new Label();
        refused.CssClass = "licence-refused";
        refused.Text = HttpUtility.HtmlEncode(ex.Message);
        Holder.Controls.Add(refused);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Scheduler</title></head>
<body>
  <form id="form1" runat="server">
    <asp:PlaceHolder ID="Holder" runat="server" />
    <asp:Button ID="Send" runat="server" Text="Post back" />
  </form>
</body>
</html>
