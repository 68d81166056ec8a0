// Stand-in for System.Data.DataTableExtensions.AsDataView (System.Data.DataSetExtensions), which Mono's
// assembly declares but does not implement (it throws PlatformNotSupportedException); see README, "Stand-ins".
// This overload is declared in the global namespace, so it is in scope in every file, and being non-generic
// and more specific than the framework's AsDataView<T>(EnumerableRowCollection<T>), it is the one a call
// on ordered DataRows binds to.
using System.Data;
using System.Reflection;

public static class OrderedRowsAsDataView
{
    /// <summary>
    /// A view of the rows in their order: over a copy of their table (columns and keys) holding only those rows.
    /// </summary>
    public static DataView AsDataView(this OrderedEnumerableRowCollection<DataRow> rows)
    {
        // The source table, known even when no row passes; the collection keeps it in its internal Table.
        var source = (DataTable)typeof(EnumerableRowCollection).GetProperty("Table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rows);
        var table = source.Clone();
        foreach (var row in rows)
        {
            table.ImportRow(row);
        }

        return new DataView(table);
    }
}
