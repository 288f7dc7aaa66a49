/*
 * Hands out an ISession for storing named strings and objects.
 */
using Sage.AOF;

namespace Sage.AOF
{
    public interface ISessionFactory
    {
        ISession GetSession();
    }
}
