/*
 * Defines a module whose service configuration only adds the standard localization services to the
 * collection.
 */
using Ixtetor.Galralin.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Batching;

public class GalralinBatchingApplicationContractsModule : GalralinModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) => context.Services.AddLocalization();
}
