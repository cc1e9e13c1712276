public partial class Controls_new_CalendarEventsManager : System.Web.UI.UserControl
{
}
