// Stand-in for the GIS server's IServer interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// The server that a connection reaches.
	/// </summary>
	public interface IServer
	{
		IServerObjectManager ServerObjectManager { get; }
		IServerObjectAdmin ServerObjectAdmin { get; }
	}
}
