/*
 * Maps form view models to the DTOs the app services take. Player DTOs also map back to the player
 * form, so the edit page opens with the stored values. Cameras map only from form to DTO.
 */
using AutoMapper;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;
using Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorCamera.ViewModels;
using Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorPlayer.ViewModels;

namespace Zalvotia.Ics.LocalMonitor.Web;

public class LocalMonitorWebAutoMapperProfile : Profile
{
    public LocalMonitorWebAutoMapperProfile()
    {
        CreateMap<CreateEditLocalMonitorPlayerViewModel, CreateUpdateLocalMonitorPlayerDto>();
        CreateMap<LocalMonitorPlayerDto, CreateEditLocalMonitorPlayerViewModel>();
        CreateMap<CreateEditLocalMonitorCameraViewModel, CreateUpdateLocalMonitorCameraDto>();
    }
}
