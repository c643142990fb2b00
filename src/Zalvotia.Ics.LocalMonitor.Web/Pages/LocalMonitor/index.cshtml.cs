/*
 * Backs the LocalMonitor landing page, whose GET handler does nothing.
 */
namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor
{
    public class IndexModel: LocalMonitorPageModel
    {
        public void OnGet()
        {

        }
    }
}
