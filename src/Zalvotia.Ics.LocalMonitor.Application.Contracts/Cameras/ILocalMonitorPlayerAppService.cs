/*
 * Player operations: read one player by Id, list all players, create one, and overwrite an
 * existing player's fields by Id.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public interface ILocalMonitorPlayerAppService
{
    Task<LocalMonitorPlayerDto> GetAsync(Guid id);
    Task<ListResultDto<LocalMonitorPlayerDto>> GetAllListAsync();
    Task CreateAsync(CreateUpdateLocalMonitorPlayerDto input);
    Task UpdateAsync(Guid id, CreateUpdateLocalMonitorPlayerDto input);
}
