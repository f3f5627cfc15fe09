/*
 * Empty ABP module marking the contracts layer for dependency ordering.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Temperature;

public class TemperatureApplicationContractsModule : AbpModule
{
}
