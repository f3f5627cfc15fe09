/*
 * Empty marker type naming the localization resource for IStringLocalizer lookups.
 */
namespace Zalvotia.Ics.Temperature.Localization;

public class TemperatureResource
{
}
