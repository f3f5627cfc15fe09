/*
 * Starts the web host: registers the ABP module tree rooted at TemperatureHostModule, builds the
 * app, initializes the modules, creates the database schema if missing, then wires static files,
 * auth, Razor Pages and API controllers.
 */
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Temperature;
using Zalvotia.Ics.Temperature.Host;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<TemperatureHostModule>();
var app = builder.Build();
// Needs the built service provider, so it must follow Build and precede any request.
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<TemperatureDbContext>().Database.EnsureCreated();
}

app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new CompositeFileProvider(app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets)
});
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/libs"
});
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.MapControllers();
app.Run();
