/*
 * Runs the batching Blazor module in a web app that lists the Main menu as HTML links at the root
 * and serves routed components as GET endpoints.
 */
using System.Reflection;
using Ixtetor.Galralin.AspNetCore.Components.Web.Theming.Routing;
using Ixtetor.Galralin.Batching.Blazor;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.UI.Navigation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.Extensions.Options;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<GalralinBatchingBlazorModule>().AddRazorComponents();
var app = builder.Build();

app.MapGet("/", async (MenuManager menus) => Results.Content(string.Concat((await menus.GetAsync("Main")).Items.Select(item =>
    $"<a href=\"{item.Url}\"><i class=\"{item.Icon}\"></i> {item.DisplayName}</a>\n")), "text/html"));

// Each iteration has its own page variable, so each lambda renders the type it was mapped for, and
// a type with several RouteAttribute templates gets several endpoints.
foreach (var page in app.Services.GetRequiredService<IOptions<GalralinRouterOptions>>().Value.AdditionalAssemblies.SelectMany(a => a.GetTypes()))
    foreach (var route in page.GetCustomAttributes<RouteAttribute>())
        app.MapGet(route.Template, () => new RazorComponentResult(page));

app.Run();
