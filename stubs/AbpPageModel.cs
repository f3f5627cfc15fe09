// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc.UI.RazorPages.AbpPageModel:
// the members this project's pages call.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    public Type LocalizationResourceType { get; set; }

    public Type ObjectMapperContext { get; set; }

    /// <summary>
    /// Unset ObjectMapperContext throws here; ABP falls back to plain IObjectMapper.
    /// </summary>
    public IObjectMapper ObjectMapper => (IObjectMapper)HttpContext.RequestServices
        .GetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

    public NoContentResult NoContent() => new();
}
