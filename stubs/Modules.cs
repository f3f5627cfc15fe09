// Stand-ins for the maker's packages module, dashboard contracts and home theme: empty modules.
// echarts, which the packages module would bring, comes from npm.
using Volo.Abp.Modularity;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.Dashboard
{
    public class DashboardApplicationContractsModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    public class ZalvotiaIcsThemeHomeModule : AbpModule
    {
    }
}
