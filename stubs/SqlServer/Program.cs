// SQL Server stand-in: listens for System.Data.SqlClient on the address and port of the settings
// and hands each procedure call on to the PostgreSQL function of the same name (TdsSession).
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SqlServer;

string postgreSql = ConfigurationManager.AppSettings["PostgreSQL"];
TcpListener listener = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["Address"] ?? "127.0.0.1"),
    int.Parse(ConfigurationManager.AppSettings["Port"] ?? "1433"));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on " + listener.LocalEndpoint);
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new TdsSession(client, postgreSql).Run());
}
