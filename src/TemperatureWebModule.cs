/*
 * Registers the temperature web layer as an ABP module. It wires up localization, MVC discovery,
 * menus, embedded files and AutoMapper, and binds page paths to permission policies.
 * PreConfigureServices runs before ConfigureServices, so the data-annotation and MVC builder
 * settings are in place when MVC is set up.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages;
using Zalvotia.Ics.Dashboard;
using Zalvotia.Ics.Temperature.Localization;
using Zalvotia.Ics.Temperature.Web.Menus;
using Zalvotia.Ics.Theme.Home;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;

namespace Zalvotia.Ics.Temperature.Web;

[DependsOn(
    typeof(TemperatureApplicationContractsModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
)]
[DependsOn(typeof(ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule))]
[DependsOn(typeof(DashboardApplicationContractsModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
public class TemperatureWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Display and validation texts on types in this assembly, such as Display(Name =
        // "TemperatureNodeClientId"), are looked up as keys in TemperatureResource.
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(TemperatureResource),
                typeof(TemperatureWebModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Adds this assembly as an MVC application part so its pages are found when another
            // application hosts the module; the IfNotExists form avoids adding the part twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(TemperatureWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new TemperatureMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Makes files embedded in this assembly available through the virtual file system.
            options.FileSets.AddEmbedded<TemperatureWebModule>();
        });

        // Registers the object mapper for the TemperatureWebModule context that
        // TemperaturePageModel selects.
        context.Services.AddAutoMapperObjectMapper<TemperatureWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // validate: true makes AutoMapper check each map at startup, so an unmapped
            // destination member fails early.
            options.AddMaps<TemperatureWebModule>(validate: true);
        });

        Configure<Microsoft.AspNetCore.Mvc.RazorPages.RazorPagesOptions>(options =>
        {
            // Each page path is tied to an authorization policy named by a permission; pages not
            // listed here get no policy from this block.
            options.Conventions.AuthorizePage("/Temperature/Infos/TemperatureClient/Index", "Temperature.TemperatureClient");
            options.Conventions.AuthorizePage("/Temperature/Infos/TemperatureClient/CreateModal", "Temperature.TemperatureClient.Create");
            options.Conventions.AuthorizePage("/Temperature/Infos/TemperatureClient/EditModal", "Temperature.TemperatureClient.Update");
            options.Conventions.AuthorizePage("/Temperature/Infos/TemperatureNode/Index", "Temperature.TemperatureNode");
            options.Conventions.AuthorizePage("/Temperature/Infos/TemperatureNode/CreateModal", "Temperature.TemperatureNode.Create");
            options.Conventions.AuthorizePage("/Temperature/Infos/TemperatureNode/EditModal", "Temperature.TemperatureNode.Update");
            options.Conventions.AuthorizePage("/Temperature/Records/TemperatureRecord/Index", "Temperature.TemperatureRecord");
        });
    }
}
