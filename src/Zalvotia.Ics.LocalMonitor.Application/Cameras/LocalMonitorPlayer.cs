/*
 * The stored player record, which cameras reference through PlayerId.
 */
namespace Zalvotia.Ics.LocalMonitor.Cameras;

public class LocalMonitorPlayer
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Remark { get; set; }
    public string Url { get; set; }
    public string ApiSecret { get; set; }
}
