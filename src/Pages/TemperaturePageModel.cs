/*
 * Base for this module's Razor pages. It points their localization to TemperatureResource and
 * their object mapping to the TemperatureWebModule context.
 */
using Zalvotia.Ics.Temperature.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Temperature.Web.Pages;

public abstract class TemperaturePageModel : AbpPageModel
{
    protected TemperaturePageModel()
    {
        LocalizationResourceType = typeof(TemperatureResource);
        ObjectMapperContext = typeof(TemperatureWebModule);
    }
}
