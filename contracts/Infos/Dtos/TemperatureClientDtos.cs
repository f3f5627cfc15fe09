/*
 * Client read DTO, plus one Name-only input shared by create and update.
 */
namespace Zalvotia.Ics.Temperature.Infos.Dtos;

public class TemperatureClientDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}

public class CreateUpdateTemperatureClientDto
{
    public string Name { get; set; }
}
