/*
 * Record output adds the joined node name; the list input requires a client, while the node and
 * both time bounds are optional and skipped when null.
 */
namespace Zalvotia.Ics.Temperature.Records.Dtos;

public class TemperatureRecordDto
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    public Guid NodeId { get; set; }

    public string NodeName { get; set; }

    public DateTime RecordTime { get; set; }

    public double Temperature { get; set; }
}

public class GetTemperatureRecordListInput
{
    public Guid ClientId { get; set; }

    public Guid? NodeId { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }
}
