using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Temperature.Records.Dtos;

namespace Zalvotia.Ics.Temperature.Records;

public interface ITemperatureRecordAppService
{
    // The client's records inside the range, of one node when NodeId is given, oldest first.
    Task<ListResultDto<TemperatureRecordDto>> GetListAsync(GetTemperatureRecordListInput input);
}
