// Stand-in for ABP's IObjectMapper and Volo.Abp.AutoMapper, on AutoMapper.
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.Options;

namespace Volo.Abp.AutoMapper;

/// <summary>
/// Adapts AutoMapper. A single IMapper is built from every assembly added through AddMaps, profiles
/// flagged for validation are checked, and the mapper is created at startup so configuration errors
/// surface early.
/// </summary>
public interface IObjectMapper
{
    TDestination Map<TSource, TDestination>(TSource source);
}

public interface IObjectMapper<TContext> : IObjectMapper;

public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
{
    public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
}

public class AbpAutoMapperOptions
{
    public List<(Assembly Assembly, bool Validate)> Maps { get; } = new();

    public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
        services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
}

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton(provider =>
        {
            var maps = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps;
            var configuration = new MapperConfiguration(c => c.AddMaps(maps.Select(m => m.Assembly)));
            foreach (var profile in maps.Where(m => m.Validate).SelectMany(m => m.Assembly.GetTypes())
                         .Where(t => t.IsSubclassOf(typeof(Profile))))
                configuration.Internal().AssertConfigurationIsValid(profile.FullName);
            return configuration.CreateMapper();
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context) =>
        context.ServiceProvider.GetRequiredService<IMapper>();
}
