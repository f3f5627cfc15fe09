/*
 * Client service contract used by the pages, home widget and API controller, implemented over the
 * DbContext by TemperatureClientAppService.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Temperature.Infos.Dtos;

namespace Zalvotia.Ics.Temperature.Infos;

public interface ITemperatureClientAppService
{
    Task<ListResultDto<TemperatureClientDto>> GetAllListAsync();

    Task<TemperatureClientDto> GetAsync(Guid id);

    Task CreateAsync(CreateUpdateTemperatureClientDto input);

    Task UpdateAsync(Guid id, CreateUpdateTemperatureClientDto input);
}
