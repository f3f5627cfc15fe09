/*
 * Backs the modal that creates a temperature node. GET loads every client into ClientList for the
 * form's dropdown. POST maps the bound ViewModel to CreateTemperatureNodeDto through the module's
 * AutoMapper profile and passes it to the node service. ClientList is filled only in OnGetAsync,
 * not in OnPostAsync.
 */
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode
{
    public class CreateModalModel : TemperaturePageModel
    {
        public List<SelectListItem> ClientList { get; set; }

        [BindProperty]
        public CreateTemperatureNodeViewModel ViewModel { get; set; }

        private readonly ITemperatureNodeAppService _service;
        private readonly ITemperatureClientAppService _clientService;
        public CreateModalModel(
            ITemperatureNodeAppService service
            , ITemperatureClientAppService clientService)
        {
            _service = service;
            _clientService = clientService;
        }

        public virtual async Task OnGetAsync()
        {
            var result = await _clientService.GetAllListAsync();
            ClientList = result.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            // The blank first entry keeps the dropdown from preselecting a real client.
            ClientList.Insert(0, new SelectListItem("", ""));
        }

        public virtual async Task<IActionResult> OnPostAsync()
        { 
            var dto = ObjectMapper.Map<CreateTemperatureNodeViewModel, CreateTemperatureNodeDto>(ViewModel);
            await _service.CreateAsync(dto);
            // HTTP 204 reports success with no page body to render.
            return NoContent();
        }
    }
}
