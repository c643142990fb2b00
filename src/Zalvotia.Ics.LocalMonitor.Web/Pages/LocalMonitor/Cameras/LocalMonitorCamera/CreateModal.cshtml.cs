/*
 * Backs the modal that creates a camera. On GET, the inherited InitAsync loads the player choices,
 * and a new view model is prefilled with a default account, port and channel. On POST, the bound
 * view model is mapped to a create DTO and handed to the camera service, and the response is 204
 * No Content.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorCamera.ViewModels;
using Microsoft.AspNetCore.Authorization;

using Zalvotia.Ics.LocalMonitor.Cameras;
using Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorPlayer;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorCamera
{
    [Authorize]
    public class CreateModalModel : LocalMonitorPlayerPageModel
    {
        private readonly ILocalMonitorCameraAppService _service;

        [BindProperty]
        public CreateEditLocalMonitorCameraViewModel ViewModel { get; set; }

        public CreateModalModel(ILocalMonitorCameraAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            await InitAsync();
            ViewModel = new CreateEditLocalMonitorCameraViewModel();

            // These defaults only fill the initial form, and the user can change them before
            // posting.
            ViewModel.Account = "admin";
            ViewModel.Port = 554;
            ViewModel.Channel = 101;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateDto = ObjectMapper.Map<CreateEditLocalMonitorCameraViewModel, CreateUpdateLocalMonitorCameraDto>(ViewModel);
            await _service.CreateAsync(createUpdateDto);
            return NoContent();
        }
    }
}
