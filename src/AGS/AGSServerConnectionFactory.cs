using System;
using System.Xml.Serialization;
using System.Security.Principal;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	/// <summary>
	/// Creates connections to ArcGIS Server instances using a name-value pair-based connection string
	/// </summary>
	[Serializable()]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class AGSServerConnectionFactory : IServerConnectionFactory
	{
		/// <summary>
		/// Creates a new AGSServerConnectionFactory.
		/// </summary>
		public AGSServerConnectionFactory()
		{
		}

		/// <summary>
		/// Creates a new AGSServerConnection using a given connection string.
		/// </summary>
		/// <param name="connectionString">Name-value pair string to create the connection.</param>
		/// <param name="identity">A identity object to connect with.</param>
		/// <returns>A connection to an ArcGIS Server.</returns>
		public IServerConnection CreateServerConnection(string connectionString, Identity identity)
		{
			// The third argument picks the constructor that connects at once, so the connection is
			// made before returning and an empty connection string throws ServerHostNullException.
			return new AGSServerConnection(connectionString, identity, true);
		}
	}
}
