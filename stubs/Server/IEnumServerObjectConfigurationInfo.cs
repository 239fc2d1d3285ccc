// Stand-in for the GIS server's IEnumServerObjectConfigurationInfo interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// Enumerates service configurations; Next gives null at the end.
	/// </summary>
	public interface IEnumServerObjectConfigurationInfo
	{
		int Count { get; }
		IServerObjectConfigurationInfo Next();
	}
}
