// Stand-in for Microsoft SQL Server: listens for TDS 7.4 clients on 127.0.0.1 and runs their T-SQL on a
// SQLite file. Usage: SqlServer --port 14330 --db FILE --schema database/schema.sql --user USER
// --password PWD [--errors FILE]. A db file that does not exist yet is created with the schema.
using System.Net;
using System.Net.Sockets;
using System.Text;

var opt = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
if (!opt.ContainsKey("db")) { Console.Error.WriteLine("usage: SqlServer --port 14330 --db FILE --schema FILE --user USER --password PWD [--errors FILE]"); return 2; }
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
if (!File.Exists(opt["db"]))
    new Session(null, opt).Script(opt.TryGetValue("schema", out var schema) ? File.ReadAllText(schema) : "");
var listener = new TcpListener(IPAddress.Loopback, int.Parse(opt.GetValueOrDefault("port", "14330")));
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}, db {opt["db"]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() =>
    {
        try { new Session(client.GetStream(), opt).Run(); }
        catch (Exception e) { Console.Error.WriteLine(e); client.Dispose(); }
    }) { IsBackground = true }.Start();
}
