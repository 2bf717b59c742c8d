/*
 * Adds one Batching item with a globe icon, linking to /Batching, to the menu named Main and
 * leaves every other menu unchanged.
 */
using System.Threading.Tasks;
using Ixtetor.Galralin.UI.Navigation;

namespace Ixtetor.Galralin.Batching.Blazor.Menus;

public class BatchingMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context).ConfigureAwait(false);
        }
    }

    private Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        context.Menu.AddItem(
            new ApplicationMenuItem(
                GalralinBatchingMenus.Prefix,
                display: "Batching",
                url: "/Batching",
                icon: "fa fa-globe")
        );
        // Nothing is awaited, so an already completed task is returned.
        return Task.CompletedTask;
    }
}
