// Stand-in for the GIS server's IServerObjectConfigurationInfo2 interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// A service configuration with the names of its extensions.
	/// </summary>
	public interface IServerObjectConfigurationInfo2 : IServerObjectConfigurationInfo
	{
		ESRI.ArcGIS.esriSystem.IEnumBSTR Extensions { get; }
	}
}
