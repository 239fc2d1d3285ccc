// Stand-in for the GIS runtime's string enumerator, over an array.
namespace ESRI.ArcGIS.esriSystem
{
	/// <summary>
	/// Enumerates the strings of an array; Next gives null at the end.
	/// </summary>
	public class EnumBSTR : IEnumBSTR
	{
		private string[] m_values;
		private int m_index = 0;

		public EnumBSTR(string[] values)
		{
			m_values = values;
		}

		public string Next()
		{
			return m_index < m_values.Length ? m_values[m_index++] : null;
		}
	}
}
