// Stand-in for ABP's Volo.Abp.UI.Navigation: menu contributors and a
// menu manager that runs them for the layout.
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = [];
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public record MenuConfigurationContext(ApplicationMenu Menu, IServiceProvider ServiceProvider);

public static class StandardMenus
{
    public const string Main = "Main";
}

public class ApplicationMenu(string name)
{
    public string Name => name;

    public List<ApplicationMenuItem> Items { get; } = [];

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public record ApplicationMenuItem(string Name, string DisplayName, string Url);

public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : ITransientDependency
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        // ABP's MenuManager runs contributors in a new scope and then sorts items by Order; this
        // stub does neither.
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(new MenuConfigurationContext(menu, serviceProvider));
        }
        return menu;
    }
}
