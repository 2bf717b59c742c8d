/*
 * Holds the name that the batching menu item is created with.
 */
namespace Ixtetor.Galralin.Batching.Blazor.Menus;

public class GalralinBatchingMenus
{
    public const string Prefix = "GalralinBatching";
}
