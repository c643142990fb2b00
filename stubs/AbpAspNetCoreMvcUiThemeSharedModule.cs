// Stand-in for ABP's MVC and theme modules; adds the sign-in stand-in (cookies, Pages/Account/Login).
using System.Reflection;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Volo.Abp.AspNetCore.Mvc.Localization;

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;

/// <summary>
/// Registers Razor Pages with per-assembly data-annotation localization, adds this assembly as an
/// application part, and enables cookie authentication.
/// </summary>
public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var services = context.Services;
        var localization = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
        var mvcBuilder = services.AddRazorPages().AddDataAnnotationsLocalization(options =>
            options.DataAnnotationLocalizerProvider = (type, factory) =>
                factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly, type)));
        mvcBuilder.AddApplicationPartIfNotExists(GetType().Assembly);
        services.ExecutePreConfiguredActions(mvcBuilder);
        services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
    {
        if (builder.PartManager.ApplicationParts.OfType<AssemblyPart>().All(p => p.Assembly != assembly))
            builder.AddApplicationPart(assembly);
    }
}
