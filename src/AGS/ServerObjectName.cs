using System;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	/// <summary>
	/// This is a struct to allow for en enhanced ArcGIS Server Object name list.
	/// Now, the names won't be mangled by incorrect namespace - type splitup. 
	/// The server object name can have a namespace in it's name, that doesn't
	/// mean it's type has that namespace in it. The ServerObjectList control
	/// that returning an array of sting object names will not break on
	/// so-named objects.
	/// The struct also associates extensions with each server object name - this
	/// will make it much easier to determine if specific extensions are available
	/// at a given server object level.
	/// </summary>
	[Serializable()]
	[XmlInclude(typeof(ServerObjectName))]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class ServerObjectName 
	{		
		/// <summary>
		/// Empty strings rather than null, so a default-constructed instance yields "" for Name and
		/// Type when serialized or printed.
		/// </summary>
		private string m_name = "";
		private string m_type = "";
		/// <summary>
		/// Starts as an empty collection, but the setter accepts any value, including null, and
		/// GetServerObjectNames replaces it for each object it lists.
		/// </summary>
		private StringCollection m_exts = new StringCollection();

		/// <summary>
		/// Default constructor - serializable
		/// </summary>
		public ServerObjectName()
		{
		}

		/// <summary>
		/// Constructor for the ServerObjectName
		/// </summary>
		/// <param name="name">Server Object Name</param>
		/// <param name="type">Server Object Type</param>
		public ServerObjectName(string name, string type)
		{
			Name = name;
			Type = type;
		}

		/// <summary>
		/// Value Name - equivalent to the server object name
		/// </summary>
		public string Name
		{
			get 
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		/// <summary>
		/// Value Type - the server object type associated with the Name
		/// </summary>
		public string Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		/// <summary>
		/// Value - the (enabled) extensions of the server object
		/// </summary>
		public StringCollection Extensions
		{
			get 
			{ 
				return m_exts; 
			}
			set
			{
				m_exts = value;
			}
		}

		/// <summary>
		/// Returns the struct as a name.
		/// </summary>
		/// <returns>The full struct</returns>
		public override string ToString()
		{
			// Only the name is returned, so list controls bound to these objects show the bare
			// service name without its type.
			return m_name;
		}
	}
}
