// Stand-in for the GIS runtime's IEnumBSTR interface, with the members the library calls.
namespace ESRI.ArcGIS.esriSystem
{
	/// <summary>
	/// Enumerates strings; Next gives null at the end.
	/// </summary>
	public interface IEnumBSTR
	{
		string Next();
	}
}
