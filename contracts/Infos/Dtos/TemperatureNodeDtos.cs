/*
 * Node DTOs; only the create input carries ClientId, so updates rename a node but never move it.
 */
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

public class UpdateTemperatureNodeDto
{
    public string Name { get; set; }
}
