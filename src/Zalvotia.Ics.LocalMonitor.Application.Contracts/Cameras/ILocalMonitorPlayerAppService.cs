using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public interface ILocalMonitorPlayerAppService
{
    Task<LocalMonitorPlayerDto> GetAsync(Guid id);

    Task<ListResultDto<LocalMonitorPlayerDto>> GetAllListAsync();

    Task<LocalMonitorPlayerDto> CreateAsync(CreateUpdateLocalMonitorPlayerDto input);

    Task<LocalMonitorPlayerDto> UpdateAsync(Guid id, CreateUpdateLocalMonitorPlayerDto input);
}
