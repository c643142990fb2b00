/*
 * Carry player fields; the create/update shape omits the Id, which only the read shape exposes.
 */
namespace Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

public class CreateUpdateLocalMonitorPlayerDto
{
    public string Name { get; set; }
    public string Remark { get; set; }
    public string Url { get; set; }
    public string ApiSecret { get; set; }
}

public class LocalMonitorPlayerDto : CreateUpdateLocalMonitorPlayerDto
{
    public Guid Id { get; set; }
}
