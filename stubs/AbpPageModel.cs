// Stand-in for ABP's AbpPageModel (Volo.Abp.AspNetCore.Mvc.UI.RazorPages): the members this module's page models call.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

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
