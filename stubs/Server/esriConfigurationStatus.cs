// Stand-in for the GIS server's esriConfigurationStatus values that the library and the stand-in use.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// Whether a service runs.
	/// </summary>
	public enum esriConfigurationStatus
	{
		esriCSStarted,
		esriCSStopped
	}
}
