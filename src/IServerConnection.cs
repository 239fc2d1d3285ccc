namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// A connection to a GIS server host.
	/// </summary>
	public interface IServerConnection
	{
		/// <summary>
		/// The host of the server to connect.
		/// </summary>
		string Host { get; set; }

		/// <summary>
		/// Whether the connection holds a server object.
		/// </summary>
		bool IsConnected { get; }

		/// <summary>
		/// Connects to the server specified in the Host property.
		/// </summary>
		void Connect();
	}
}
