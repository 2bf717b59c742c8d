/*
 * An empty _Imports class whose Execute method does nothing.
 */
namespace Ixtetor.Galralin.Batching.Blazor;

public class _Imports
{
    protected void Execute()
    {
    }
}
