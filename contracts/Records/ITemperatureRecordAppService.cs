using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Temperature.Records.Dtos;

namespace Zalvotia.Ics.Temperature.Records;

public interface ITemperatureRecordAppService
{
    /// <summary>
    /// The client's records inside the range, of one node when NodeId is given, oldest first.
    /// </summary>
    Task<ListResultDto<TemperatureRecordDto>> GetListAsync(GetTemperatureRecordListInput input);
}
