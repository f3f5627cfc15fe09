/*
 * Create dialog for clients: the posted form binds to ViewModel, is mapped to the create DTO and
 * saved, and success returns 204 with no body. A GET needs no handler and renders the empty form.
 */
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureClient.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureClient
{
    public class CreateModalModel : TemperaturePageModel
    {
        [BindProperty]
        public CreateEditTemperatureClientViewModel ViewModel { get; set; }

        private readonly ITemperatureClientAppService _service;

        public CreateModalModel(ITemperatureClientAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Needs a ViewModel-to-CreateUpdateTemperatureClientDto map in the AutoMapper
            // profiles.
            var dto = ObjectMapper.Map<CreateEditTemperatureClientViewModel, CreateUpdateTemperatureClientDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }
    }
}
