// Stand-in for the GIS server's map service object: it holds the names of its data frames.
namespace ESRI.ArcGIS.Carto
{
	/// <summary>
	/// A map service over the names of its data frames.
	/// </summary>
	public class MapServerClass : IMapServer
	{
		private string[] m_mapNames;

		public MapServerClass(string[] mapNames)
		{
			m_mapNames = mapNames;
		}

		public int MapCount
		{
			get { return m_mapNames.Length; }
		}

		public string get_MapName(int index)
		{
			return m_mapNames[index];
		}
	}
}
