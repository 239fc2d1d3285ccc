// Stand-in for the GIS server's IServer2 interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// A server that gives an object manager for given user info.
	/// </summary>
	public interface IServer2 : IServer
	{
		IServerObjectManager get_ServerObjectManager2(string userInfo);
	}
}
