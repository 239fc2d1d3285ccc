// Stand-in for the GIS server's IServerObjectManager2 interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// An object manager that reads the status of a service.
	/// </summary>
	public interface IServerObjectManager2 : IServerObjectManager
	{
		IServerObjectConfigurationStatus GetConfigurationStatus(string name, string typeName);
	}
}
