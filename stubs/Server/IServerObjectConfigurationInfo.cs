// Stand-in for the GIS server's IServerObjectConfigurationInfo interface, with the members the library calls.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// The configuration of one service.
	/// </summary>
	public interface IServerObjectConfigurationInfo
	{
		string Name { get; }
		string TypeName { get; }
		bool IsPooled { get; }
	}
}
