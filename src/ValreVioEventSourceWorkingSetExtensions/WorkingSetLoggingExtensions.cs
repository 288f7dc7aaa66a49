using Sage.AOF;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sage.AOF.ValreVioEventSourceWorkingSetExtensions
{
    /// <summary>
    /// Builds short strings for logging that show hash codes and type names instead of the values
    /// themselves.
    /// </summary>
    static class WorkingSetLoggingExtensions
    {
        public static string LogString(this IWorkingSet workingSet)
        {
            return string.Format("WorkingSet[ HashCode: {0} ]", workingSet.GetHashCode());
        }

        public static string LogString(this Exception exception)
        {
            return exception.GetType().Name + "[ Message: '" + exception.Message + "' ]";
        }

        public static string LogString(this AppDomain appDomain)
        {
            return string.Format("{0}[ Id: {1} ]", "AppDomain", appDomain.Id);
        }

        public static string LogString(this string[] items)
        {
            return "string[ " + string.Join(", ", items) + " ]";
        }

        public static string LogString(this object item)
        {
            return string.Format("{0}[ HashCode: {1} ]", item.GetType().Name, item.GetHashCode());
        }

        public static string LogString(this Hashtable hashtable)
        {
            // Lists every key with its value's type and hash code, so a null value throws here.
            // The table is locked while it is read, as the working set locks its shared table for
            // every write.
            lock (hashtable)
            {
                return string.Format("{0}[ Count: {1}, Keys(Type, HashCode): {2} ]", "Hashtable", hashtable.Count, string.Join(", ", GetHashtableItems(hashtable)));
            }
        }

        static IEnumerable<string> GetHashtableItems(Hashtable hashtable)
        {
            foreach (var key in hashtable.Keys)
            {
                var item = hashtable[key];
                // The item is dereferenced, so a null value causes NullReferenceException.
                yield return string.Format("{0}({1}, {2})", key, item.GetType().Name, item.GetHashCode());
            }
        }
    }
}
