/*
 * Names three activation points that an IContextBoundAgent can bind to.
 */
namespace Sage.AOF
{
    public enum ActivationContext
    {
        BeforeActivate,
        AfterActivate,
        OnActivationError
    }
}
