/*
 * Base page model for this module that sets the localization resource and object-mapper context.
 * Localization and ObjectMapper in derived pages then use LocalMonitorResource and the maps
 * registered for LocalMonitorWebModule.
 */
using Zalvotia.Ics.LocalMonitor.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages
{
    /* Inherit your PageModel classes from this class.
     */
    public abstract class LocalMonitorPageModel : AbpPageModel
    {
        protected LocalMonitorPageModel()
        {
            LocalizationResourceType = typeof(LocalMonitorResource);
            ObjectMapperContext = typeof(LocalMonitorWebModule);
        }
    }
}
