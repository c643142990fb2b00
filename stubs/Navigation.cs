// Stand-in for ABP's Volo.Abp.UI.Navigation: the types menu contributors fill; the layout builds the Main menu.
namespace Volo.Abp.UI.Navigation;

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu => menu;

    public IServiceProvider ServiceProvider => serviceProvider;
}

public class ApplicationMenu
{
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenuItem(string name, string displayName, string url)
{
    public string Name => name;

    public string DisplayName => displayName;

    public string Url => url;
}
