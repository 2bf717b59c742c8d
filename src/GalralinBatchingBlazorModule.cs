/*
 * Wires the batching Blazor UI into the host. ConfigureServices registers an object mapper for
 * this module, adds the empty profile with validation, adds the menu contributor and puts this
 * assembly on the router's assembly list so its /Batching page can be routed.
 * PostConfigureServices then applies the Batching EntityBatch extension configuration to the
 * create and edit form DTOs, wrapped in a call on a static runner.
 */
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming;
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming.Routing;
using Ixtetor.Galralin.AutoMapper;
using Ixtetor.Galralin.Batching.Blazor.Menus;
using Ixtetor.Galralin.Batching.EntityBatches;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.ObjectExtending.Modularity;
using Ixtetor.Galralin.Threading;
using Ixtetor.Galralin.UI.Navigation;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Batching.Blazor;

[DependsOn(
    typeof(GalralinBatchingApplicationContractsModule),
    typeof(GalralinAspNetCoreComponentsWebThemingModule),
    typeof(GalralinAutoMapperModule)
    )]
public class GalralinBatchingBlazorModule : GalralinModule
{
    /// <summary>
    /// Static, so every instance of the module shares this one runner.
    /// </summary>
    private static readonly OneTimeRunner OneTimeRunner = new OneTimeRunner();

    public override void ConfigureServices(ServiceConfigurationContext context)
    {

        context.Services.AddAutoMapperObjectMapper<GalralinBatchingBlazorModule>();
        Configure<GalralinAutoMapperOptions>(options =>
        {
            options.AddProfile<GalralinBatchingBlazorAutoMapperProfile>(validate: true);
        });
        Configure<GalralinNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new BatchingMenuContributor());
        });
        Configure<GalralinRouterOptions>(options =>
        {
            // The /Batching route lives in this assembly, so the router needs it to resolve the
            // menu link.
            options.AdditionalAssemblies.Add(typeof(GalralinBatchingBlazorModule).Assembly);
        });
    }

    public override void PostConfigureServices(ServiceConfigurationContext context)
    {
        OneTimeRunner.Run(() =>
        {
            // The create form is tied to EntityBatchCreateDto and the edit form to
            // EntityBatchUpdateDto.
            ModuleExtensionConfigurationHelper
                .ApplyEntityConfigurationToUi(
                     "Batching",
                     "EntityBatch",
                     createFormTypes: new[] { typeof(EntityBatchCreateDto) },
                     editFormTypes: new[] { typeof(EntityBatchUpdateDto) });
        });
    }
}
