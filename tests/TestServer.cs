using ESRI.ArcGIS.ADF.Connection.AGS;
using ESRI.ArcGIS.Server;

namespace ESRI.ArcGIS.ADF.Connection.Tests
{
	/// <summary>
	/// The one stand-in server that all tests share: the host's part, done before any test reads Host.
	/// </summary>
	internal static class TestServer
	{
		internal static readonly string Host;

		static TestServer()
		{
			ServerClass server = new ServerClass();
			server.AddConfiguration("World", "MapServer", true, esriConfigurationStatus.esriCSStarted, new string[] { "WMSServer", "KmlServer" }, new string[] { "Layers" });
			server.AddConfiguration("Cities", "MapServer", false, esriConfigurationStatus.esriCSStarted, new string[0], new string[] { "Streets", "Parcels" });
			server.AddConfiguration("Cities", "GeocodeServer", false, esriConfigurationStatus.esriCSStarted, new string[0], new string[0]);
			server.AddConfiguration("Buffer", "GPServer", true, esriConfigurationStatus.esriCSStarted, new string[] { "WPSServer" }, new string[0]);
			server.AddConfiguration("Rivers", "MapServer", false, esriConfigurationStatus.esriCSStopped, new string[0], new string[] { "Rivers" });
			server.AddAccount("GIS", "viewer", "secret");
			server.Start("localhost");
			Host = "localhost";
		}

		/// <summary>
		/// A connection through the factory, with the account that the server knows.
		/// </summary>
		internal static AGSServerConnection Connect()
		{
			return (AGSServerConnection)new AGSServerConnectionFactory().CreateServerConnection(Host, new Identity("viewer", "secret", "GIS"));
		}
	}
}
