// Stand-in for ABP's AbpPageModel.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AutoMapper;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

/// <summary>
/// Gives pages an object mapper chosen by ObjectMapperContext on each access.
/// </summary>
public abstract class AbpPageModel : PageModel
{
    public Type LocalizationResourceType { get; set; }
    public Type ObjectMapperContext { get; set; }
    public IAbpLazyServiceProvider LazyServiceProvider =>
        HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();
    public IObjectMapper ObjectMapper =>
        (IObjectMapper)LazyServiceProvider.LazyGetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));
    public NoContentResult NoContent() => new();
}
