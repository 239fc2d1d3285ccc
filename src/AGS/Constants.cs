namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	/// <summary>
	/// Constant values shared by the ArcGIS Server connection classes.
	/// </summary>
	internal class Constants
	{
		/// <summary>
		/// Returned in place of the real map name when a map service has exactly one data frame.
		/// </summary>
		internal const string DEFAULT_FOCUS_MAP = "(default)";
		internal const string AGS_GEOCODE_TYPE = "GeocodeServer";
		internal const string AGS_MAPSERVER_TYPE = "MapServer";
		internal const string AGS_GP_TYPE = "GPServer";
		internal const int MIME_CACHE_TIME_LIMIT = 5;
		internal const int DEFAULT_GC_INTERVAL = 10;

		public Constants()
		{
		}
	}
}
