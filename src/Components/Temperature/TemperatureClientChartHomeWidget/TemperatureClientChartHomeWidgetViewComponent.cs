/*
 * Home page card: fetches the client by id and renders the shared view with its id, name and the
 * caller's height string.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Temperature.Infos;

namespace Zalvotia.Ics.Temperature.Web.Components.Temperature.TemperatureClientChartHomeWidget;

public class TemperatureClientChartHomeWidgetViewComponent(ITemperatureClientAppService clientService) : ViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync(Guid clientId, string height)
    {
        // Throws for an unknown id, since the service uses SingleAsync.
        var client = await clientService.GetAsync(clientId);
        return View("~/Components/Temperature/TemperatureClientChartHomeWidget/Default.cshtml",
            new TemperatureClientChartHomeWidgetViewModel { ClientId = client.Id, Name = client.Name, Height = height });
    }
}

public class TemperatureClientChartHomeWidgetViewModel
{
    public Guid ClientId { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Used verbatim in the style, e.g. "300px" gives height:300px.
    /// </summary>
    public string Height { get; set; }
}
