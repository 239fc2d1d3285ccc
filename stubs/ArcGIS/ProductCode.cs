// Stand-in for the GIS runtime's product codes, with the one the library binds to.
namespace ESRI.ArcGIS
{
	/// <summary>
	/// Products that RuntimeManager binds to.
	/// </summary>
	public enum ProductCode
	{
		Server
	}
}
