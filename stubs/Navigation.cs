// Stand-in for ABP's Volo.Abp.UI.Navigation.
namespace Volo.Abp.UI.Navigation;

/// <summary>
/// Menus are flat lists of name and URL items.
/// </summary>
public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public record MenuConfigurationContext(ApplicationMenu Menu, IServiceProvider ServiceProvider);

public class ApplicationMenu : List<ApplicationMenuItem>
{
    public void AddItem(ApplicationMenuItem item) => Add(item);
}

public record ApplicationMenuItem(string DisplayName, string Url);
