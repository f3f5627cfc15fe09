/*
 * Backs the modal that edits one temperature node. GET loads the node by Id and maps it into
 * ViewModel for the form; POST maps the posted ViewModel to UpdateTemperatureNodeDto and updates
 * that same Id.
 */
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureNode
{
    public class EditModalModel : TemperaturePageModel
    {
        /// <summary>
        /// SupportsGet lets Id bind from the GET request, and HiddenInput renders it into the form
        /// so the POST carries it back.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditTemperatureNodeViewModel ViewModel { get; set; }

        private readonly ITemperatureNodeAppService _service;

        public EditModalModel(ITemperatureNodeAppService service)
        {
            _service = service; 
        }

        public virtual async Task OnGetAsync()
        {
            var nodeDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TemperatureNodeDto, EditTemperatureNodeViewModel>(nodeDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        { 
            var dto = ObjectMapper.Map<EditTemperatureNodeViewModel, UpdateTemperatureNodeDto>(ViewModel);
            // The node to update is chosen by the bound Id, passed beside the mapped DTO.
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
