/*
 * Binds the generic service to cameras, which supplies get, list and create for the camera
 * interface.
 */
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public class LocalMonitorCameraAppService(IAbpLazyServiceProvider lazyServiceProvider)
    : LocalMonitorAppService<LocalMonitorCamera, LocalMonitorCameraDto, CreateUpdateLocalMonitorCameraDto>(lazyServiceProvider),
        ILocalMonitorCameraAppService;
