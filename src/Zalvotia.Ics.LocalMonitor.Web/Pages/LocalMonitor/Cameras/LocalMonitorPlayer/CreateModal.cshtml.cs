/*
 * Backs the modal that creates a player. No GET handler sets ViewModel, so the form starts empty.
 * POST maps the bound view model to a create DTO through the module's object mapper, passes it to
 * the player service and returns 204 No Content with no body.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorCamera.ViewModels;
using Microsoft.AspNetCore.Authorization;

using Zalvotia.Ics.LocalMonitor.Cameras;
using Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorPlayer.ViewModels;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorPlayer
{
    [Authorize]
    public class CreateModalModel : LocalMonitorPageModel
    {
        private readonly ILocalMonitorPlayerAppService _service;

        [BindProperty]
        public CreateEditLocalMonitorPlayerViewModel ViewModel { get; set; }

        public CreateModalModel(ILocalMonitorPlayerAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The mapping relies on a map registered in this assembly's AutoMapper profiles, and a
            // missing map fails here.
            var createUpdateDto = ObjectMapper.Map<CreateEditLocalMonitorPlayerViewModel, CreateUpdateLocalMonitorPlayerDto>(ViewModel);
            await _service.CreateAsync(createUpdateDto);
            return NoContent();
        }
    }
}
