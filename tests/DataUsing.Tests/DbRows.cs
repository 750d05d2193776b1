using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using DataAccess;

/// <summary>Runs SQL and reads what the DataUsing methods return, for the DataUsing tests.</summary>
static class DbRows
{
    public static int Exec(string sql) => new DbObjectSql().ExcuteSuccess(sql);

    public static DataTable Tab(SqlDataReader r) { var d = new DataTable(); using (r) d.Load(r); return d; }

    public static string Str(object v) => v is decimal || v is double ? Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture) : v.ToString();

    // Rows that match the filter, in the order the query gave them (Mono's Select reorders).
    public static string[] Col(DataTable d, string col, string filter = "") => d.Select(filter).OrderBy(x => d.Rows.IndexOf(x)).Select(x => Str(x[col])).ToArray();

    public static string[] Col(SqlDataReader r, string col, string filter = "") => Col(Tab(r), col, filter);

    public static string[] Col(DataSet ds, string col, string filter = "") => Col(ds.Tables[0], col, filter);

    public static string One(SqlDataReader r, string col) => Col(r, col).Single();

    // Values of the given columns, "|" between columns and ";" between rows.
    public static string Vals(SqlDataReader r, string cols) => string.Join(";", Tab(r).Rows.Cast<DataRow>().Select(x => string.Join("|", cols.Split(',').Select(c => Str(x[c])))));
}
