/*
 * An AutoMapper profile with no mappings, which the Blazor module registers with validation.
 */
using AutoMapper;

namespace Ixtetor.Galralin.Batching.Blazor;

public class GalralinBatchingBlazorAutoMapperProfile : Profile
{
    public GalralinBatchingBlazorAutoMapperProfile()
    {
    }
}
