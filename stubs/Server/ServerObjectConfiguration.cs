// Stand-in for a service configuration held by the stand-in GIS server (ServerClass).
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// One service: its name, type, pooling, status, extensions and, for a map service, data frames.
	/// </summary>
	public class ServerObjectConfiguration : IServerObjectConfigurationInfo2, IServerObjectConfigurationStatus
	{
		private string m_name;
		private string m_typeName;
		private bool m_isPooled;
		private esriConfigurationStatus m_status;
		private string[] m_extensions;
		private string[] m_dataFrames;

		public ServerObjectConfiguration(string name, string typeName, bool isPooled, esriConfigurationStatus status, string[] extensions, string[] dataFrames)
		{
			m_name = name;
			m_typeName = typeName;
			m_isPooled = isPooled;
			m_status = status;
			m_extensions = extensions;
			m_dataFrames = dataFrames;
		}

		public string Name
		{
			get { return m_name; }
		}

		public string TypeName
		{
			get { return m_typeName; }
		}

		public bool IsPooled
		{
			get { return m_isPooled; }
		}

		public esriConfigurationStatus Status
		{
			get { return m_status; }
		}

		public IEnumBSTR Extensions
		{
			get { return new EnumBSTR(m_extensions); }
		}

		public string[] DataFrames
		{
			get { return m_dataFrames; }
		}
	}
}
