// Stand-in for ABP's AbpMvcDataAnnotationsLocalizationOptions.
using System.Reflection;

namespace Volo.Abp.AspNetCore.Mvc.Localization;

/// <summary>
/// Maps assemblies to their localization resource types.
/// </summary>
public class AbpMvcDataAnnotationsLocalizationOptions
{
    public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

    public void AddAssemblyResource(Type resourceType, Assembly assembly) => AssemblyResources[assembly] = resourceType;
}
