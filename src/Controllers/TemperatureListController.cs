/*
 * Read-only JSON API under api/temperature that forwards to the three app services; every answer
 * is a ListResultDto whose rows sit in an Items array.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;
using Zalvotia.Ics.Temperature.Records;
using Zalvotia.Ics.Temperature.Records.Dtos;

namespace Zalvotia.Ics.Temperature.Web.Controllers;

[ApiController]
[Route("api/temperature")]
public class TemperatureListController(
    ITemperatureClientAppService clientService,
    ITemperatureNodeAppService nodeService,
    ITemperatureRecordAppService recordService) : ControllerBase
{
    [HttpGet("clients")]
    public Task<ListResultDto<TemperatureClientDto>> GetClientsAsync() => clientService.GetAllListAsync();

    [HttpGet("nodes")]
    public Task<ListResultDto<TemperatureNodeDto>> GetNodesAsync() => nodeService.GetAllListAsync();

    /// <summary>
    /// Binds from the query string, e.g. clientId=...&amp;nodeId=...&amp;startDate=...; when a key
    /// repeats, the first value wins.
    /// </summary>
    [HttpGet("records")]
    public Task<ListResultDto<TemperatureRecordDto>> GetRecordsAsync([FromQuery] GetTemperatureRecordListInput input) =>
        recordService.GetListAsync(input);
}
