// Stand-in for OLE's StdFont class, which Mono can't activate through COM: a plain holder of the font's values.
using System.Runtime.InteropServices;

namespace stdole
{
	/// <summary>
	/// A font's name, size and style.
	/// </summary>
	[ProgId("StdFont")]
	public class StdFontClass : IFontDisp
	{
		private string m_name = "";
		private decimal m_size = 0;
		private bool m_bold = false;
		private bool m_italic = false;
		private bool m_underline = false;
		private bool m_strikethrough = false;

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public decimal Size
		{
			get { return m_size; }
			set { m_size = value; }
		}

		public bool Bold
		{
			get { return m_bold; }
			set { m_bold = value; }
		}

		public bool Italic
		{
			get { return m_italic; }
			set { m_italic = value; }
		}

		public bool Underline
		{
			get { return m_underline; }
			set { m_underline = value; }
		}

		public bool Strikethrough
		{
			get { return m_strikethrough; }
			set { m_strikethrough = value; }
		}
	}
}
