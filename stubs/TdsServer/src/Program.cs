// Stand-in for SQL Server (stubs/TdsServer): listens on 127.0.0.1 at the port from its settings
// (App.config) and hands every client's SQL on to MariaDB. With --script it runs a T-SQL script
// file through the same translation once and exits (start.sh uses it for the schema).
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TdsServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string host = ConfigurationManager.AppSettings["MariaDbHost"];
			int mariaDbPort = int.Parse(ConfigurationManager.AppSettings["MariaDbPort"]);
			int port = int.Parse(ConfigurationManager.AppSettings["Port"]);

			if (args.Length == 5 && args[0] == "--script")
			{
				using (MariaDbSession session = new MariaDbSession(host, mariaDbPort, args[1], args[2], args[3]))
				{
					session.Execute(File.ReadAllText(args[4]), null, new TdsWriter(), TdsWriter.Done);
				}
				return 0;
			}

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + ", MariaDB at " + host + ":" + mariaDbPort);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				client.NoDelay = true;
				TdsConnection connection = new TdsConnection(client, host, mariaDbPort);
				new Thread(connection.Run) { IsBackground = true }.Start();
			}
		}
	}
}
