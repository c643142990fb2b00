/*
 * Adds in-place editing of players on top of the generic get, list and create.
 */
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public class LocalMonitorPlayerAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : LocalMonitorAppService<LocalMonitorPlayer, LocalMonitorPlayerDto, CreateUpdateLocalMonitorPlayerDto>(lazyServiceProvider),
        ILocalMonitorPlayerAppService
{
    public async Task UpdateAsync(Guid id, CreateUpdateLocalMonitorPlayerDto input)
    {
        // SetValues copies the DTO's same-named properties onto the tracked player, so omitted
        // form fields become null, as the test's cleared Remark shows.
        DbContext.Entry(await DbContext.Players.FindAsync(id)).CurrentValues.SetValues(input);
        await DbContext.SaveChangesAsync();
    }
}
