/*
 * Sorts an ArrayList of DictionaryEntry items in place by key, using a recursive top-down merge
 * sort. DoSort stores the list, the direction and the comparer in fields that Sort, Merge and
 * Compare all read. Keys that are null, DBNull or empty strings go to the end in either direction.
 */
using System;
using System.Collections;

namespace Sage.AOF
{
	/// <summary>
	/// Sorting algorithm for ArrayList
	/// </summary>
    
	public class MergeSort
	{
		public ArrayList DoSort(ArrayList list,bool reverse,IComparer comparisonMethod)
		{
			this._reverse           = reverse;
			this._comparisonMethod  = comparisonMethod;
			this._list              = list;

			// An empty list gives Sort(0,-1), which does nothing.
			Sort(0,list.Count-1);
			return this._list;
		}
		
		private void Sort(int start,int end)
		{
			if(start < end)
			{
				// For start 0 and end 4, middle is 2, so the ranges 0–2 and 3–4 are sorted and
				// then merged.
				int middle = (start+end)/2;
				Sort(start,middle);
				Sort(middle+1,end);
				Merge(start,middle+1,end);
			}
		}

		/// <summary>
		/// Here middle is the first index of the right run, so the left run is start..middle-1.
		/// </summary>
		private void Merge(int start,int middle,int end)
		{
			int i       = start;
			int j       = middle;
			int k       = 0;
			object[] temp    = new object[end-start+1];
			
			while(i != middle && j != end +1)
			{
				// The right element is taken only when the left one is strictly greater, so equal
				// keys keep their order.
				if(Compare((DictionaryEntry)this._list[i],(DictionaryEntry)this._list[j]) > 0)
				{
					temp[k++] = this._list[j++];
				}
				else
				{
					temp[k++] = this._list[i++];
				}
			}
			// When the loop ends, one run is used up and the rest of the other run is copied.
			if (i == middle)
			{
				while(j != end+1)
					temp[k++] = this._list[j++];
			}
			else if(j == end+1)
			{
				while(i != middle)
					temp[k++] = this._list[i++];
			}
			
			for(int l=start;l<=end;l++)
				this._list[l] = temp[l-start];
		}
		/// <summary>
		/// Comparison method used to sort, honouring the reverse flag.
		/// Empty keys always sort to the end.
		/// </summary>
		/// <returns>-1, 0 or 1</returns>
		private int Compare(DictionaryEntry firstEntry,DictionaryEntry secondEntry)
		{
            object first = firstEntry.Key;
            object second = secondEntry.Key;

			// Swapping the keys reverses the order that both the empty-key rules and the comparer
			// produce.
			if(this._reverse)
			{
				first  = secondEntry.Key;
				second = firstEntry.Key;
			}

			if (second == null || second is System.DBNull || (second is string && ((string)second).Length == 0))
			{
				if(!this._reverse)
				{
					return -1;
				}
				return 1;
			}

			if(first == null || first is System.DBNull || (first is string && ((string)first).Length == 0))
			{
				if(this._reverse == false)
				{
					return 1;
				}
				return -1;
			}
			if(this._comparisonMethod == null)
			{
				// With no comparer, each key must implement IComparable, or this cast throws
				// InvalidCastException.
				return ((IComparable)first).CompareTo(second);
			}
			else
			{
				return this._comparisonMethod.Compare(first,second);
			}
		}

        private ArrayList _list = new ArrayList();

        private IComparer _comparisonMethod;
        private bool       _reverse;
	}
}
