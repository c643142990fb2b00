using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public class LocalMonitorPlayerAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : LocalMonitorAppService<LocalMonitorPlayer, LocalMonitorPlayerDto, CreateUpdateLocalMonitorPlayerDto>(lazyServiceProvider),
        ILocalMonitorPlayerAppService
{
    public async Task<LocalMonitorPlayerDto> UpdateAsync(Guid id, CreateUpdateLocalMonitorPlayerDto input)
    {
        var player = await DbContext.Players.FindAsync(id);
        DbContext.Entry(player).CurrentValues.SetValues(input);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<LocalMonitorPlayer, LocalMonitorPlayerDto>(player);
    }
}
