/*
 * Node service contract; create takes the owning client id while update can only rename, matching
 * the two input DTOs.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Temperature.Infos.Dtos;

namespace Zalvotia.Ics.Temperature.Infos;

public interface ITemperatureNodeAppService
{
    Task<ListResultDto<TemperatureNodeDto>> GetAllListAsync();

    Task<TemperatureNodeDto> GetAsync(Guid id);

    Task CreateAsync(CreateTemperatureNodeDto input);

    Task UpdateAsync(Guid id, UpdateTemperatureNodeDto input);
}
