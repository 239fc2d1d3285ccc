using System;

namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// Thrown by Connect when no host is given.
	/// </summary>
	[Serializable()]
	public class ServerHostNullException : Exception
	{
		/// <summary>
		/// Creates a new ServerHostNullException.
		/// </summary>
		public ServerHostNullException()
		{
		}
	}
}
