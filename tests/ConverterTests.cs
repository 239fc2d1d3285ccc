/*
 * Checks Converter: a Color to an RGB colour object and back, both locally and through a server
 * context; a Font to a font object; and copying such an object from one server context to another.
 */
using System.Drawing;
using ESRI.ArcGIS.ADF.Connection.AGS;
using ESRI.ArcGIS.ADF.Connection.Local;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Server;
using Xunit;

namespace ESRI.ArcGIS.ADF.Connection.Tests
{
	public class ConverterTests
	{
		[Fact]
		public void ColourGoesToRgbColorAndBack()
		{
			Color color = Color.FromArgb(128, 10, 20, 30);
			// Alpha 128 is dropped on the way, so the result equals the opaque colour with the
			// same red, green and blue.
			Assert.Equal(Color.FromArgb(10, 20, 30), Converter.FromRGBColor(Converter.ToRGBColor(color)));
			using (AGSServerConnection connection = TestServer.Connect())
			{
				IServerContext context = connection.ServerObjectManager.CreateServerContext("World", "MapServer");
				// The server-context overload must give the same colour as the local one.
				Assert.Equal(Color.FromArgb(10, 20, 30), Converter.FromRGBColor(Converter.ToRGBColor(context, color)));
			}
		}

		[Fact]
		public void ToStdFontCopiesTheFontOrGivesArial9()
		{
			Font font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold | FontStyle.Underline);
			stdole.IFontDisp stdFont = Converter.ToStdFont(font);
			Assert.Equal(font.Name, stdFont.Name);
			Assert.Equal(8.25m, stdFont.Size);
			Assert.True(stdFont.Bold && stdFont.Underline);
			Assert.False(stdFont.Italic || stdFont.Strikethrough);

			// A null font gives Arial at size 9.
			stdole.IFontDisp defaultFont = Converter.ToStdFont(null);
			Assert.Equal("Arial", defaultFont.Name);
			Assert.Equal(9m, defaultFont.Size);
		}

		[Fact]
		public void CopyToServerContextGivesASeparateEqualObject()
		{
			using (AGSServerConnection connection = TestServer.Connect())
			{
				IServerContext from = connection.ServerObjectManager.CreateServerContext("World", "MapServer");
				IServerContext to = connection.ServerObjectManager.CreateServerContext("Cities", "MapServer");
				stdole.IFontDisp font = Converter.ToStdFont(from, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Italic));
				stdole.IFontDisp copy = (stdole.IFontDisp)Converter.CopyToServerContext(font, from, to);
				// The copy must be a different object holding the same name, size and style.
				Assert.NotSame(font, copy);
				Assert.Equal(font.Name, copy.Name);
				Assert.Equal(8.25m, copy.Size);
				Assert.True(copy.Italic);
				// Copying null gives null.
				Assert.Null(Converter.CopyToServerContext(null, from, to));
			}
		}
	}
}
