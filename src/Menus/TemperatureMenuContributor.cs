/*
 * Adds four entries to the Main menu only, each named Temperature.<key>, labelled from the
 * Menu:<key> localization entry and linked to its page.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Temperature.Localization;

namespace Zalvotia.Ics.Temperature.Web.Menus;

public class TemperatureMenuContributor : IMenuContributor
{
    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            // Resolved through the context's provider rather than the constructor.
            var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<TemperatureResource>>();
            foreach (var (name, url) in new[]
            {
                ("TemperatureClient", "/Temperature/Infos/TemperatureClient"),
                ("TemperatureNode", "/Temperature/Infos/TemperatureNode"),
                ("TemperatureRecord", "/Temperature/Records/TemperatureRecord"),
                ("DataChart", "/Temperature/Records/DataChart"),
            })
            {
                // E.g. TemperatureClient gives Temperature.TemperatureClient labelled by
                // Menu:TemperatureClient, which the home page shows as "Temperature clients".
                context.Menu.AddItem(new ApplicationMenuItem("Temperature." + name, l["Menu:" + name], url));
            }
        }
        return Task.CompletedTask;
    }
}
