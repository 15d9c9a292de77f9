using System;
using System.Data;
using System.Data.Common;

public class AdoPagerSh
{
    // Page pageIndex (from 1) of sql's rows, narrowed by condition, in orderBy's order; fields are the
    // columns to return (all when empty), key the column that the rows are counted by.
    public DataTable ExecutePager(int pageIndex, int pageSize, string condition, string sql, string fields, string orderBy, out int pageCount, out int recordCount, string key)
    {
        string where = condition == "" ? "" : " where " + condition;
        string columns = fields == "" ? "*" : fields;
        recordCount = Convert.ToInt32(new Lucky().GetValue("select count(" + key + ") from (" + sql + ") t" + where));
        pageCount = (recordCount + pageSize - 1) / pageSize;
        DbCommand cmd = Lucky.CreateCommand("select " + columns + " from (select t.*, row_number() over (order by " + orderBy + ") as rownumber from (" + sql + ") t" + where
            + ") p where rownumber > @first and rownumber <= @last order by rownumber");
        AddParameter(cmd, "@first", (pageIndex - 1) * pageSize);
        AddParameter(cmd, "@last", pageIndex * pageSize);
        return Lucky.Fill(cmd, "temp");
    }

    static void AddParameter(DbCommand cmd, string name, int value)
    {
        DbParameter parameter = cmd.CreateParameter();
        parameter.ParameterName = name;
        parameter.Value = value;
        cmd.Parameters.Add(parameter);
    }
}
