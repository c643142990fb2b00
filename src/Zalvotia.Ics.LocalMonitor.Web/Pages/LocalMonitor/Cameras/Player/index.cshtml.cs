/*
 * Builds the URL a camera is played from. GET loads the camera by Id, then the player the camera
 * refers to, and puts the camera's RTSP URL into the player's URL template. Width and Height are
 * 1024 by 576 unless the query string gives other values.
 */
using Zalvotia.Ics.LocalMonitor.Cameras;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.Player
{
    [Authorize]
    public class IndexModel : PageModel
    {
        private readonly ILocalMonitorPlayerAppService _playerService;
        private readonly ILocalMonitorCameraAppService _cameraService;


        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty(SupportsGet = true)]
        public int Width { get; set; } = 1024;

        [BindProperty(SupportsGet = true)]
        public int Height { get; set; } = 576;

        public string PlayUrl { get; set; }


        public IndexModel(ILocalMonitorPlayerAppService playerService,
            ILocalMonitorCameraAppService cameraService)
        {
            _playerService = playerService;
            _cameraService = cameraService;
        }

        public async Task OnGetAsync()
        {
            var camera = await _cameraService.GetAsync(Id);
            var player = await _playerService.GetAsync(camera.PlayerId);

            // Every "{{RTSPURL}}" in the template is replaced, case-sensitively. For example,
            // "a{{RTSPURL}}b" with RtspUrl "X" gives "aXb", and a template without the marker is
            // used unchanged.
            PlayUrl = player.Url.Replace("{{RTSPURL}}",camera.RtspUrl);

        }





    }
}
