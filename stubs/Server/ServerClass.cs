// Stand-in for the GIS server: one in-memory object that is the server, its object manager and its
// admin. Its own setup (AddConfiguration, AddAccount, Start) is for tests and the example only; Start
// registers it with the native stand-ins of ole32 (activation) and advapi32 (logon).
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Carto;

namespace ESRI.ArcGIS.Server
{
	/// <summary>
	/// The server, answering from the service configurations that its setup adds.
	/// </summary>
	[Guid("379376DB-AEA6-40d1-9491-9345E61EF6BE")]
	public class ServerClass : IServer2, IServerObjectManager2, IServerObjectAdmin
	{
		private delegate IntPtr ActivationCallback(ref Guid clsid, [MarshalAs(UnmanagedType.LPWStr)] string machineName);
		private delegate IntPtr LogonCallback([MarshalAs(UnmanagedType.LPWStr)] string userName, [MarshalAs(UnmanagedType.LPWStr)] string domain, [MarshalAs(UnmanagedType.LPWStr)] string password);

		[DllImport("ole32.dll")]
		private static extern void SetActivationCallback(ActivationCallback callback);

		[DllImport("advapi32.dll")]
		private static extern void SetLogonCallback(LogonCallback callback);

		/// <summary>
		/// Kept in static fields so that the collector never frees what native code calls.
		/// </summary>
		private static readonly ActivationCallback m_activationCallback = Activate;
		private static readonly LogonCallback m_logonCallback = LogOn;
		private static ServerClass m_started = null;
		private static string m_machineName = null;

		private List<ServerObjectConfiguration> m_configurations = new List<ServerObjectConfiguration>();
		private List<NetworkCredential> m_accounts = new List<NetworkCredential>();

		/// <summary>
		/// Adds a service configuration.
		/// </summary>
		public void AddConfiguration(string name, string typeName, bool isPooled, esriConfigurationStatus status, string[] extensions, string[] dataFrames)
		{
			m_configurations.Add(new ServerObjectConfiguration(name, typeName, isPooled, status, extensions, dataFrames));
		}

		/// <summary>
		/// Adds an account that the logon stand-in accepts.
		/// </summary>
		public void AddAccount(string domain, string userName, string password)
		{
			m_accounts.Add(new NetworkCredential(userName, password, domain));
		}

		/// <summary>
		/// Makes this the server that activation on machineName reaches, replacing an earlier one.
		/// </summary>
		public void Start(string machineName)
		{
			m_started = this;
			m_machineName = machineName;
			SetActivationCallback(m_activationCallback);
			SetLogonCallback(m_logonCallback);
		}

		private static IntPtr Activate(ref Guid clsid, string machineName)
		{
			if (m_started == null || clsid != typeof(ServerClass).GUID || !String.Equals(machineName, m_machineName, StringComparison.OrdinalIgnoreCase))
				return IntPtr.Zero;
			return Marshal.GetIUnknownForObject(m_started);
		}

		/// <summary>
		/// Answers a token, the account's position from 1, or zero for no account.
		/// </summary>
		private static IntPtr LogOn(string userName, string domain, string password)
		{
			for (int i = 0; m_started != null && i < m_started.m_accounts.Count; i++)
			{
				NetworkCredential account = m_started.m_accounts[i];
				if (String.Equals(account.UserName, userName, StringComparison.OrdinalIgnoreCase) && String.Equals(account.Domain, domain, StringComparison.OrdinalIgnoreCase) && account.Password == password)
					return new IntPtr(i + 1);
			}
			return IntPtr.Zero;
		}

		public IServerObjectManager ServerObjectManager
		{
			get { return this; }
		}

		public IServerObjectAdmin ServerObjectAdmin
		{
			get { return this; }
		}

		public IServerObjectManager get_ServerObjectManager2(string userInfo)
		{
			return this;
		}

		public IEnumServerObjectConfigurationInfo GetConfigurationInfos()
		{
			return new EnumServerObjectConfigurationInfo(m_configurations.ToArray());
		}

		public IServerObjectConfigurationInfo GetConfigurationInfo(string name, string typeName)
		{
			return Find(name, typeName);
		}

		public IServerObjectConfigurationStatus GetConfigurationStatus(string name, string typeName)
		{
			return Find(name, typeName);
		}

		public IServerContext CreateServerContext(string name, string typeName)
		{
			return new ServerContext(new MapServerClass(Find(name, typeName).DataFrames));
		}

		private ServerObjectConfiguration Find(string name, string typeName)
		{
			foreach (ServerObjectConfiguration configuration in m_configurations)
			{
				if (configuration.Name == name && configuration.TypeName == typeName)
					return configuration;
			}
			throw new COMException("No service " + name + " of type " + typeName);
		}
	}
}
