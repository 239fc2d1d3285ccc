// Stand-in for the GIS runtime's RgbColor class: a plain holder of red, green and blue.
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Display
{
	/// <summary>
	/// A colour of red, green and blue parts.
	/// </summary>
	[ProgId("esriDisplay.RgbColor")]
	public class RgbColorClass : IRgbColor
	{
		private int m_red = 0;
		private int m_green = 0;
		private int m_blue = 0;

		public int Red
		{
			get { return m_red; }
			set { m_red = value; }
		}

		public int Green
		{
			get { return m_green; }
			set { m_green = value; }
		}

		public int Blue
		{
			get { return m_blue; }
			set { m_blue = value; }
		}
	}
}
