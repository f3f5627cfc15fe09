/*
 * Host module that loads the web and application modules, registers the DbContext on SQLite with
 * the Default connection string read from configuration when the options are built, and adds the
 * sign-in services from AddStandInSignIn.
 */
using Microsoft.EntityFrameworkCore;
using Stubs;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Temperature.Web;

namespace Zalvotia.Ics.Temperature.Host;

[DependsOn(typeof(TemperatureWebModule), typeof(TemperatureApplicationModule))]
public class TemperatureHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<TemperatureDbContext>((sp, options) =>
            options.UseSqlite(sp.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        context.Services.AddStandInSignIn();
    }
}
