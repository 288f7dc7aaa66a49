/*
 * Orders ids by a sort value looked up for each id. The constructor reads every row of a DataTable
 * into a dictionary from the id column to the sort-value column, converting both with
 * Convert.ChangeType. Each Compare call looks up both ids and compares their sort values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.Diagnostics;

namespace Sage.AOF
{
	/// <summary>
	/// Comparison method for sorting indexer.
	/// </summary>
	public class 
        LookupComparer<T,Y>
        : IComparer,IComparer<T> where Y : IComparable
	{
        private Dictionary<T, Y> lookupHash = new Dictionary<T, Y>();

		public LookupComparer(DataTable lookupTable, string idColumn, string sortValueColumn)
		{
            ArgumentValidator.ValidateNonNullReference(lookupTable, "lookupTable", "LookupComparer");
            ArgumentValidator.ValidateNonEmptyString(idColumn, "idColumn", "LookupComparer");
            ArgumentValidator.ValidateNonEmptyString(sortValueColumn, "sortValueColumn", "LookupComparer");

            foreach (DataRow dr in lookupTable.Rows)
            {
                T lookupId = (T)Convert.ChangeType(dr[idColumn], typeof(T));
                Y sortIndexValue = (Y)Convert.ChangeType(dr[sortValueColumn], typeof(Y));
                // If two rows have the same id, the later row's sort value overwrites the earlier
                // one.
                lookupHash[lookupId] = sortIndexValue;
            }
        }

        public int Compare(T x, T y)
        {
            // If an id is not in the table, the dictionary indexer throws KeyNotFoundException.
            Y xVal = lookupHash[x];
            Y yVal = lookupHash[y];
            return xVal.CompareTo(yVal);
        }

        public int Compare(object x, object y)
        {
            // The untyped overload first converts each argument to T. For example, a boxed long 5
            // still finds the int key 5.
            Y xVal = lookupHash[(T)Convert.ChangeType(x, typeof(T))];
            Y yVal = lookupHash[(T)Convert.ChangeType(y, typeof(T))];
            return xVal.CompareTo(yVal);
        }
	}
}
