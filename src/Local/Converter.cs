using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;

// ArcGIS objects
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Server;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Display;

using ESRI.ArcGIS.ADF.Connection;
using ESRI.ArcGIS.ADF.Connection.AGS;

namespace ESRI.ArcGIS.ADF.Connection.Local
{
	/// <summary>
	/// Provides common conversions for ArcGIS Objects to System and GDI+ Objects.
	/// </summary>
	[Serializable()]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class Converter
	{
		/// <summary>
		/// Converts an ArcGIS RGB color object into a Color in the GDI+ model.
		/// </summary>
		/// <param name="rgbColor">An ArcGIS RGB color object.</param>
		/// <returns>A Color from the GDI+ model.</returns>
		public static System.Drawing.Color FromRGBColor(IRgbColor rgbColor)
		{
			// The three-argument FromArgb gives a fully opaque colour; only red, green and blue
			// are read.
			return System.Drawing.Color.FromArgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue);
		}
		
		/// <summary>
		///  Converts a GDI+ color into an ArcGIS RGB color.
		/// </summary>
		/// <param name="color">A GDI+ color.</param>
		/// <returns>An ArcGIS RGB color object.</returns>
		public static IRgbColor ToRGBColor(System.Drawing.Color color)
		{
			IRgbColor rgbColor = new RgbColorClass();
			// The GDI+ alpha is dropped; for example ARGB (128, 255, 0, 0) becomes red 255, green
			// 0, blue 0.
			rgbColor.Red = color.R;
			rgbColor.Green = color.G;
			rgbColor.Blue = color.B;
			return rgbColor;
		}

		/// <summary>
		///  Converts a GDI+ color into an ArcGIS RGB color for use in ArcGIS Server
		/// </summary>
		/// <param name="color">A GDI+ color.</param>
		/// <returns>An ArcGIS RGB color object.</returns>
		public static IRgbColor ToRGBColor(IServerContext context, System.Drawing.Color color)
		{
			// Created inside the server context, so the object lives in that server process rather
			// than in this one as with the other overload.
			IRgbColor rgbColor = context.CreateObject("esriDisplay.RgbColor") as IRgbColor;
			rgbColor.Red = color.R;
			rgbColor.Green = color.G;
			rgbColor.Blue = color.B;
			return rgbColor;
		}

		/// <summary>
		/// Converts a GDI+ font into an ArcGIS StdFont object.
		/// </summary>
		/// <param name="font">A GDI+ font.</param>
		/// <returns>An ArcGIS StdFont object.</returns>
		public static stdole.IFontDisp ToStdFont(Font font)
		{
			stdole.IFontDisp stdFont = new stdole.StdFontClass() as stdole.IFontDisp;
			// Defaults used when font is null: Arial at size 9.
			stdFont.Name = "Arial";
			stdFont.Size = 9;
			if(font != null)
			{
				stdFont.Name = font.Name;
				stdFont.Italic = font.Italic;
				stdFont.Bold = font.Bold;
				// The size is copied without unit conversion, for example 8.25f becomes 8.25
				// regardless of the font's Unit.
				stdFont.Size = Convert.ToDecimal(font.Size);
				stdFont.Strikethrough = font.Strikeout;
				stdFont.Underline = font.Underline;
			}

			return stdFont;
		}

		/// <summary>
		/// Converts a GDI+ font into an ArcGIS StdFont object.
		/// </summary>
		/// <param name="font">A GDI+ font.</param>
		/// <returns>An ArcGIS StdFont object.</returns>
		public static stdole.IFontDisp ToStdFont(IServerContext context, Font font)
		{
			// Created inside the server context, like the colour overload, so the font belongs to
			// that server process.
			stdole.IFontDisp stdFont = context.CreateObject("StdFont") as stdole.IFontDisp;
			stdFont.Name = "Arial";
			stdFont.Size = 9;
			if (font != null)
			{
				stdFont.Name = font.Name;
				stdFont.Italic = font.Italic;
				stdFont.Bold = font.Bold;
				stdFont.Size = Convert.ToDecimal(font.Size);
				stdFont.Strikethrough = font.Strikeout;
				stdFont.Underline = font.Underline;
			}

			return stdFont;
		}

		/// <summary>
		/// Copies an ArcGIS object from one server context to another.
		/// </summary>
		/// <param name="o">ArcGIS object to be copied.</param>
		/// <param name="from">Original server context.</param>
		/// <param name="to">Destination server context.</param>
		/// <returns>An object copied from the original server context to the destination server context.</returns>
		/// <remarks>
		/// The object that is returned needs to be casted to the appropriate ArcGIS type. All null parameters
		/// and exceptions will result in a null object being returned.
		/// </remarks>
		public static object CopyToServerContext(object o, IServerContext from, IServerContext to)
		{
			if(o == null)
				return null;
			// The copy is made by saving to XML in the source context and loading it in the
			// target, so the result is a separate object belonging to the target context.
			string strXML = from.SaveObject(o);
			return to.LoadObject(strXML);
		}
	}
}
