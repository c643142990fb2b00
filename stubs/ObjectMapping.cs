// Stand-in for ABP's Volo.Abp.ObjectMapping and Volo.Abp.AutoMapper, handing on to AutoMapper.
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }

    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<(Assembly Assembly, bool Validate)> Maps { get; } = new();

        public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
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
                {
                    configuration.Internal().AssertConfigurationIsValid(profile.FullName);
                }
                return configuration.CreateMapper();
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : ObjectMapping.IObjectMapper<TContext>
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddTransient<Volo.Abp.ObjectMapping.IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
