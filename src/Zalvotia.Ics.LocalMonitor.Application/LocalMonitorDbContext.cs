using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.LocalMonitor.Cameras;

namespace Zalvotia.Ics.LocalMonitor;

public class LocalMonitorDbContext(DbContextOptions<LocalMonitorDbContext> options) : DbContext(options)
{
    public DbSet<LocalMonitorPlayer> Players { get; set; }

    public DbSet<LocalMonitorCamera> Cameras { get; set; }
}
