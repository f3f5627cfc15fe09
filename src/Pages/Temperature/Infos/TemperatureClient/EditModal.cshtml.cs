/*
 * Edit dialog for clients: GET loads the client named by the id query value into the form, and
 * POST maps the form back and renames that client, returning 204.
 */
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureClient.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Temperature.Web.Pages.Temperature.Infos.TemperatureClient
{
    public class EditModalModel : TemperaturePageModel
    {
        /// <summary>
        /// SupportsGet lets the id query value bind on GET, not just POST; HiddenInput makes editor
        /// templates render it as a hidden field.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditTemperatureClientViewModel ViewModel { get; set; }

        private readonly ITemperatureClientAppService _service;

        public EditModalModel(ITemperatureClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // An unknown id throws from SingleAsync in the service.
            var clientDto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<TemperatureClientDto, CreateEditTemperatureClientViewModel>(clientDto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditTemperatureClientViewModel, CreateUpdateTemperatureClientDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
