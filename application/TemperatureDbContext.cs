/*
 * EF Core context whose three DbSet properties form the model; each getter returns Set<T>(), so no
 * setter is needed.
 */
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.Temperature;

public class TemperatureDbContext(DbContextOptions<TemperatureDbContext> options) : DbContext(options)
{
    public DbSet<TemperatureClient> Clients => Set<TemperatureClient>();

    public DbSet<TemperatureNode> Nodes => Set<TemperatureNode>();

    public DbSet<TemperatureRecord> Records => Set<TemperatureRecord>();
}
