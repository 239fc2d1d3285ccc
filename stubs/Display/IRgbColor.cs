// Stand-in for the GIS runtime's IRgbColor interface, with the members the library calls.
namespace ESRI.ArcGIS.Display
{
	/// <summary>
	/// A colour of red, green and blue parts.
	/// </summary>
	public interface IRgbColor
	{
		int Red { get; set; }
		int Green { get; set; }
		int Blue { get; set; }
	}
}
