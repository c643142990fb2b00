/*
 * Form model for creating and editing a player. Each Display name is a key looked up in
 * LocalMonitorResource, and the edit and create pages map this model to and from the player DTOs.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorPlayer.ViewModels
{
    public class CreateEditLocalMonitorPlayerViewModel
    {
        [Display(Name = "LocalMonitorPlayerName"  )]
        public string Name  { get; set; }

        [Display(Name = "LocalMonitorPlayerRemark"  )]
        public string Remark  { get; set; }

        [Display(Name = "LocalMonitorPlayerUrl"  )]
        public string Url  { get; set; }

        [Display(Name = "LocalMonitorPlayerApiSecret"  )]
        public string ApiSecret  { get; set; }


    }
}
