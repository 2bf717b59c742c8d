/*
 * Checks that a provider built from GalralinBatchingBlazorModule registers the module's assembly
 * for routing, a keyed mapper and the batch form types. It also checks that the module adds one
 * item to the Main menu and none to other menus, and that the index page renders its localized
 * text. xUnit creates a new class instance for each test, so each test gets its own provider.
 */
using AutoMapper;
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming.Routing;
using Ixtetor.Galralin.Batching.Blazor.Menus;
using Ixtetor.Galralin.Batching.EntityBatches;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.ObjectExtending.Modularity;
using Ixtetor.Galralin.UI.Navigation;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Xunit;

namespace Ixtetor.Galralin.Batching.Blazor.Tests;

public class BatchingModuleTests
{
    /// <summary>
    /// AddLogging is required because the render test asks this provider for an ILoggerFactory.
    /// </summary>
    private readonly ServiceProvider _host = new ServiceCollection().AddLogging().AddApplication<GalralinBatchingBlazorModule>().BuildServiceProvider();

    [Fact]
    public void StartupRegistersPagesMapperAndForms()
    {
        Assert.Contains(typeof(GalralinBatchingBlazorModule).Assembly, _host.GetRequiredService<IOptions<GalralinRouterOptions>>().Value.AdditionalAssemblies);
        // Resolving the mapper is the assertion: the keyed factory builds it, runs any requested
        // profile validation, and throws if that validation fails.
        _host.GetRequiredKeyedService<IMapper>(typeof(GalralinBatchingBlazorModule));
        // UiForms is a static dictionary, so this entry outlives the provider, and a missing key
        // throws instead of failing an assertion.
        var forms = ModuleExtensionConfigurationHelper.UiForms[("Batching", "EntityBatch")];
        Assert.Equal([typeof(EntityBatchCreateDto)], forms.Create);
        Assert.Equal([typeof(EntityBatchUpdateDto)], forms.Edit);
    }

    [Fact]
    public async Task OnlyMainMenuGetsItem()
    {
        var menus = _host.GetRequiredService<MenuManager>();
        var item = Assert.Single((await menus.GetAsync("Main")).Items);
        Assert.Equal((GalralinBatchingMenus.Prefix, "Batching", "/Batching", "fa fa-globe"), (item.Name, item.DisplayName, item.Url, item.Icon));
        Assert.Empty((await menus.GetAsync("User")).Items);
    }

    [Fact]
    public async Task PageShowsLocalizedMessage()
    {
        await using var renderer = new HtmlRenderer(_host, _host.GetRequiredService<ILoggerFactory>());
        Assert.Equal("<h1>Batching</h1>\r\n<p>Welcome to the Batching module.</p>",
            await renderer.Dispatcher.InvokeAsync(async () => (await renderer.RenderComponentAsync<Pages.Batching.Index>()).ToHtmlString()));
    }
}
