using System;

namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// Provides access to the string resources.
	/// </summary>
	[Serializable()]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	internal static class ResourceUtility
	{
		/// <summary>
		/// Gets the string resource for the given string resource name.
		/// </summary>
		/// <param name="name">String resource name defined in Resource.resx.</param>
		/// <returns>
		/// A string that represents the named string resource.
		/// </returns>
		internal static string GetResourceString(string name)
		{
			// The resource set name is built from this type's namespace plus
			// ".Resources.Resources" and resolved against this type's assembly.
			return ESRI.ArcGIS.ADF.Resources.ResourceUtility.GetString(typeof(ResourceUtility).Namespace + ".Resources.Resources", name, typeof(ResourceUtility));
		}
	}
}
