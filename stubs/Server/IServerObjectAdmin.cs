// Stand-in for the GIS server's IServerObjectAdmin interface; the library calls none of its members.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// Administers a server's services.
	/// </summary>
	public interface IServerObjectAdmin
	{
	}
}
