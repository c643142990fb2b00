using Volo.Abp.Modularity;

namespace Zalvotia.Ics.LocalMonitor;

public class LocalMonitorApplicationContractsModule : AbpModule
{
}
