namespace Zalvotia.Ics.Temperature.Infos.Dtos;

public class TemperatureNodeDto
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    public string Name { get; set; }
}

public class CreateTemperatureNodeDto
{
    public Guid ClientId { get; set; }

    public string Name { get; set; }
}

/// <summary>
/// A node keeps its client, so only the name is updated.
/// </summary>
public class UpdateTemperatureNodeDto
{
    public string Name { get; set; }
}
