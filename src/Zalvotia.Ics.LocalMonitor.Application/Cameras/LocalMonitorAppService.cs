using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.LocalMonitor.Cameras;

public abstract class LocalMonitorAppService<TEntity, TEntityDto, TCreateUpdateDto>(IAbpLazyServiceProvider lazyServiceProvider)
    : ITransientDependency where TEntity : class
{
    protected LocalMonitorDbContext DbContext => lazyServiceProvider.LazyGetRequiredService<LocalMonitorDbContext>();

    protected IObjectMapper ObjectMapper =>
        lazyServiceProvider.LazyGetRequiredService<IObjectMapper<LocalMonitorApplicationModule>>();

    public async Task<TEntityDto> GetAsync(Guid id) =>
        ObjectMapper.Map<TEntity, TEntityDto>(await DbContext.FindAsync<TEntity>(id));

    public async Task<ListResultDto<TEntityDto>> GetAllListAsync() =>
        new(ObjectMapper.Map<List<TEntity>, List<TEntityDto>>(await DbContext.Set<TEntity>().ToListAsync()));

    public async Task<TEntityDto> CreateAsync(TCreateUpdateDto input)
    {
        var entity = ObjectMapper.Map<TCreateUpdateDto, TEntity>(input);
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return ObjectMapper.Map<TEntity, TEntityDto>(entity);
    }
}
