/*
 * Implements the client service straight over the DbContext: reads project rows into DTOs inside
 * the query, and each write saves at once. ITransientDependency makes ABP register it per
 * resolution.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;

namespace Zalvotia.Ics.Temperature;

public class TemperatureClientAppService(TemperatureDbContext db) : ITemperatureClientAppService, ITransientDependency
{
    private IQueryable<TemperatureClientDto> Dtos => db.Clients.Select(x => new TemperatureClientDto { Id = x.Id, Name = x.Name });

    public async Task<ListResultDto<TemperatureClientDto>> GetAllListAsync() => new(await Dtos.OrderBy(x => x.Name).ToListAsync());

    /// <summary>
    /// SingleAsync throws when no client has this id, so callers never get null.
    /// </summary>
    public Task<TemperatureClientDto> GetAsync(Guid id) => Dtos.SingleAsync(x => x.Id == id);

    public async Task CreateAsync(CreateUpdateTemperatureClientDto input)
    {
        db.Clients.Add(new TemperatureClient { Id = Guid.NewGuid(), Name = input.Name });
        await db.SaveChangesAsync();
    }

    /// <summary>
    /// Loads the tracked row and sets only Name; SaveChangesAsync turns that into an update.
    /// </summary>
    public async Task UpdateAsync(Guid id, CreateUpdateTemperatureClientDto input)
    {
        (await db.Clients.SingleAsync(x => x.Id == id)).Name = input.Name;
        await db.SaveChangesAsync();
    }
}
