/*
 * Returns one client's readings, optionally narrowed to a node and a time window, joined to their
 * nodes for the name and sorted oldest first; the filters stack into a single query.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Temperature.Records;
using Zalvotia.Ics.Temperature.Records.Dtos;

namespace Zalvotia.Ics.Temperature;

public class TemperatureRecordAppService(TemperatureDbContext db) : ITemperatureRecordAppService, ITransientDependency
{
    public async Task<ListResultDto<TemperatureRecordDto>> GetListAsync(GetTemperatureRecordListInput input)
    {
        var records = db.Records.Where(x => x.ClientId == input.ClientId);
        if (input.NodeId != null)
        {
            records = records.Where(x => x.NodeId == input.NodeId);
        }
        if (input.StartDate != null)
        {
            records = records.Where(x => x.RecordTime >= input.StartDate);
        }
        // Both bounds are inclusive, and a start after the end yields an empty list.
        if (input.EndDate != null)
        {
            records = records.Where(x => x.RecordTime <= input.EndDate);
        }
        // Inner join, so a record whose NodeId matches no node is left out.
        return new(await records.Join(db.Nodes, r => r.NodeId, n => n.Id, (r, n) => new TemperatureRecordDto
            {
                Id = r.Id, ClientId = r.ClientId, NodeId = r.NodeId, NodeName = n.Name,
                RecordTime = r.RecordTime, Temperature = r.Temperature
            }).OrderBy(x => x.RecordTime).ToListAsync());
    }
}
