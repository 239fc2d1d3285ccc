using System;
using System.Resources;

namespace ESRI.ArcGIS.ADF.Resources
{
	/// <summary>
	/// Reads string resources from an assembly's resource sets.
	/// </summary>
	internal static class ResourceUtility
	{
		/// <summary>
		/// Gets a string from a resource set of the assembly that holds a given type.
		/// </summary>
		/// <param name="baseName">Name of the resource set.</param>
		/// <param name="name">String resource name.</param>
		/// <param name="type">A type of the assembly that embeds the resource set.</param>
		/// <returns>The text of the named string resource.</returns>
		internal static string GetString(string baseName, string name, Type type)
		{
			return new ResourceManager(baseName, type.Assembly).GetString(name);
		}
	}
}
