/*
 * Adds two top-level menu links whose texts come from the LocalMonitor localization resource.
 */
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.LocalMonitor.Localization;

namespace Zalvotia.Ics.LocalMonitor.Web.Menus;

public class LocalMonitorMenuContributor : IMenuContributor
{
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<LocalMonitorResource>>();
        // Items appear in insertion order, so Local monitor comes before Players, which the page
        // test expects.
        context.Menu.AddItem(new ApplicationMenuItem(l["Menu:LocalMonitor"], "~/LocalMonitor"));
        context.Menu.AddItem(new ApplicationMenuItem(l["Menu:LocalMonitorPlayer"], "~/LocalMonitor/Cameras/LocalMonitorPlayer"));
        return Task.CompletedTask;
    }
}
