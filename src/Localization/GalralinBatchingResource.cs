/*
 * Declares an empty class with no members in the localization namespace.
 */
namespace Ixtetor.Galralin.Batching.Localization;

public class GalralinBatchingResource;
