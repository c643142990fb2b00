/*
 * Generic read-and-create service over one EF Core entity set. Each call lazily resolves the
 * scoped DbContext and this module's object mapper. Entities are mapped to DTOs on the way out,
 * and the create DTO is mapped to a new entity on the way in.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AutoMapper;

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

    public async Task CreateAsync(TCreateUpdateDto input)
    {
        // The create DTO has no Id, so the mapped entity's Guid key is empty and EF Core generates
        // it on Add.
        DbContext.Add(ObjectMapper.Map<TCreateUpdateDto, TEntity>(input));
        await DbContext.SaveChangesAsync();
    }
}
