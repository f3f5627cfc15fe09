/*
 * Node service over the DbContext, built like the client service: lists are sorted by name,
 * lookups are projected into DTOs, and new nodes get a fresh Guid and the caller's ClientId.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Temperature.Infos.Dtos;

namespace Zalvotia.Ics.Temperature;

public class TemperatureNodeAppService(TemperatureDbContext db) : ITemperatureNodeAppService, ITransientDependency
{
    private IQueryable<TemperatureNodeDto> Dtos => db.Nodes.Select(x => new TemperatureNodeDto { Id = x.Id, ClientId = x.ClientId, Name = x.Name });

    public async Task<ListResultDto<TemperatureNodeDto>> GetAllListAsync() => new(await Dtos.OrderBy(x => x.Name).ToListAsync());

    /// <summary>
    /// SingleAsync throws for an unknown id instead of returning null.
    /// </summary>
    public Task<TemperatureNodeDto> GetAsync(Guid id) => Dtos.SingleAsync(x => x.Id == id);

    public async Task CreateAsync(CreateTemperatureNodeDto input)
    {
        db.Nodes.Add(new TemperatureNode { Id = Guid.NewGuid(), ClientId = input.ClientId, Name = input.Name });
        await db.SaveChangesAsync();
    }

    /// <summary>
    /// Only Name changes, so a node keeps the client it was created with.
    /// </summary>
    public async Task UpdateAsync(Guid id, UpdateTemperatureNodeDto input)
    {
        (await db.Nodes.SingleAsync(x => x.Id == id)).Name = input.Name;
        await db.SaveChangesAsync();
    }
}
