// Stand-in for the GIS server's IMapServer interface, with the members the library calls.
namespace ESRI.ArcGIS.Carto
{
	/// <summary>
	/// A map service and its data frames.
	/// </summary>
	public interface IMapServer
	{
		int MapCount { get; }
		string get_MapName(int index);
	}
}
