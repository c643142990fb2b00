/*
 * Marker type that names the localization resource for the menu texts.
 */
namespace Zalvotia.Ics.LocalMonitor.Localization;

public class LocalMonitorResource;
