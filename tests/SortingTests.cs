/*
 * Checks MergeSort on lists of DictionaryEntry and SortableDataView over a small People table. For
 * the view it covers column sorts with empty values last, re-sorting after an edit, removal and
 * adding by sorted position, and a lookup comparer. It also covers the constructor that shows one
 * parent row's child rows. Rows are identified by their Id column through Ids.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.AOF;
using Xunit;

namespace Tests
{
    public class SortingTests
    {
        private static DataTable People()
        {
            DataTable table = new DataTable("People");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Level", typeof(int));
            table.Rows.Add(1, "Cid", 3);
            // Row 2 has a DBNull name, so the sorts must place an empty value.
            table.Rows.Add(2, DBNull.Value, 1);
            table.Rows.Add(3, "Ann", 2);
            table.Rows.Add(4, "Bea", 1);
            return table;
        }

        private static int[] Ids(IEnumerable view)
        {
            return view.Cast<DataRowView>().Select(row => (int)row["Id"]).ToArray();
        }

        [Fact]
        public void MergeSortIsStableKeepsEmptyKeysLastAndReverses()
        {
            ArrayList Entries()
            {
                return new ArrayList
                {
                    new DictionaryEntry("b", 1), new DictionaryEntry("", 2), new DictionaryEntry("a", 3),
                    new DictionaryEntry(null, 4), new DictionaryEntry("b", 5), new DictionaryEntry(DBNull.Value, 6)
                };
            }
            int[] Order(ArrayList list)
            {
                return list.Cast<DictionaryEntry>().Select(entry => (int)entry.Value).ToArray();
            }

            // Ascending: "a"(3), then both "b" in input order (1, 5), then the empty keys "", null
            // and DBNull (2, 4, 6), so the sort is stable and empties go last.
            Assert.Equal(new[] { 3, 1, 5, 2, 4, 6 }, Order(new MergeSort().DoSort(Entries(), false, null)));
            // Descending keeps the equal "b" entries in input order (1, 5) before "a"(3).
            Assert.Equal(new[] { 1, 5, 3 }, Order(new MergeSort().DoSort(Entries(), true, null)).Take(3));
            // The empty keys still come last, but their order among themselves is not pinned, so
            // they are sorted before comparing.
            Assert.Equal(new[] { 2, 4, 6 }, Order(new MergeSort().DoSort(Entries(), true, null)).Skip(3).OrderBy(value => value));
        }

        [Fact]
        public void TheViewSortsByAColumnWithEmptyValuesLast()
        {
            SortableDataView view = new SortableDataView(People().DefaultView);

            view.Sort("Name", ListSortDirection.Ascending);
            // Ann(3), Bea(4), Cid(1), then the null name (2).
            Assert.Equal(new[] { 3, 4, 1, 2 }, Ids(view));
            view.Sort("Name", ListSortDirection.Descending);
            // Descending reverses the names but the null stays last.
            Assert.Equal(new[] { 1, 4, 3, 2 }, Ids(view));
            // Find returns the position in the sorted order: Bea is second when descending.
            Assert.Equal(1, view.Find(view.GetItemProperties(null)["Name"], "Bea"));
        }

        [Fact]
        public void TheViewResortsAfterEditsAndRemovesThroughTheSortedOrder()
        {
            DataTable table = People();
            SortableDataView view = new SortableDataView(table.DefaultView);
            view.Sort("Name", ListSortDirection.Ascending);

            table.Rows[0]["Name"] = "Aaron";
            // Renaming row 1 to "Aaron" moves it first without calling Sort again.
            Assert.Equal(new[] { 1, 3, 4, 2 }, Ids(view));

            view.RemoveAt(1);
            // RemoveAt uses the sorted position, so index 1 removes Ann (Id 3).
            Assert.Equal(new[] { 1, 4, 2 }, Ids(view));

            DataRowView added = (DataRowView)view.AddNew();
            Assert.Same(added, view[view.Count - 1]);
        }

        [Fact]
        public void ALookupComparerOrdersIdsByTheLookupColumn()
        {
            DataTable levels = new DataTable();
            levels.Columns.Add("Level", typeof(int));
            levels.Columns.Add("Rank", typeof(string));
            levels.Rows.Add(1, "c");
            levels.Rows.Add(2, "a");
            levels.Rows.Add(3, "b");
            SortableDataView view = new SortableDataView(People().DefaultView);
            // The comparer maps each Level to its Rank: 1 to "c", 2 to "a", 3 to "b".
            view.SetComparer("Level", new LookupComparer<int, string>(levels, "Level", "Rank"));

            view.Sort("Level", ListSortDirection.Ascending);

            // Ranks a, b, c give Level 2 (Id 3), Level 3 (Id 1), then both Level 1 rows in table
            // order (2, 4).
            Assert.Equal(new[] { 3, 1, 2, 4 }, Ids(view));
        }

        [Fact]
        public void TheChildRowsViewHoldsTheRowsOfOneParent()
        {
            DataSet data = new DataSet();
            DataTable teams = data.Tables.Add("Teams");
            teams.Columns.Add("Code", typeof(string));
            teams.Rows.Add("O'Neil");
            teams.Rows.Add("Other");
            DataTable people = People();
            people.Columns.Add("Team", typeof(string));
            foreach (DataRow row in people.Rows)
            {
                // Odd Ids belong to "O'Neil"; the apostrophe must be escaped inside a DataView row
                // filter literal.
                row["Team"] = (int)row["Id"] % 2 == 1 ? "O'Neil" : "Other";
            }
            data.Tables.Add(people);

            SortableDataView view = new SortableDataView(teams.Rows[0], "Code", "People", "Team", "Name DESC", DataViewRowState.CurrentRows);

            // Only the O'Neil rows, sorted by Name DESC: Cid (1) before Ann (3).
            Assert.Equal(new[] { 1, 3 }, Ids(view));

            Guid code = Guid.NewGuid();
            teams.Columns.Add("Key", typeof(Guid));
            teams.Columns.Add("Share", typeof(decimal));
            teams.Rows[0]["Key"] = code;
            teams.Rows[0]["Share"] = 1.5m;
            people.Columns.Add("TeamKey", typeof(Guid));
            people.Columns.Add("Share", typeof(decimal));
            people.Rows[3]["TeamKey"] = code;
            people.Rows[3]["Share"] = 1.5m;
            // A Guid key matches only the row given that Guid, Id 4.
            Assert.Equal(new[] { 4 }, Ids(new SortableDataView(teams.Rows[0], "Key", "People", "TeamKey", null, DataViewRowState.CurrentRows)));
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // de-DE writes 1.5 with a comma, so the decimal match must not depend on the
                // current culture's number format.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(new[] { 4 }, Ids(new SortableDataView(teams.Rows[0], "Share", "People", "Share", null, DataViewRowState.CurrentRows)));
            }
            finally
            {
                // The culture is restored even if the assertion fails, so other tests are
                // unaffected.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
