/*
 * The form model bound from posted fields when a camera is created. Each Display name is a
 * localization key resolved through data-annotation localization.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorCamera.ViewModels;

public class CreateEditLocalMonitorCameraViewModel
{
    [Display(Name = "LocalMonitorCameraName")]
    public string Name { get; set; }

    [Display(Name = "LocalMonitorCameraIp")]
    public string Ip { get; set; }

    [Display(Name = "LocalMonitorCameraPort")]
    public int Port { get; set; }

    [Display(Name = "LocalMonitorCameraAccount")]
    public string Account { get; set; }

    [Display(Name = "LocalMonitorCameraPassword")]
    public string Password { get; set; }

    [Display(Name = "LocalMonitorCameraChannel")]
    public int Channel { get; set; }

    /// <summary>
    /// PlayerId arrives as the Guid of a player chosen on the form, as the camera test posts it.
    /// </summary>
    [Display(Name = "LocalMonitorCameraPlayerId")]
    public Guid PlayerId { get; set; }
}
