/*
 * Registers this web module with ABP. Before services are built, it points data-annotation
 * localization at the LocalMonitor resource and adds this assembly as an MVC application part.
 * During configuration it adds the menu contributor, serves embedded files, wires AutoMapper with
 * validated profiles and requires authorization for the pages under /LocalMonitor.
 */
using Zalvotia.Ics.LocalMonitor.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using AutoMapper;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Zalvotia.Ics.LocalMonitor.Web.Menus;
using Volo.Abp.AutoMapper;

namespace Zalvotia.Ics.LocalMonitor.Web
{
    [DependsOn(
        typeof(LocalMonitorApplicationContractsModule),
        typeof(AbpAspNetCoreMvcUiThemeSharedModule),
        typeof(AbpAutoMapperModule)
        )]
    public class LocalMonitorWebModule : AbpModule
    {
        public override void PreConfigureServices(ServiceConfigurationContext context)
        {
            // Display attributes in this assembly, such as those on the player view model, are
            // translated from LocalMonitorResource.
            PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
            {
                options.AddAssemblyResource(
                    typeof(LocalMonitorResource),
                    typeof(LocalMonitorWebModule).Assembly
                );
            });

            PreConfigure<IMvcBuilder>(mvcBuilder =>
            {
                mvcBuilder.AddApplicationPartIfNotExists(typeof(LocalMonitorWebModule).Assembly);
            });
        }

        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpNavigationOptions>(options =>
            {
                options.MenuContributors.Add(new LocalMonitorMenuContributor());
            });

            Configure<AbpVirtualFileSystemOptions>(options =>
            {
                options.FileSets.AddEmbedded<LocalMonitorWebModule>();
            });

            context.Services.AddAutoMapperObjectMapper<LocalMonitorWebModule>();

            Configure<AbpAutoMapperOptions>(options =>
            {
                // validate: true makes AutoMapper check this assembly's profiles for unmapped
                // members when the configuration is built.
                options.AddMaps<LocalMonitorWebModule>(validate: true);
            });

            Configure<RazorPagesOptions>(options =>
            {
                // Applies to every page under the folder, including pages without their own
                // [Authorize] attribute.
                options.Conventions.AuthorizeFolder("/LocalMonitor");
            });
        }
    }
}
