/*
 * ABP module for the application layer, loaded after the contracts module.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Temperature;

[DependsOn(typeof(TemperatureApplicationContractsModule))]
public class TemperatureApplicationModule : AbpModule
{
}
