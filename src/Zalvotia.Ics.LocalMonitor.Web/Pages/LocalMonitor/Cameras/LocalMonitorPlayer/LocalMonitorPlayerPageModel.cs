/*
 * Base for pages that need a drop-down of players. InitAsync asks the player service for all
 * players and turns each one into a select item, with the name as its text and the Id string as
 * its value. No players gives an empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Zalvotia.Ics.LocalMonitor.Cameras.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Threading.Tasks;
using Zalvotia.Ics.LocalMonitor.Cameras;

namespace Zalvotia.Ics.LocalMonitor.Web.Pages.LocalMonitor.Cameras.LocalMonitorPlayer
{
    public abstract class LocalMonitorPlayerPageModel : LocalMonitorPageModel
    {
        public List<SelectListItem> PlayerList { get; set; }

        /// <summary>
        /// Resolved through LazyServiceProvider on use, so derived pages need no constructor
        /// parameter for it.
        /// </summary>
        protected ILocalMonitorPlayerAppService PlayerService =>
            LazyServiceProvider.LazyGetRequiredService<ILocalMonitorPlayerAppService>();

        public virtual async Task InitAsync()
        {
            var playerLookup = await PlayerService.GetAllListAsync();
            PlayerList = playerLookup.Items.Select(item =>
                         new SelectListItem(item.Name, item.Id.ToString())).ToList();
        }
    }
}
