/*
 * Builds an in-memory server with five services and one account, starts it for localhost, then
 * connects as GIS\viewer through the connection factory and prints each listed service with its
 * pooling and extensions, plus the data frames of each map service.
 */
using System;
using ESRI.ArcGIS.ADF.Connection.AGS;
using ESRI.ArcGIS.Server;

namespace ESRI.ArcGIS.ADF.Connection.Example
{
	/// <summary>
	/// Lists the started services of a server, as a caller of the library does.
	/// </summary>
	internal class Program
	{
		private static void Main(string[] args)
		{
			// The host's part: the stand-in server, with a few services and one account.
			ServerClass server = new ServerClass();
			server.AddConfiguration("World", "MapServer", true, esriConfigurationStatus.esriCSStarted, new string[] { "WMSServer", "KmlServer" }, new string[] { "Layers" });
			server.AddConfiguration("Cities", "MapServer", false, esriConfigurationStatus.esriCSStarted, new string[0], new string[] { "Streets", "Parcels" });
			server.AddConfiguration("Cities", "GeocodeServer", true, esriConfigurationStatus.esriCSStarted, new string[0], new string[0]);
			server.AddConfiguration("Buffer", "GPServer", false, esriConfigurationStatus.esriCSStarted, new string[] { "WPSServer" }, new string[0]);
			server.AddConfiguration("Rivers", "MapServer", false, esriConfigurationStatus.esriCSStopped, new string[0], new string[] { "Rivers" });
			// Arguments go domain, user, password, unlike Identity; logon matches user and domain
			// ignoring case and the password exactly.
			server.AddAccount("GIS", "viewer", "secret");
			// Must run before connecting: until Start, activation answers no server, and
			// afterwards it answers only this machine name, compared ignoring case.
			server.Start("localhost");

			// The caller's part.
			string host = args.Length > 0 ? args[0] : "localhost";
			using (AGSServerConnection connection = (AGSServerConnection)new AGSServerConnectionFactory().CreateServerConnection(host, new Identity("viewer", "secret", "GIS")))
			{
				// An unknown host gives an unconnected connection rather than an exception.
				if (!connection.IsConnected)
				{
					Console.WriteLine("Could not connect to " + host);
					return;
				}
				foreach (ServerObjectName name in connection.GetServerObjectNames())
				{
					string[] extensions = new string[name.Extensions.Count];
					name.Extensions.CopyTo(extensions, 0);
					// For World this prints: World (MapServer), pooled: True, extensions:
					// WMSServer, KmlServer.
					Console.WriteLine("{0} ({1}), pooled: {2}, extensions: {3}", name.Name, name.Type, connection.IsServerObjectPooled(name), String.Join(", ", extensions));
					if (name.Type == "MapServer")
						Console.WriteLine("  data frames: " + String.Join(", ", connection.GetDataFramesFromMapServerObject(name.Name)));
				}
			}
		}
	}
}
