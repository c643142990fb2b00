// Stand-in for ABP's Volo.Abp.VirtualFileSystem: embedded files, served by the host.
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
}
