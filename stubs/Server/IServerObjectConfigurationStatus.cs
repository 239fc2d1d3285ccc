// Stand-in for the GIS server's IServerObjectConfigurationStatus interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// The status of one service.
	/// </summary>
	public interface IServerObjectConfigurationStatus
	{
		esriConfigurationStatus Status { get; }
	}
}
