/*
 * Presents a DataView as a bindable list that can be sorted in memory by any column, using an
 * IComparer stored per column name. Sorting copies the view's rows into _sortedArray, and while
 * _sorted is set, indexing, enumeration, IndexOf, CopyTo and Find read that array instead of the
 * view. Events from the underlying view decide when to re-sort and are then passed on to this
 * object's own ListChanged. Column edits on the table flag a full re-sort, and while AddNew runs,
 * the new row is just appended.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
namespace Sage.AOF
{
	public class SortableDataView
		: IBindingList, IList, ITypedList
	{
		/// <summary>
		/// An empty string means no sort column, and DoSort throws if it is asked to sort with one.
		/// </summary>
		private string _sortColumn = "";
		private DataView _view = null;
		/// <summary>
		/// All three fields hold the same DataView, seen through different interfaces.
		/// </summary>
		private IBindingList _bindingListView = null;
		private IList _listView = null;
		private ITypedList _typedListView = null;

		// This is set when DoSort is called, and cleared on SetView.
		private bool _sorted = false;
		/// <summary>
		/// Only ApplySort sets this, and Sort(string, direction) clears it, so a sort by name
		/// leaves SortProperty null.
		/// </summary>
		private PropertyDescriptor _sortProperty = null;

		// The ArrayList containing the sorted DataRowViews
		private ArrayList _sortedArray = new ArrayList();

		// Hashtable containing a custom comparer per column
		private Hashtable _comparerHash = new Hashtable();

		/// <summary>
		/// Set by Table_ColumnChanged when a value in the sort column changes, so the next
		/// ItemChanged event causes a full re-sort.
		/// </summary>
		private bool _resortRequired = false;
		private ListSortDirection _listSortDirection = ListSortDirection.Ascending;

		/// <summary>
		/// True only while AddNew runs, so any ListChanged it triggers appends the new row instead
		/// of sorting all rows again.
		/// </summary>
		private bool _addNewRowOnly = false;

		/// <summary>
		/// Builds a filtered view over the child table's rows whose key equals the parent row's
		/// value, and uses the child table's default sort when none is given.
		/// </summary>
		public SortableDataView(DataRow parentRow, string parentIDColumnName, string childTableName, string parentIDColumnNameInChildTable, string sort, DataViewRowState rowState)
		{
			DataSet ds = parentRow.Table.DataSet;
			DataTable childTable = ds.Tables[childTableName];

			if ((sort == null) || (sort == ""))
				sort = childTable.DefaultView.Sort;

			object parentID = parentRow[parentIDColumnName];
			string viewFilter = null;
			// String, DateTime and Guid keys need quotes in the filter expression. Embedded single
			// quotes are doubled, so "O'Brien" becomes 'O''Brien'. Other keys are written in the
			// invariant culture, which the filter syntax reads.
			if( childTable.Columns[parentIDColumnNameInChildTable].DataType.Equals(typeof(string)) ||
				childTable.Columns[parentIDColumnNameInChildTable].DataType.Equals(typeof(DateTime)) ||
				childTable.Columns[parentIDColumnNameInChildTable].DataType.Equals(typeof(Guid)) )
			{
				viewFilter = string.Format("{0} = '{1}'", parentIDColumnNameInChildTable, parentID.ToString().Replace("'", "''"));
			}
			else
			{
				viewFilter = string.Format("{0} = {1}", parentIDColumnNameInChildTable, Convert.ToString(parentID, CultureInfo.InvariantCulture));
			}
			// For a numeric key column ParentID and a parent value of 42, the filter is "ParentID
			// = 42".
			DataView childView = new DataView(childTable, viewFilter, sort, rowState);
			_view = childView;
			_bindingListView = _view;
			_listView = _view;
			_typedListView = _view;
			// Subscribing at table level means edits to rows outside this filter also set the
			// re-sort flag.
			childView.Table.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
			_bindingListView.ListChanged += new ListChangedEventHandler(_bindingListView_ListChanged);

			// Each column gets a current-culture Comparer; a column added to the table later has
			// none until SetComparer supplies one.
			AddDefaultComparers();

		}

		public SortableDataView(DataView view)
		{
			_view = view;
			_bindingListView = _view;
			_listView = _view;
			_typedListView = _view;

			view.Table.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
			_bindingListView.ListChanged += new ListChangedEventHandler(_bindingListView_ListChanged);

			AddDefaultComparers();

		}

		public DataView UnderlyingDataView
		{
			get { return _view; }
		}

		public void Sort(string columnName, ListSortDirection direction)
		{
			_sortColumn = columnName;
			_sortProperty = null;
			_listSortDirection = direction;
			_sorted = true;
			Sort();
		}

		/// <summary>
		/// Passing null for a known column restores the default comparer; passing null for an
		/// unknown column is ignored, and a later sort on that column then throws.
		/// </summary>
		public void SetComparer(string columnName, IComparer comparer)
		{
			if (_comparerHash.Contains(columnName))
			{
				if (comparer == null)
					_comparerHash[columnName] = new Comparer(CultureInfo.CurrentCulture);
				else
					_comparerHash[columnName] = comparer;
			}
			else
			{
				if (comparer != null)
					_comparerHash.Add(columnName, comparer);
			}
		}

		/// <summary>
		/// Clears the DataView's own sort, so _listView is walked in its unsorted order and only
		/// _sortedArray carries the sort order, then raises Reset so bound controls read all rows
		/// again.
		/// </summary>
		private void Sort()
		{
			_resortRequired = false;
			_bindingListView.RemoveSort();

			if (_addNewRowOnly)
				AddNewRowToSortedList();
			else
				DoSort();

			if (ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
		}

		private void DoSort()
		{
			ArrayList pairsArray = new ArrayList();
			IComparer comparer = null;
			// Throws when no column is set or the column has no comparer.
			if ((_sortColumn.Length > 0) && (_comparerHash[_sortColumn] != null))
				comparer = (IComparer)_comparerHash[_sortColumn];
			else
				throw new Exception(string.Format("Unable to sort by {0}.  No IComparer implementation supplied", _sortColumn));

			// Go through the view and create an entry for each value
			// in the sort column.  The value of the entry contains
			// a reference to the DataRowView.
			foreach (DataRowView v in _listView)
				pairsArray.Add(new DictionaryEntry(v[_sortColumn], v));

			// sort the array - Comparer's used.
			MergeSort ms = new MergeSort();
			// With sort values 3, 1, 2 on rows r1, r2, r3 in ascending order, the pairs are
			// ordered (1,r2), (2,r3), (3,r1), so _sortedArray becomes r2, r3, r1.
			ms.DoSort(pairsArray, _listSortDirection == ListSortDirection.Descending, comparer);

			// From the sorted entries, create the sorted
			// array of DataRowViews
			_sortedArray.Clear();
			foreach (DictionaryEntry e in pairsArray)
				_sortedArray.Add(e.Value);
		}

		/// <summary>
		/// Adds the view's last row at the end of the sorted list without placing it by value, and
		/// does nothing when the view is empty.
		/// </summary>
		private void AddNewRowToSortedList()
		{
			if (_listView.Count > 0)
			{
				DataRowView row = (DataRowView)_listView[_listView.Count - 1];
				_sortedArray.Add(row);
			}
		}

		private void AddDefaultComparers()
		{
			foreach (System.Data.DataColumn col in _view.Table.Columns)
				_comparerHash.Add(col.ColumnName, new Comparer(CultureInfo.CurrentCulture));
		}

		#region IBindingList Members

		public void AddIndex(PropertyDescriptor property)
		{
			_bindingListView.AddIndex (property);
		}

		public bool AllowNew
		{
			get { return _bindingListView.AllowNew; }
		}

		/// <summary>
		/// The descriptor's Name is used as the column key for comparer lookup and row access.
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			_sorted = true;
			_sortProperty = property;
			_sortColumn = property.Name;
			_listSortDirection = direction;
			Sort();
		}

		public PropertyDescriptor SortProperty
		{
			get { return _sortProperty; }
		}

		/// <summary>
		/// Only resets this wrapper's state, so indexing and enumeration return to the view's own
		/// order and the stale _sortedArray is ignored.
		/// </summary>
		public void RemoveSort()
		{
			_sortProperty = null;
			_sortColumn = "";
			_sorted = false;
			if (ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
		}

		/// <summary>
		/// When sorted, scans _sortedArray from the start and returns the first position in sorted
		/// order whose value compares equal, or -1; otherwise the view's own Find answers.
		/// </summary>
		public int Find(PropertyDescriptor property, object key)
		{
			if (_sorted)
			{
				IComparer comparer = null;
				if (_comparerHash.Contains(property.Name))
					comparer = (IComparer)_comparerHash[property.Name];

				int ret = -1;
				for (int i = 0; i < _sortedArray.Count; i++)
				{
					DataRowView row = (DataRowView)_sortedArray[i];
					if ((row != null) && (CompareValues(key, row[property.Name], comparer) == 0))
					{
						ret = i;
						break;
					}
				}

				return ret;
			}
			else
			{
				return _bindingListView.Find (property, key);
			}
		}

		/// <summary>
		/// Always true, because sorting is done here rather than delegated to the view.
		/// </summary>
		public bool SupportsSorting
		{
			get { return true; }
		}

		public bool IsSorted
		{
			get { return _sorted; }
		}

		public bool AllowRemove
		{
			get { return _bindingListView.AllowRemove; }
		}

		public bool SupportsSearching
		{
			get { return _bindingListView.SupportsSearching; }
		}

		public ListSortDirection SortDirection
		{
			get { return _listSortDirection; }
		}

		public event ListChangedEventHandler ListChanged;

		public bool SupportsChangeNotification
		{
			get { return true; }
		}

		/// <summary>
		/// The finally block clears the flag even when the view's AddNew throws.
		/// </summary>
		public object AddNew()
		{
			try
			{
				_addNewRowOnly = true;
				return _bindingListView.AddNew ();
			}
			finally
			{
				_addNewRowOnly = false;
			}
		}

		public bool AllowEdit
		{
			get { return _bindingListView.AllowEdit; }
		}

		public void RemoveIndex(PropertyDescriptor property)
		{
			_bindingListView.RemoveIndex(property);
		}

		#endregion

		#region IList Members

		/// <summary>
		/// The index means a position in sorted order while sorted, and a view position otherwise.
		/// </summary>
		public object this[int index]
		{
			get
			{
				if (_sorted)
					return _sortedArray[index];
				else
					return _listView[index];
			}
			set
			{
				throw new Exception("Can't set the item through the view");
			}
		}

		/// <summary>
		/// While sorted, the sorted position is turned into the view's position before removing,
		/// and then the rows are sorted again.
		/// </summary>
		public void RemoveAt(int index)
		{
			if (_sorted)
			{
				DataRowView row = (DataRowView)_sortedArray[index];
				int internalIndex = _listView.IndexOf(row);
				_listView.RemoveAt(internalIndex);

				Sort();
			}
			else
			{
				_listView.RemoveAt(index);
			}
		}

		/// <summary>
		/// The index here is always a view position, even while sorted.
		/// </summary>
		public void Insert(int index, object value)
		{
			_listView.Insert(index, value);
		}

		public void Clear()
		{
			_listView.Clear();
			_sorted = false;
			_sortedArray.Clear();
		}

		/// <summary>
		/// Returns a sorted position while sorted and a view position otherwise, matching the
		/// indexer.
		/// </summary>
		public int IndexOf(object value)
		{
			if (_sorted)
				return _sortedArray.IndexOf(value);
			else
				return _listView.IndexOf(value);
		}

		public bool IsReadOnly
		{
			get { return _listView.IsReadOnly; }
		}

		public void Remove(object value)
		{
			_listView.Remove(value);
		}

		public bool Contains(object value)
		{
			return _listView.Contains(value);
		}

		public int Add(object value)
		{
			return _listView.Add (value);
		}

		public bool IsFixedSize
		{
			get { return _listView.IsFixedSize; }
		}

		#endregion

		#region ICollection Members

		public bool IsSynchronized
		{
			get { return _listView.IsSynchronized; }
		}

		/// <summary>
		/// Always the view's count, whether or not a sort is applied.
		/// </summary>
		public int Count
		{
			get { return _listView.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			if (_sorted)
				_sortedArray.CopyTo(array, index);
			else
				_listView.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get { return _listView.SyncRoot; }
		}

		#endregion

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			if (_sorted)
				return _sortedArray.GetEnumerator();
			else
				return _bindingListView.GetEnumerator ();
		}

		#endregion

		private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (e.Column.ColumnName == _sortColumn)
				_resortRequired = true;
		}

		/// <summary>
		/// While sorted, a plain ItemChanged on a non-sort column leaves the order unchanged, but
		/// any other change type, or an edit flagged by Table_ColumnChanged, re-sorts; the original
		/// event is then forwarded with its view-based indexes.
		/// </summary>
		private void _bindingListView_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (_sorted)
				if (_resortRequired || e.ListChangedType != ListChangedType.ItemChanged)
					Sort();

			if (ListChanged != null)
					ListChanged(this, e);
		}

		#region ITypedList Members

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return _typedListView.GetItemProperties(listAccessors);
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return _typedListView.GetListName(listAccessors);
		}

		#endregion

		/// <summary>
		/// DBNull orders before any value and equals only DBNull. Without a comparer, only values
		/// of the same IComparable type are really compared, and other pairs return 0, which Find
		/// counts as a match.
		/// </summary>
		private int CompareValues(object key, object value, IComparer comparer)
		{
			if ((key == DBNull.Value) && (value == DBNull.Value))
				return 0;
			if (key == DBNull.Value)
				return -1;
			if (value == DBNull.Value)
				return 1;

			if (comparer != null)
				return comparer.Compare (key, value);

			if (key is IComparable)
				if (value.GetType() == key.GetType())
					return ((IComparable)key).CompareTo (value);

			// Don't know, punt
			return 0;
		}
	}
}
