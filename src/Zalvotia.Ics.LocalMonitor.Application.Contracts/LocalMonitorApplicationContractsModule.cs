/*
 * An empty module that the application module depends on.
 */
namespace Zalvotia.Ics.LocalMonitor;

public class LocalMonitorApplicationContractsModule : AbpModule;
