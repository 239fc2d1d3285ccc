// Stand-in for the GIS server's enumerator of service configurations, over an array.
namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// Enumerates service configurations; Next gives null at the end.
	/// </summary>
	public class EnumServerObjectConfigurationInfo : IEnumServerObjectConfigurationInfo
	{
		private IServerObjectConfigurationInfo[] m_infos;
		private int m_index = 0;

		public EnumServerObjectConfigurationInfo(IServerObjectConfigurationInfo[] infos)
		{
			m_infos = infos;
		}

		public int Count
		{
			get { return m_infos.Length; }
		}

		public IServerObjectConfigurationInfo Next()
		{
			return m_index < m_infos.Length ? m_infos[m_index++] : null;
		}
	}
}
