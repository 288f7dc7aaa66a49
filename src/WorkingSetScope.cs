/*
 * Scopes for working set values; WorkingSetV1 supports only Local and AppDomain.
 */
namespace Sage.AOF
{
    public enum WorkingSetScope
    {
        Local,
        AppDomain,
        Machine
    }
}
