// Stand-in for ABP's MVC and shared theme modules (layout in Pages/Shared), and for sign-in (cookies, Pages/Account/Login).
using System.Reflection;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, Assembly assembly) => AssemblyResources[assembly] = resourceType;
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            var localization = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            services.AddLocalization();
            var mvcBuilder = services.AddRazorPages().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
            mvcBuilder.AddApplicationPartIfNotExists(typeof(AbpAspNetCoreMvcUiThemeSharedModule).Assembly);
            services.ExecutePreConfiguredActions(mvcBuilder);
            services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            if (builder.PartManager.ApplicationParts.OfType<AssemblyPart>().All(p => p.Assembly != assembly))
            {
                builder.AddApplicationPart(assembly);
            }
        }
    }
}
