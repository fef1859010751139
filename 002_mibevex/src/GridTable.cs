using System.Collections;
using System.ComponentModel;
using System.Data;

namespace mibevex
{
    /// <summary>
    /// The table behind a read-only register grid (DataSet1, DataSet2): the columns in the order the grid reads them, the
    /// first one numbered by the database. A grid binds to GridView instead of DefaultView.
    /// </summary>
    public class GridTable : DataTable, IListSource
    {
        private readonly GridView view;

        public GridTable(string tableName, params (string name, System.Type type)[] columns) : base(tableName)
        {
            foreach (var c in columns)
                Columns.Add(c.name, c.type);
            Columns[0].AutoIncrement = true;
            view = new GridView(this);
        }

        bool IListSource.ContainsListCollection => false;

        IList IListSource.GetList() => view;
    }

    /// <summary>
    /// Mono's DataGrid rebuilds its rows only on an item notice, not on a list reset (DataSet.Clear, DataAdapter.Fill):
    /// it would move to the new first row on stale rows, fail inside, and keep a dead grid showing the old rows, or keep
    /// the old cell's edit box over the new rows. Ahead of each reset an item notice past the current position (added
    /// when the list is empty, deleted when not: the kinds Mono answers only with a rebuild) makes it close the edit
    /// box and rebuild first. No new row is offered, so an empty read-only grid taking the focus does not edit one.
    /// </summary>
    public class GridView : DataView
    {
        public GridView(DataTable table) : base(table)
        {
            AllowNew = false;
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                base.OnListChanged(new ListChangedEventArgs(Count == 0 ? ListChangedType.ItemAdded : ListChangedType.ItemDeleted, int.MaxValue));
            base.OnListChanged(e);
        }
    }
}
