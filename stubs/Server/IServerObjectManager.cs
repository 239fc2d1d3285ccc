// Stand-in for the GIS server's IServerObjectManager interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// Reads service configurations and creates server contexts.
	/// </summary>
	public interface IServerObjectManager
	{
		IEnumServerObjectConfigurationInfo GetConfigurationInfos();
		IServerObjectConfigurationInfo GetConfigurationInfo(string name, string typeName);
		IServerContext CreateServerContext(string name, string typeName);
	}
}
