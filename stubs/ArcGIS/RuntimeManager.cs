// Stand-in for the GIS runtime's RuntimeManager: binding to a product always succeeds here.
namespace ESRI.ArcGIS
{
	/// <summary>
	/// Binds the process to an installed product runtime.
	/// </summary>
	public static class RuntimeManager
	{
		/// <summary>
		/// Stand-in that returns true for every product.
		/// </summary>
		public static bool Bind(ProductCode productCode)
		{
			return true;
		}
	}
}
