/*
 * Marks objects that take a WorkingSet through a settable property.
 */
namespace Sage.AOF
{
    public interface IRequireWorkingSet
    {
        WorkingSet WorkingSet { get; set; }
    }
}
