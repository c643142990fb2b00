/*
 * Builds the ABP module graph rooted at LocalMonitorWebHostModule and initializes it against the
 * built provider. It then serves static files from every virtual file set, applies authentication
 * and authorization, and routes Razor Pages. InitializeAsync must follow Build because modules
 * resolve services from the finished provider.
 */
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.LocalMonitor;
using Zalvotia.Ics.LocalMonitor.Web;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<LocalMonitorWebHostModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);
var fileSets = app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(fileSets) });
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.Run();

[DependsOn(typeof(LocalMonitorWebModule), typeof(LocalMonitorApplicationModule))]
public class LocalMonitorWebHostModule : AbpModule;
