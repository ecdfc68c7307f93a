// Stand-in for AjaxControlToolkit's CalendarExtender, which no registry here serves.
// It renders nothing: no popup calendar, the dates are typed in their text boxes.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupButtonID { get; set; }
        public string Format { get; set; }
    }
}
