/*
 * Renders the /Batching page without a markup template: a fixed heading, then a paragraph holding
 * the localized SamplePageMessage text from the injected localizer.
 */
using Ixtetor.Galralin.Batching.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;

namespace Ixtetor.Galralin.Batching.Blazor.Pages.Batching;

[Route("/Batching")]
public class Index : ComponentBase
{
    [Inject]
    private IStringLocalizer<GalralinBatchingResource> L { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers 0 to 2 stay fixed so the renderer can diff frames.
        builder.AddMarkupContent(0, "<h1>Batching</h1>\r\n");
        builder.OpenElement(1, "p");
        builder.AddContent(2, L["SamplePageMessage"].Value);
        builder.CloseElement();
    }
}
