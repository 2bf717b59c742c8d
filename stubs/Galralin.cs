// Stand-in for the Galralin module framework, which no registry serves: only what is called.
using System.Reflection;
using AutoMapper;
using AutoMapper.Internal;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.UI.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Ixtetor.Galralin.Modularity
{
    public class DependsOnAttribute(params Type[] types) : Attribute { public Type[] Types => types; }

    public record ServiceConfigurationContext(IServiceCollection Services);

    public abstract class GalralinModule
    {
        internal IServiceCollection Services;
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        public virtual void PostConfigureServices(ServiceConfigurationContext context) { }
        protected void Configure<TOptions>(Action<TOptions> configure) where TOptions : class => Services.Configure(configure);
    }

    public static class GalralinApplication
    {
        public static IServiceCollection AddApplication<TModule>(this IServiceCollection services) where TModule : GalralinModule
        {
            var modules = new List<GalralinModule>();
            Load(typeof(TModule), modules);
            var context = new ServiceConfigurationContext(services);
            modules.ForEach(m => { m.Services = services; m.ConfigureServices(context); });
            modules.ForEach(m => m.PostConfigureServices(context));
            return services;
        }

        private static void Load(Type type, List<GalralinModule> modules)
        {
            if (modules.Exists(m => m.GetType() == type)) return;
            foreach (var dependency in type.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.Types)) Load(dependency, modules);
            modules.Add((GalralinModule)Activator.CreateInstance(type));
        }
    }
}

namespace Ixtetor.Galralin.Threading
{
    public class OneTimeRunner
    {
        private int _ran;
        public void Run(Action action) { if (Interlocked.Exchange(ref _ran, 1) == 0) action(); }
    }
}

namespace Ixtetor.Galralin.AutoMapper
{
    public class GalralinAutoMapperModule : GalralinModule { }

    public class GalralinAutoMapperOptions
    {
        public List<(Type Profile, bool Validate)> Profiles { get; } = new();
        public void AddProfile<TProfile>(bool validate) where TProfile : Profile => Profiles.Add((typeof(TProfile), validate));
    }

    public static class GalralinAutoMapperServiceCollectionExtensions
    {
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddKeyedSingleton(typeof(TContext), (provider, _) =>
            {
                var profiles = provider.GetRequiredService<IOptions<GalralinAutoMapperOptions>>().Value.Profiles;
                var configuration = new MapperConfiguration(c => profiles.ForEach(p => c.AddProfile(p.Profile)));
                profiles.FindAll(p => p.Validate).ForEach(p => configuration.Internal().AssertConfigurationIsValid(p.Profile.FullName));
                return configuration.CreateMapper();
            });
    }
}

namespace Ixtetor.Galralin.UI.Navigation
{
    public interface IMenuContributor { Task ConfigureMenuAsync(MenuConfigurationContext context); }

    public class GalralinNavigationOptions { public List<IMenuContributor> MenuContributors { get; } = new(); }

    public record MenuConfigurationContext(ApplicationMenu Menu);

    public class ApplicationMenu(string name)
    {
        public string Name => name;
        public List<ApplicationMenuItem> Items { get; } = new();
        public void AddItem(ApplicationMenuItem item) => Items.Add(item);
    }

    public class ApplicationMenuItem(string name, string display, string url, string icon)
    {
        public string Name => name;
        public string DisplayName => display;
        public string Url => url;
        public string Icon => icon;
    }

    public class MenuManager(IOptions<GalralinNavigationOptions> options)
    {
        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            foreach (var contributor in options.Value.MenuContributors) await contributor.ConfigureMenuAsync(new(menu));
            return menu;
        }
    }
}

namespace Ixtetor.Galralin.AspNetCore.Components.Web.Theming
{
    public class GalralinAspNetCoreComponentsWebThemingModule : GalralinModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context) => context.Services.AddTransient<MenuManager>();
    }

    namespace Routing
    {
        public class GalralinRouterOptions { public List<Assembly> AdditionalAssemblies { get; } = new(); }
    }
}

namespace Ixtetor.Galralin.ObjectExtending.Modularity
{
    public static class ModuleExtensionConfigurationHelper
    {
        public static Dictionary<(string Module, string Entity), (Type[] Create, Type[] Edit)> UiForms { get; } = new();

        public static void ApplyEntityConfigurationToUi(string moduleName, string entityName, Type[] createFormTypes, Type[] editFormTypes) =>
            UiForms[(moduleName, entityName)] = (createFormTypes, editFormTypes);
    }
}
