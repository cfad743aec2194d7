using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using TAS_App;
using Xunit;

// Starts the SQL Server stand-in from stubs/ on a fresh SQLite file with src/ToteAll.sql, at the
// address that the config file's ToteAllConnectionString names, and stops it after the tests.
public sealed class StandIn : IDisposable
{
    readonly Process server;
    readonly string database = Path.Combine(Path.GetTempPath(), "ToteAll-" + Guid.NewGuid() + ".db");

    // The tests run as the program: Mono's settings provider reads the entry assembly's config file.
    static void Main() { }

    public StandIn()
    {
        if (System.Reflection.Assembly.GetEntryAssembly() == null)
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(StandIn).Assembly.Location);
        var root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "src", "ToteAll.sql")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        var project = Path.Combine(root, "stubs", "SqlServer");
        var output = Path.Combine(project, "bin", "run");
        Run("build \"" + project + "\" -o \"" + output + "\"").WaitForExit();
        int port;
        using (var db = new DataClassesDataContext())
        {
            port = int.Parse(new SqlConnectionStringBuilder(db.Connection.ConnectionString).DataSource.Split(',')[1]);
        }
        server = Run("\"" + Path.Combine(output, "SqlServer.dll") + "\" " + port + " \"" + database + "\" \"" + Path.Combine(root, "src", "ToteAll.sql") + "\"");
        for (int tries = 0; ; tries++)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return;
            }
            catch (SocketException) when (tries < 100)
            {
                Thread.Sleep(200);
            }
        }
    }

    static Process Run(string arguments) =>
        Process.Start(new ProcessStartInfo("dotnet", arguments) { UseShellExecute = false });

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
        File.Delete(database);
    }
}

[CollectionDefinition("ToteAll")]
public class ToteAllCollection : ICollectionFixture<StandIn> { }
