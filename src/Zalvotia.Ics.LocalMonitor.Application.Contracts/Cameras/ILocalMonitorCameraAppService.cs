/*
 * Camera operations the web layer calls: read one camera by Id, list all cameras, and create one.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public interface ILocalMonitorCameraAppService
{
    Task<LocalMonitorCameraDto> GetAsync(Guid id);
    Task<ListResultDto<LocalMonitorCameraDto>> GetAllListAsync();
    Task CreateAsync(CreateUpdateLocalMonitorCameraDto input);
}
