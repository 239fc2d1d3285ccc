using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Specialized;
using System.Security.Principal;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	/// <summary>
	/// This class establishes a connection with an ArcGIS Server through the COM API. It allows for easier connection
	/// and automatically calls the appropriate initialization.
	/// </summary>
	[Serializable()]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class AGSServerConnection : IServerConnection, IDisposable
	{
		/// <summary>
		/// Live COM references are not serialized; after deserialization the instance is
		/// disconnected until Connect is called again.
		/// </summary>
		[NonSerialized()] 
		private ESRI.ArcGIS.Server.IServer m_connection = null;
		[NonSerialized()]
		private ESRI.ArcGIS.Server.IServerObjectManager m_somRCW = null;
		[NonSerialized()]
		private ESRI.ArcGIS.Server.IServerObjectAdmin m_soaRCW = null;

		/// <summary>
		/// When true, Connect caches the manager and admin wrappers and Dispose releases them as
		/// well; otherwise Dispose releases only the server object.
		/// </summary>
		private bool m_releaseServerOnDispose = false;

		/// <summary>
		/// Guards Dispose so the COM objects are released at most once; impersonation is still
		/// undone on every call.
		/// </summary>
		private bool m_disposing = false;
		private string m_host = "";
		private string m_userInfo = "";
		private ArrayList m_sonames = null;

		Identity m_identity;
		[NonSerialized()]
		Impersonation m_impersonation; 

		/// <summary>
		/// Default (serializable) construtor for an AGSServerConnection.
		/// </summary>
		public AGSServerConnection()
		{
			// Every other constructor chains here, so m_impersonation exists before Connect uses
			// it.
			m_impersonation = new Impersonation();
		}

		/// <summary>
		/// Deserialization runs no constructor, so m_impersonation is created here for Connect.
		/// </summary>
		[System.Runtime.Serialization.OnDeserialized()]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			m_impersonation = new Impersonation();
		}

		/// <summary>
		/// Constructor for an AGSServerConnection.
		/// </summary>
		/// <param name="host">Full URL endpoint of ArcGIS Server (http://server:port/arcgis/com).</param>
		public AGSServerConnection(string host, Identity identity):this()
		{
			Host = host;
			m_identity = identity;
		}

		/// <summary>
		/// Constructor for an AGSServerConnection.
		/// </summary>
		/// <param name="host">Full URL endpoint of ArcGIS Server (http://server:port/arcgis/com).</param>
		public AGSServerConnection(string host, Identity identity, string userInfo) : this(host, identity)
		{
			m_userInfo = userInfo;
		}

		/// <summary>
		/// Constructor for an AGSServerConnection.
		/// </summary>
		/// <param name="host">Full URL endpoint of ArcGIS Server (http://server:port/arcgis/com).</param>
		public AGSServerConnection(string host, Identity identity, bool connect, bool releaseServerOnDispose) : this(host, identity)
		{
			// Set before Connect, because Connect reads it to decide whether to cache the manager
			// and admin wrappers.
			m_releaseServerOnDispose = releaseServerOnDispose;
			if (connect)
				Connect();
		}

		/// <summary>
		/// Constructor for an AGSServerConnection.
		/// </summary>
		/// <param name="host">Full URL endpoint of ArcGIS Server (http://server:port/arcgis/com).</param>
		/// <param name="connect">A boolean value indicating that the object should make the connection
		/// to the server upon instance creation.</param>
		public AGSServerConnection(string host, Identity identity, bool connect) : this(host, identity)
		{
			if (connect)
				Connect();
		}

		/// <summary>
		/// Constructor for an AGSServerConnection.
		/// </summary>
		/// <param name="host">Full URL endpoint of ArcGIS Server (http://server:port/arcgis/com).</param>
		/// <param name="connect">A boolean value indicating that the object should make the connection
		/// to the server upon instance creation.</param>
		public AGSServerConnection(string host, Identity identity, string userInfo, bool connect) : this(host, identity, userInfo)
		{
			if (connect)
				Connect();
		}

		public AGSServerConnection(string host, Identity identity, string userInfo, bool connect, bool releaseServerOnDispose) : this(host, identity, userInfo)
		{
			// Set before Connect for the same reason as in the four-argument constructor.
			m_releaseServerOnDispose = releaseServerOnDispose;
			if (connect)
				Connect();
		}

		/// <summary>
		/// Standard destructor called when garbage collected by the CLR.
		/// </summary>
		~AGSServerConnection()
		{
			Dispose(false);
		}

		/// <summary>
		/// Standard method for calling the Dispose method, should be used by the client to eliminate
		/// the connection to the ArcGIS Server.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose method that performs the released of the com objects.
		/// </summary>
		/// <param name="disposing">Indicates whether Dispose is being called by the client or CLR (due to garbage collection).</param>
		protected virtual void Dispose(bool disposing)
		{
			if(!m_disposing)
			{
				if(m_connection != null)
					ComReleaser.ReleaseCOMObject(m_connection);

				// The cached wrappers are only filled when this flag was already set during
				// Connect.
				if (m_releaseServerOnDispose)
				{
					if (m_somRCW != null)
						ComReleaser.ReleaseCOMObject(m_somRCW);
					if (m_soaRCW != null)
						ComReleaser.ReleaseCOMObject(m_soaRCW);
				}
				
				m_disposing = true;
			}
			// Impersonation is undone only when an identity is present, matching the condition
			// under which Connect started it.
			if(m_impersonation != null)
			{
				if(m_impersonation.IsImpersonating)
				{
					if(m_identity!=null)
					{
						m_impersonation.UndoImpersonation();
					}
				}
			}
		}

		/// <summary>
		/// A string specifying the Host of the server to connect.
		/// </summary>
		public string Host
		{
			get 
			{
				// Host may be assigned null; the getter turns it into "" so Length and string
				// comparisons do not throw.
				if ( m_host == null )
				{
					m_host = "";
				}
				return m_host; 
			}
			set
			{
				m_host = value;
			}
		}

		/// <summary>
		/// The IServerConnection interface to the server connection.
		/// </summary>
		public ESRI.ArcGIS.Server.IServerObjectManager ServerObjectManager
		{
			get 
			{
				// Null before Connect, or when Connect could not obtain a server object.
				if (m_connection == null)
					return null;
				// Without user info the cached manager is preferred; it only exists when
				// m_releaseServerOnDispose was set during Connect.
				if(String.IsNullOrEmpty(m_userInfo))
				{
					if(m_somRCW != null)
						return m_somRCW;
					return m_connection.ServerObjectManager;
				}
				else
				{
					// With user info the manager is requested for that user through IServer2, and
					// the result is not cached, so each access makes a new call.
					ESRI.ArcGIS.Server.IServer2 server2 = m_connection as ESRI.ArcGIS.Server.IServer2;
					if (server2 == null)
						throw new InvalidCastException();

					return server2.get_ServerObjectManager2(m_userInfo);
				}
			}
		}

		/// <summary>
		/// The IServerConnection interface to the server connection.
		/// </summary>
		public ESRI.ArcGIS.Server.IServerObjectAdmin ServerObjectAdmin
		{
			get 
			{
				if(m_connection == null)
					return null;

				return m_connection.ServerObjectAdmin;
			}
		}

		/// <summary>
		/// Connects to the server specified in the Host property.
		/// </summary>
		public void Connect()
		{
			Connect(false);
		}

		/// <summary>
		/// Failures are ignored and the fields stay null; ServerObjectManager then falls back to
		/// asking m_connection each time.
		/// </summary>
		private void CacheSomAndSoAdminRCWs()
		{
			try 
			{
				m_somRCW = m_connection.ServerObjectManager;
				m_soaRCW = m_connection.ServerObjectAdmin;
			} 
			catch 
			{
			}
		}


		/// <summary>
		/// Connects to the server specified in the Host property.
		/// </summary>
		/// <param name="throwExceptionOnUnauthorizedAccess">Boolean indicating whether an UnauthorizedAccessException
		/// should be thrown if unauthorized access was attempted.</param>
		public void Connect(bool throwExceptionOnUnauthorizedAccess)
		{
			// Check to make sure there is a host specified and a com connection to the server (if it exists)
			if(this.Host.Length > 0) 
			{
				// Set Identity
				using(ComHelper helper = new ComHelper()) 
				{
					//if we have an identity and it is valid, impersonate
					if (m_identity!=null && !String.IsNullOrEmpty(m_identity.ToString()) && !m_impersonation.IsImpersonating)
					{
						// Impersonation is attempted only with both a user name and a password,
						// and not again while already impersonating; otherwise the call runs under
						// the current thread identity.
						if( (m_identity.UserName!="") && (m_identity.Password!="")  )
						{
							m_impersonation.IdentityObject(m_identity);
							if(!m_impersonation.Impersonate())
							{
								throw new ImpersonationException(ResourceUtility.GetResourceString("ServerConnectionExceptionServerCouldNotAuthenticateSuppliedIdentity"));
							}
						}
					}
					
                    // Created after impersonation so the remote activation runs under that
                    // identity. When access failures are not thrown, m_connection can be null here
                    // without an exception.
                    m_connection = helper.CreateServerConnection(m_host, throwExceptionOnUnauthorizedAccess);
					// Caching must follow creation because it reads m_connection.
					if (m_releaseServerOnDispose)
						CacheSomAndSoAdminRCWs();

					// User info needs IServer2; checking here makes Connect fail rather than the
					// first ServerObjectManager access.
					if(!String.IsNullOrEmpty(this.m_userInfo))
					{
						ESRI.ArcGIS.Server.IServer2 server2 = m_connection as ESRI.ArcGIS.Server.IServer2;
						if (server2 == null)
							throw new InvalidCastException();
					}
				}
			}
			else
			{
				// A null or empty host throws before any impersonation or COM call.
				throw new ServerHostNullException();
			}
		}

		/// <summary>
		/// Property whether the object is connected to the server or not.
		/// </summary>
		public bool IsConnected
		{
			get 
			{
				// Only reports whether a server object was obtained; the remote server is not
				// contacted.
				return (m_connection != null);
			}
		}

		/// <summary>
		/// Method to check to see if the host connection is connected.
		/// </summary>
		/// <returns>A boolean value indicating whether the connection is alive or not.</returns>
		public bool IsAlive()
		{
			// Same test as IsConnected; no remote call is made.
			return (m_connection != null);						
		}

		/// <summary>
		/// Method to obtain a list of server object names from the server that are running and enabled.
		/// </summary>
		/// <returns>An struct ServerObjectName array.</returns>
		public ServerObjectName[] GetServerObjectNames()
		{
			return GetServerObjectNames(null);
		}

		/// <summary>
		/// Method to obtain a list of server objects of the type specified that are running and enabled.
		/// </summary>
		/// <param name="serverObjectType">The type of server object needed. Example: "MapServer".</param>
		/// <returns>An struct ServerObjectName array.</returns>
		public ServerObjectName[] GetServerObjectNames(string serverObjectType)
		{
			// Cleared first so a call on a disconnected instance returns an empty array rather
			// than the previous result.
			m_sonames = null;

			if ((Host != "") && m_connection != null)
			{
				ServerObjectName sonm;

				ESRI.ArcGIS.Server.IEnumServerObjectConfigurationInfo soEnum = this.ServerObjectManager.GetConfigurationInfos();
				//Get the Number of soConfigInfos to determine the size of the List we need to just init our List to that value
				m_sonames = new ArrayList(soEnum.Count);
				ESRI.ArcGIS.Server.IServerObjectConfigurationInfo soConfigInfo = soEnum.Next();

				// Without IServerObjectManager2 no status can be read, so nothing counts as
				// started and the result is empty.
				ESRI.ArcGIS.Server.IServerObjectManager2 serverObjectManager2 = this.ServerObjectManager as ESRI.ArcGIS.Server.IServerObjectManager2;

				while (soConfigInfo != null)
				{
					// Make sure we only get the started server objects.
					bool isStarted = false;
					if (serverObjectManager2 != null)
					{
						ESRI.ArcGIS.Server.IServerObjectConfigurationStatus soStatus = serverObjectManager2.GetConfigurationStatus(soConfigInfo.Name, soConfigInfo.TypeName);
						// Only esriCSStarted passes; every other status is left out.
						if (soStatus.Status == ESRI.ArcGIS.Server.esriConfigurationStatus.esriCSStarted)
							isStarted = true;
					}

					if (isStarted)
					{
						sonm = new ServerObjectName();

						// A null type means no filtering; the type comparison is exact and
						// case-sensitive.
						if (serverObjectType != null)
						{
							if (soConfigInfo.TypeName == serverObjectType)
							{
								sonm.Name = soConfigInfo.Name;
								sonm.Type = soConfigInfo.TypeName;
								sonm.Extensions = GetExtensionsForServerObject(soConfigInfo.Name, soConfigInfo.TypeName);
								m_sonames.Add(sonm);
							}
						}
						else
						{
							sonm.Name = soConfigInfo.Name;
							sonm.Type = soConfigInfo.TypeName;
							sonm.Extensions = GetExtensionsForServerObject(soConfigInfo.Name, soConfigInfo.TypeName);
							m_sonames.Add(sonm);
						}
					}

					soConfigInfo = soEnum.Next();
				}
				
				// The wrapper that Connect cached is shared by this connection and released in Dispose.
				if (serverObjectManager2 != m_somRCW)
					ComReleaser.ReleaseCOMObject(serverObjectManager2);
				ComReleaser.ReleaseCOMObject(soEnum);
				ComReleaser.ReleaseCOMObject(soConfigInfo);
				soEnum = null;
				soConfigInfo = null;
				serverObjectManager2 = null;
			}

			if (m_sonames != null)
			{
				// Copied into a typed array so callers never receive the internal ArrayList.
				ServerObjectName[] sons = new ServerObjectName[m_sonames.Count];
				m_sonames.CopyTo(sons);
				return sons;
			}
			else
			{
				return new ServerObjectName[0];
			}
		}

		/// <summary>
		/// Returns the extensions on a give server object
		/// </summary>
		/// <param name="sonm">ServerObjectName struct containing information about given server object</param>
		/// <returns>Extensions</returns>
		public StringCollection GetExtensionsForServerObject(ServerObjectName sonm)
		{
			return GetExtensionsForServerObject(sonm.Name, sonm.Type);
		}

		/// <summary>
		/// Returns the extensions on the given server object
		/// </summary>
		/// <param name="serverObjectName">string specifying a server object</param>
		/// <param name="serverObjectType">string specifying the type of the server object</param>
		/// <returns>StringCollection of extension names</returns>
		public StringCollection GetExtensionsForServerObject(string serverObjectName, string serverObjectType)
		{
			StringCollection extCol = new StringCollection();
		
			ESRI.ArcGIS.Server.IServerObjectManager2 som2 = this.ServerObjectManager as ESRI.ArcGIS.Server.IServerObjectManager2;
			// Returns null, not an empty collection, when the manager lacks IServerObjectManager2;
			// callers must tell this apart from "no extensions".
			if (som2 == null)
				return null;

			ESRI.ArcGIS.Server.IServerObjectConfigurationInfo2 soci2 = som2.GetConfigurationInfo(serverObjectName, serverObjectType) as ESRI.ArcGIS.Server.IServerObjectConfigurationInfo2;
			ESRI.ArcGIS.esriSystem.IEnumBSTR soExt = soci2.Extensions;
			string name = soExt.Next();
			// The enumerator signals its end with null.
			while(name != null)
			{
				extCol.Add(name);
				name = soExt.Next();
			}

			ComReleaser.ReleaseCOMObject(soci2);
			
			return extCol;
		}

		/// <summary>
		/// This method returns an array containing the data frames from a MapServer object. The serverObject should not include the object's type (Example: MyMap).
		/// </summary>		
		/// <param name="serverObject">A string indicating the server object name to obtain the data frames. This should not include the type.</param>
		/// <returns>An array of data frames.</returns>
		public string[] GetDataFramesFromMapServerObject(string serverObject)
		{
			// Null and "" are both rejected; the name must exclude the type because MapServer is
			// supplied as the type below.
			if (serverObject == null || serverObject == "")
				throw new ArgumentNullException(ResourceUtility.GetResourceString("ServerConnectionExceptionServerObject"), ResourceUtility.GetResourceString("ServerConnectionExceptionServerObjectNameCannotBeNull"));			
			
			string[] maps = null;

			// Returns null, not an empty array, when the host is empty or there is no connection.
			if (this.Host != "" && m_connection != null)
			{
				// Get map's focus map name
				ESRI.ArcGIS.Server.IServerObjectManager som = this.ServerObjectManager;
				ESRI.ArcGIS.Server.IServerContext ctxt = som.CreateServerContext(serverObject, Constants.AGS_MAPSERVER_TYPE);
				if(ctxt == null)
					return null;
				ESRI.ArcGIS.Carto.IMapServer mapServer = ctxt.ServerObject as ESRI.ArcGIS.Carto.IMapServer;
				// Names are read before ReleaseContext, since the map server belongs to that
				// context.
				maps = GetDataFramesFromMapServerObject(mapServer);
				ctxt.ReleaseContext();

				if (som != m_somRCW)
					ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(som);
				ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(ctxt);
				ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(mapServer);
			}

			return maps;
		}

		/// <summary>
		/// This method returns an array containing the data frames from a MapServer object. The serverObject should not include the object's type (Example: MyMap).
		/// </summary>		
		/// <param name="serverObject">A string indicating the server object name to obtain the data frames. This should not include the type.</param>
		/// <param name="forOneDataFrameReturnNameAsDefault">Indicates whether it should return the default map name or the actual map name;</param>
		/// <returns>An array of data frames.</returns>
		public string[] GetDataFramesFromMapServerObject(string serverObject, bool forOneDataFrameReturnNameAsDefault)
		{
			// Same checks and order of steps as the single-argument overload.
			if (serverObject == null || serverObject == "")
				throw new ArgumentNullException(ResourceUtility.GetResourceString("ServerConnectionExceptionServerObject"), ResourceUtility.GetResourceString("ServerConnectionExceptionServerObjectNameCannotBeNull"));			

			string[] maps = null;

			if (this.Host != "" && m_connection != null)
			{
				// Get map's focus map name
				ESRI.ArcGIS.Server.IServerObjectManager som = this.ServerObjectManager;
				ESRI.ArcGIS.Server.IServerContext ctxt = som.CreateServerContext(serverObject, Constants.AGS_MAPSERVER_TYPE);
				if(ctxt == null)
					return null;
				ESRI.ArcGIS.Carto.IMapServer mapServer = ctxt.ServerObject as ESRI.ArcGIS.Carto.IMapServer;
				maps = GetDataFramesFromMapServerObject(mapServer, forOneDataFrameReturnNameAsDefault);
				ctxt.ReleaseContext();

				if (som != m_somRCW)
					ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(som);
				ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(ctxt);
				ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(mapServer);
			}

			return maps;
		}

		/// <summary>
		/// Returns a MapServerDataFrames struct containing an array of data frames of the map service, and contextual information required to use the style-based
		/// map rendering methods on the MapServerCtrl base class.
		/// </summary>
		/// <param name="serverObject"> A IMapServer interface reference.</param>
		/// <returns>An array of data frames.</returns>
		public string[] GetDataFramesFromMapServerObject(ESRI.ArcGIS.Carto.IMapServer serverObject)
		{
			if(serverObject == null)
				throw new System.ArgumentNullException("serverObject", "Server Object cannot be null");

			// One name per data frame in index order; zero frames gives an empty array.
			int mapCount = serverObject.MapCount;
			string[] mapNames = new string[mapCount];
			for(int i=0; i<mapCount; i++)
				mapNames[i] = serverObject.get_MapName(i);

			return mapNames;
		}

		/// <summary>
		/// Returns an array of strings indicating the data frames in the map service.
		/// </summary>
		/// <param name="serverObject">A MapServer interface reference.</param>
		/// <param name="forOneDataFrameReturnNameAsDefault">Indicates whether it should return the default map name or the actual map name;</param>
		/// <returns>A string array of data frames.</returns>
		public string[] GetDataFramesFromMapServerObject(ESRI.ArcGIS.Carto.IMapServer serverObject, bool forOneDataFrameReturnNameAsDefault)
		{
			if(serverObject == null)
				throw new System.ArgumentNullException("serverObject", "Server Object cannot be null");

			int mapCount = serverObject.MapCount;
			string[] mapNames = new string[mapCount];
			// Only with exactly one frame and the flag set is the name replaced by "(default)";
			// with two or more frames the real names are always returned.
			if(mapCount == 1 && forOneDataFrameReturnNameAsDefault != false)
				mapNames[0] = Constants.DEFAULT_FOCUS_MAP;
			else
			{
				for(int i=0; i<mapCount; i++)
					mapNames[i] = serverObject.get_MapName(i);
			}

			return mapNames;
		}

		private ESRI.ArcGIS.Server.IServerObjectConfigurationInfo getSOConfig(string soName, string soType)
		{
			// Connects on demand; Connect throws for an empty host.
			if(m_connection == null)
				Connect();

			// Connect can return without a connection, for example when access was denied and that
			// exception was suppressed.
			if(m_connection == null)
				throw new Exception(ResourceUtility.GetResourceString("ServerConnectionExceptionUnableToConnectToServer"));

			// Any lookup failure yields null, which the IsMapServer, IsGeocodeServer and
			// IsGPServer checks treat as "not of that type".
			try
			{
				ESRI.ArcGIS.Server.IServerObjectManager som = this.ServerObjectManager;
				return som.GetConfigurationInfo(soName, soType);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Checks to see if the supplied service is a MapServer. This does not validate if the service is started.
		/// </summary>
		/// <param name="service">A string indicating the name of the service to check.</param>
		/// <returns>A bool indicating the search outcome.</returns>
		public bool IsMapServer(string service)
		{
		
			ESRI.ArcGIS.Server.IServerObjectConfigurationInfo soConfig = getSOConfig(service, Constants.AGS_MAPSERVER_TYPE);
			// Only the existence of a configuration is checked, so a stopped service still counts.
			bool isMapServer = !(soConfig == null);
			ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(soConfig);
			return isMapServer;
		}

		/// <summary>
		/// Checks to see if the supplied service is a GeocodeServer. This does not validate if the service is started.
		/// </summary>
		/// <param name="service">A string indicating the name of the service to check.</param>
		/// <returns>A bool indicating the search outcome.</returns>
		public bool IsGeocodeServer(string service)
		{
			ESRI.ArcGIS.Server.IServerObjectConfigurationInfo soConfig = getSOConfig(service, Constants.AGS_GEOCODE_TYPE);
			bool isGeocodeServer = !(soConfig == null);
			ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(soConfig);
			return isGeocodeServer;
		}

		/// <summary>
		/// Checks to see if the supplied service is a GPServer. This does not validate if the service is started.
		/// </summary>
		/// <param name="service">A string indicating the name of the service to check.</param>
		/// <returns>A bool indicating the search outcome.</returns>
		public bool IsGPServer(string service)
		{
			ESRI.ArcGIS.Server.IServerObjectConfigurationInfo soConfig = getSOConfig(service, Constants.AGS_GP_TYPE);
			bool isGPServer = !(soConfig == null);
			ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(soConfig);
			return isGPServer;
		}

		/// <summary>
		/// This method returns the type of the service supplied as input. It checks if it is a MapServer, GPServer or a GeocodeServer.
		/// </summary>
		/// <param name="service">A string indicating the name of the service to check.</param>
		/// <returns>A string array of service types.</returns>
		public System.Collections.Generic.List<string> GetServiceTypes(string service)
		{
			// One name can exist under several types, so the list may hold more than one entry,
			// always in the order MapServer, GeocodeServer, GPServer; each check is a separate
			// lookup.
			System.Collections.Generic.List<string> serviceTypes = new System.Collections.Generic.List<string>();
			if(IsMapServer(service))
				serviceTypes.Add(Constants.AGS_MAPSERVER_TYPE);
			if(IsGeocodeServer(service))
				serviceTypes.Add(Constants.AGS_GEOCODE_TYPE);
			if(IsGPServer(service))
				serviceTypes.Add(Constants.AGS_GP_TYPE);

			return serviceTypes;
		}

		/// <summary>
		/// This method returns if the pooled property of the service request.
		/// </summary>
		/// <param name="serverObjectName">A ServerObjectName holding the name and type of the service.</param>
		/// <returns>A bool indicating whether the service request is an shared service.</returns>
		public bool IsServerObjectPooled(ServerObjectName serverObjectName)
		{
			return IsServerObjectPooled(serverObjectName.Name, serverObjectName.Type);
		}

		/// <summary>
		/// This method returns if the pooled property of the service request.
		/// </summary>
		/// <param name="serverObjectName">A string indicating the name of the service.</param>
		/// <param name="serverObjectType">A string indicating the type of the service</param>
		/// <returns>A bool indicating whether the service request is an shared service.</returns>
		public bool IsServerObjectPooled(string serverObjectName, string serverObjectType)
		{
			ESRI.ArcGIS.Server.IServerObjectConfigurationInfo soConfig = getSOConfig(serverObjectName, serverObjectType);

			bool isPooled = soConfig != null && soConfig.IsPooled;

			ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(soConfig);

			return isPooled;
		}
	}
}
