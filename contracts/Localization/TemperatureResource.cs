namespace Zalvotia.Ics.Temperature.Localization;

/// <summary>
/// The module's texts, in TemperatureResource.resx beside this class.
/// </summary>
public class TemperatureResource
{
}
