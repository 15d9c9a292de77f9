// Stand-in for SQL Server, which can't be had here: an ADO.NET provider that hands the pages'
// SQL Server statements to SQLite through Mono.Data.Sqlite, turning "select top N ..." into
// "select ... limit N". web.config registers it; a real SQL Server is only a change of web.config.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

public class SqlServerStandInFactory : DbProviderFactory
{
    public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

    public override DbConnection CreateConnection()
    {
        return new SqliteConnection();
    }

    public override DbCommand CreateCommand()
    {
        return new SqlServerStandInCommand();
    }
}

public class SqlServerStandInCommand : DbCommand
{
    static readonly Regex top = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    readonly SqliteCommand sqlite = new SqliteCommand();

    public override string CommandText
    {
        get { return sqlite.CommandText; }
        set { sqlite.CommandText = top.Replace(value, "select $2 limit $1"); }
    }

    protected override DbConnection DbConnection
    {
        get { return sqlite.Connection; }
        set { sqlite.Connection = (SqliteConnection)value; }
    }

    protected override DbParameterCollection DbParameterCollection { get { return sqlite.Parameters; } }
    protected override DbTransaction DbTransaction { get; set; }
    public override int CommandTimeout { get; set; }
    public override CommandType CommandType { get; set; }
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get; set; }
    public override void Cancel() { sqlite.Cancel(); }
    public override void Prepare() { }
    protected override DbParameter CreateDbParameter() { return sqlite.CreateParameter(); }
    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return sqlite.ExecuteReader(behavior); }
    public override int ExecuteNonQuery() { return sqlite.ExecuteNonQuery(); }
    public override object ExecuteScalar() { return sqlite.ExecuteScalar(); }
}
