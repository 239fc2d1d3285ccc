namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// Creates server connections from a connection string.
	/// </summary>
	public interface IServerConnectionFactory
	{
		/// <summary>
		/// Creates a connection using a given connection string and identity.
		/// </summary>
		/// <param name="connectionString">String to create the connection.</param>
		/// <param name="identity">A identity object to connect with.</param>
		/// <returns>A connection to a server.</returns>
		IServerConnection CreateServerConnection(string connectionString, Identity identity);
	}
}
