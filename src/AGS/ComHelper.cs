using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS;
using ESRI.ArcGIS.Server;
using ESRI.ArcGIS.ADF.Connection;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	/// <summary>
	/// Connects to ArcGIS Server using the COM API.
	/// </summary>
	internal class ComHelper : IDisposable
	{
		/// <summary>
		/// PreserveSig=false turns a failing HRESULT into an exception, so an unregistered progId
		/// throws instead of returning an empty Guid.
		/// </summary>
		[DllImport("ole32.dll", CharSet=CharSet.Unicode, PreserveSig=false)] 
		private static extern void CLSIDFromProgIDEx(string lpszProgID, out Guid pclsid); 

		/// <summary>
		/// Also PreserveSig=false, so activation failures surface as exceptions, which
		/// CreateRemoteInstance catches.
		/// </summary>
		[DllImport("ole32.dll",PreserveSig=false)]
		private static extern void CoCreateInstanceEx([MarshalAs(UnmanagedType.LPStruct)]Guid rclsid, 
			[MarshalAs(UnmanagedType.IUnknown)]object punkOuter, 
			uint dwClsCtx, 
			[In()]ref COSERVERINFO pserverInfo, 
			uint cmq, 
			[In(),Out()] MULTI_QI[] pResults); 

		/// <summary>
		/// Interface requested for the single MULTI_QI entry; any other interface is obtained later
		/// through a cast.
		/// </summary>
		private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046"); 
	
		private const uint RPC_C_AUTHN_DEFAULT = 0xFFFFFFFF; 
		private const uint RPC_C_AUTHZ_DEFAULT = 0xFFFFFFFF; 
		private const uint RPC_C_AUTHN_LEVEL_DEFAULT = 0; 
		private const uint RPC_C_IMP_LEVEL_IMPERSONATE = 3; 
		private const uint EOAC_NONE = 0;
		/// <summary>
		/// Forces activation on the machine named in COSERVERINFO rather than in process or
		/// locally.
		/// </summary>
		private const uint CLSCTX_REMOTE_SERVER = 0x10;

		private bool m_disposed = false;

		/// <summary>
		/// Creates a new ComHelper object.
		/// </summary>
		public ComHelper()
		{
		}

		/// <summary>
		/// Finalizer for the ComHelper object, is called when released and disposed of by the garbage
		/// collector at a non-deterministic time.
		/// </summary>
		~ComHelper()
		{
			Dispose(false);
		}

		/// <summary>
		/// Instantiates a remote instance of an object by progId. This progId is registered on the
		/// remote server version of the ArcGIS Server.
		/// </summary>
		/// <param name="progId">Program Id of the remote object.</param>
		/// <param name="serverName">Server name to host object</param>
		/// <returns>Instance of the remote object.</returns>
		public object CreateRemoteInstance(string progId, string serverName)
		{
			return CreateRemoteInstance(progId, serverName, false);
		}

		/// <summary>
		/// Instantiates a remote instance of an object by progId. This progId is registered on the
		/// remote server version of the ArcGIS Server.
		/// </summary>
		/// <param name="progId">Program Id of the remote object.</param>
		/// <param name="serverName">Server name to host object</param>
		/// <param name="throwExceptionOnUnauthorizedAccess">Boolen flag indicating whether to throw an UnauthorizedAcessException.</param> 
		/// <returns>Instance of the remote object.</returns>
		public object CreateRemoteInstance(string progId, string serverName, bool throwExceptionOnUnauthorizedAccess)
		{
			// Get CLSID for ProgID 
			Guid clsid; 
			// Resolved through the local registry, so the progId must be registered on this
			// machine even though the object is created remotely.
			CLSIDFromProgIDEx(progId, out clsid);

			// Create an instance on the specified server
			return CreateRemoteInstance(clsid, serverName, throwExceptionOnUnauthorizedAccess);
		}

		/// <summary>
		/// Instantiates a remote instance of an object by its clsid. This progId is registered on the
		/// remote server version of the ArcGIS Server.
		/// </summary>
		/// <param name="clsid">Class Id of the object.</param>
		/// <param name="serverName">Server name to host object</param>
		/// <returns>Instance of the remote object.</returns>
		public object CreateRemoteInstance(Guid clsid, string serverName)
		{
			return CreateRemoteInstance(clsid, serverName, false);
		}

		/// <summary>
		/// Instantiates a remote instance of an object by its clsid. This progId is registered on the
		/// remote server version of the ArcGIS Server.
		/// </summary>
		/// <param name="clsid">Class Id of the object.</param>
		/// <param name="serverName">Server name to host object</param>
		/// <param name="throwExceptionOnUnauthorizedAccess">Boolen flag indicating whether to throw an UnauthorizedAcessException.</param> 
		/// <returns>Instance of the remote object.</returns>
		public object CreateRemoteInstance(Guid clsid, string serverName, bool throwExceptionOnUnauthorizedAccess)
		{
			// Prepare COSERVERINFO struct
			COSERVERINFO csi = new COSERVERINFO(); 
			csi.pwszName = serverName; 
			// IntPtr.Zero means default activation security with no explicit credentials; the
			// identity comes from the calling thread, which Connect may be impersonating.
			csi.pAuthInfo = System.IntPtr.Zero; 
			csi.dwReserved1 = 0; 
			csi.dwReserved2 = 0; 

			// Pepare array of MULTI_QI structs 
			MULTI_QI[] mq = new MULTI_QI[1]; 
			mq[0] = new MULTI_QI();

			// Pin the iid so it is not moved by the garbage collector
			GCHandle gch = new GCHandle();

			// Create instance on remote machine
			try
			{
				// Pinned because native code reads the IID through a raw pointer, and an unpinned
				// boxed Guid could move during the call.
				gch = GCHandle.Alloc(IID_IUnknown, GCHandleType.Pinned); 
				mq[0].pIID = gch.AddrOfPinnedObject(); 
				mq[0].hr = 0; 
				mq[0].pItf = null; 

				CoCreateInstanceEx(clsid, null, CLSCTX_REMOTE_SERVER, ref csi, 1, mq); 
			}
			catch(System.UnauthorizedAccessException ex)
			{
				// Access failures are rethrown only when requested; otherwise, like every other
				// failure, they are written to the console and null is returned.
				System.Console.WriteLine(ex.ToString());
				if(throwExceptionOnUnauthorizedAccess)
					throw ex;
			}
			catch(System.Exception ex)
			{
				System.Console.WriteLine(ex.ToString());
			}
			finally
			{
				if(gch.IsAllocated)
				{
					gch.Free();
					ReleaseCOMObject(gch);
					ReleaseCOMObject(csi);
				}
			}

			// Null when activation failed and the exception was swallowed.
			return mq[0].pItf; 
		}

		/// <summary>
		/// Creates a server connection to the desired ArcGIS Server machine.
		/// </summary>
		/// <param name="serverName">String containing the server name</param>
		/// <returns>An instance of the server where object can be created.</returns>
		/// <example>This example shows how to initialize an instance of an ArcGIS server.
		/// <code>
		/// //Create an instance of a helper object to assist with connection.
		/// ComHelper comHelper = new ComHelper();
		/// IServer server = comHelper.CreateServerConnection("gisserver01");
		/// </code>
		/// </example>
		public IServer CreateServerConnection(string serverName)
		{
			return CreateServerConnection(serverName, false);
		}

		/// <summary>
		/// Creates a server connection to the desired ArcGIS Server machine.
		/// </summary>
		/// <param name="serverName">String containing the server name</param>
		/// <param name="throwExceptionOnUnauthorizedAccess">Boolean flag indicating whether to throw an UnauthorizedAccessException.</param>
		/// <returns>An instance of the server where object can be created.</returns>
		public IServer CreateServerConnection(string serverName, bool throwExceptionOnUnauthorizedAccess)
		{
			// Create Manager object on remote machine
			Guid serverGUID = new Guid("379376DB-AEA6-40d1-9491-9345E61EF6BE");
			// The returned object is cast to IServer; a null result stays null, so callers see a
			// missing connection rather than an exception.
			object server = CreateRemoteInstance(serverGUID, serverName, throwExceptionOnUnauthorizedAccess);
				
			IServer serverConnection = (IServer)server;
			// Initialize the server connection
			// Runs on every connection, after the remote instance has been created.
			RuntimeManager.Bind(ESRI.ArcGIS.ProductCode.Server);

			return serverConnection;
		}

		/// <summary>
		/// Creates a server connection to the desired ArcGIS Server machine.
		/// </summary>
		/// <param name="serverName">String containing the server name</param>
		/// <returns>An instance of the server where object can be created.</returns>
		/// <example>This example shows how to initialize an instance of an ArcGIS server.
		/// <code>
		/// //Create an instance of a helper object to assist with connection.
		/// ComHelper comHelper = new ComHelper();
		/// IServer server = comHelper.CreateServerConnection("gisserver01");
		/// </code>
		/// </example>
		public IServer CreateServerConnectionFromActivator(string serverName)
		{

			AppDomain domain = AppDomain.CurrentDomain;

			// Set the PrincipalPolicy of the AppDomain to WindowsPrincipal.
			// The security context where the call is made will be passed
			// across the remotable COM boundary
			domain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);

			Type serverType = System.Type.GetTypeFromCLSID(typeof(ServerClass).GUID, serverName, false);
			// The "as" cast yields null when the created object does not implement IServer.
			IServer serverConnection = System.Activator.CreateInstance(serverType) as IServer;
			return serverConnection;
		}

		/// <summary>
		/// A method to release a COM object.
		/// </summary>
		/// <param name="o">COM object to release.</param>
		public void ReleaseCOMObject(object o)
		{
			ComReleaser.ReleaseCOMObject(o);
		}

		/// <summary>
		/// Method to release unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Method for releasing unmanaged resources.
		/// </summary> 
		/// <param name="disposing">A boolean value indicating whether the object is being called deterministically or non-deterministically.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(!m_disposed)
			{
			}

		}
	}
}
