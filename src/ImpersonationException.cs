using System;

namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// Thrown by Connect when the identity could not be impersonated.
	/// </summary>
	[Serializable()]
	public class ImpersonationException : Exception
	{
		/// <summary>
		/// Creates a new ImpersonationException.
		/// </summary>
		/// <param name="message">Text of the failure.</param>
		public ImpersonationException(string message) : base(message)
		{
		}
	}
}
