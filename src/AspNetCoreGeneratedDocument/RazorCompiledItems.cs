using Microsoft.AspNetCore.Razor.Hosting;

// Registers the hand-compiled widget view under its path; no Default.cshtml is compiled for it.
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Components_Temperature_TemperatureClientChartHomeWidget_Default),
    "mvc.1.0.view", "/Components/Temperature/TemperatureClientChartHomeWidget/Default.cshtml")]
