/*
 * Backs the modal that edits one player. GET fetches the player by Id and maps its DTO into the
 * form's view model. POST maps the edited view model back to an update DTO, sends it with the same
 * Id to the player service and returns 204 No Content.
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
    public class EditModalModel : LocalMonitorPageModel
    {
        private readonly ILocalMonitorPlayerAppService _service;

        /// <summary>
        /// Id is bound from the query string on GET and, rendered as a hidden field, from the
        /// posted form on POST, so both handlers act on the same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty]
        public CreateEditLocalMonitorPlayerViewModel ViewModel { get; set; }

        public EditModalModel(ILocalMonitorPlayerAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            LocalMonitorPlayerDto dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<LocalMonitorPlayerDto, CreateEditLocalMonitorPlayerViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createUpdateDto = ObjectMapper.Map<CreateEditLocalMonitorPlayerViewModel, CreateUpdateLocalMonitorPlayerDto>(ViewModel);
            await _service.UpdateAsync(Id, createUpdateDto);
            return NoContent();
        }
    }
}
