using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.LocalMonitor.Localization;

namespace Zalvotia.Ics.LocalMonitor.Web.Menus;

public class LocalMonitorMenuContributor : IMenuContributor
{
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<LocalMonitorResource>>();
        context.Menu
            .AddItem(new ApplicationMenuItem("LocalMonitor", l["Menu:LocalMonitor"], "~/LocalMonitor"))
            .AddItem(new ApplicationMenuItem("LocalMonitor.Player", l["Menu:LocalMonitorPlayer"],
                "~/LocalMonitor/Cameras/LocalMonitorPlayer"));
        return Task.CompletedTask;
    }
}
