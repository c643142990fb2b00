/*
 * Wires the SQLite DbContext, this assembly's AutoMapper profiles and an object mapper keyed to
 * this module. It then creates the database schema at startup.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Zalvotia.Ics.LocalMonitor.Cameras;

namespace Zalvotia.Ics.LocalMonitor;

[DependsOn(typeof(LocalMonitorApplicationContractsModule), typeof(AbpAutoMapperModule))]
public class LocalMonitorApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The file comes from the Default connection string, which the tests point at a fresh
        // temporary file.
        context.Services.AddDbContext<LocalMonitorDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        context.Services.AddAutoMapperObjectMapper<LocalMonitorApplicationModule>();
        Configure<AbpAutoMapperOptions>(options => options.AddMaps<LocalMonitorApplicationModule>());
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context as scoped, so a scope is opened to resolve it and
        // dispose of it afterwards.
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables only when the database does not exist yet.
        scope.ServiceProvider.GetRequiredService<LocalMonitorDbContext>().Database.EnsureCreated();
    }
}

public class LocalMonitorDbContext(DbContextOptions<LocalMonitorDbContext> options) : DbContext(options)
{
    public DbSet<LocalMonitorPlayer> Players { get; set; }

    public DbSet<LocalMonitorCamera> Cameras { get; set; }
}
