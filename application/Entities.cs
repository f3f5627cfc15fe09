/*
 * Persisted rows: clients own nodes through ClientId, and each record stores both its client id
 * and node id beside a time and a reading.
 */
namespace Zalvotia.Ics.Temperature;

public class TemperatureClient
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}

public class TemperatureNode
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    public string Name { get; set; }
}

public class TemperatureRecord
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    public Guid NodeId { get; set; }

    public DateTime RecordTime { get; set; }

    public double Temperature { get; set; }
}
