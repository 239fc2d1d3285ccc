// Stand-in for a server context of the stand-in GIS server: it makes, saves and loads the stand-in classes of this assembly.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// A context that holds a service's object and makes objects by ProgId.
	/// </summary>
	public class ServerContext : IServerContext
	{
		private object m_serverObject;

		public ServerContext(object serverObject)
		{
			m_serverObject = serverObject;
		}

		public object ServerObject
		{
			get { return m_serverObject; }
		}

		public void ReleaseContext()
		{
		}

		/// <summary>
		/// Makes a new object of the class of this assembly whose ProgId attribute is progId.
		/// </summary>
		public object CreateObject(string progId)
		{
			foreach (Type type in typeof(ServerContext).Assembly.GetTypes())
			{
				ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
				if (attribute != null && attribute.Value == progId)
					return Activator.CreateInstance(type);
			}
			throw new COMException("No class is registered for " + progId);
		}

		/// <summary>
		/// Writes an object as XML.
		/// </summary>
		public string SaveObject(object obj)
		{
			StringWriter writer = new StringWriter();
			new XmlSerializer(obj.GetType()).Serialize(writer, obj);
			return writer.ToString();
		}

		/// <summary>
		/// Makes a new object from XML, of the class of this assembly named by the root element.
		/// </summary>
		public object LoadObject(string xml)
		{
			XmlReader reader = XmlReader.Create(new StringReader(xml));
			reader.MoveToContent();
			string root = reader.LocalName;
			Type type = Array.Find(typeof(ServerContext).Assembly.GetTypes(), t => t.Name == root);
			return new XmlSerializer(type).Deserialize(reader);
		}
	}
}
