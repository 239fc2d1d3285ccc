// Stand-in for the GIS server's IServerContext interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// A context on the server that holds a service's object and the objects made in it.
	/// </summary>
	public interface IServerContext
	{
		object ServerObject { get; }
		void ReleaseContext();
		object CreateObject(string progId);
		string SaveObject(object obj);
		object LoadObject(string xml);
	}
}
