/*
 * Carry camera fields between the web and application layers. The create/update shape has no Id,
 * and the read shape adds the Id and the derived RtspUrl.
 */
namespace Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

public class CreateUpdateLocalMonitorCameraDto
{
    public string Name { get; set; }
    public string Ip { get; set; }
    public int Port { get; set; }
    public string Account { get; set; }
    public string Password { get; set; }
    public int Channel { get; set; }
    public Guid PlayerId { get; set; }
}

public class LocalMonitorCameraDto : CreateUpdateLocalMonitorCameraDto
{
    public Guid Id { get; set; }
    public string RtspUrl { get; set; }
}
