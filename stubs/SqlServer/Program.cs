// Stand-in for SQL Server (no registry serves one): listens on 127.0.0.1, speaks the part of TDS 7.4
// that System.Data.SqlClient uses, and runs the T-SQL on SQLite through Microsoft.Data.Sqlite.
// Usage: StudentHostel.SqlServer <port> <script.sql> <database file> [--keep]
//   It loads the script into a fresh database file, or with --keep opens the file as it is.
using System.Net;
using System.Net.Sockets;
using StudentHostel.SqlServer;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: StudentHostel.SqlServer <port> <script.sql> <database file> [--keep]");
    return 2;
}
var engine = new Engine(args[2], args[1], args.Contains("--keep"));
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{args[0]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(new TdsConnection(client, engine).Run) { IsBackground = true }.Start();
}
