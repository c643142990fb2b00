/*
 * Entity and DTO maps in both directions for players and cameras. The camera-to-DTO map fills
 * RtspUrl from the entity's computed property, matched by name.
 */
using AutoMapper;
using Zalvotia.Ics.LocalMonitor.Cameras;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor;

public class LocalMonitorApplicationAutoMapperProfile : Profile
{
    public LocalMonitorApplicationAutoMapperProfile()
    {
        CreateMap<LocalMonitorPlayer, LocalMonitorPlayerDto>();
        CreateMap<CreateUpdateLocalMonitorPlayerDto, LocalMonitorPlayer>();
        CreateMap<LocalMonitorCamera, LocalMonitorCameraDto>();
        CreateMap<CreateUpdateLocalMonitorCameraDto, LocalMonitorCamera>();
    }
}
