using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// Runs the current thread under an identity, through the Windows logon calls.
	/// </summary>
	public class Impersonation
	{
		[DllImport("advapi32.dll", CharSet=CharSet.Unicode, SetLastError=true)]
		private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);

		[DllImport("advapi32.dll", SetLastError=true)]
		private static extern bool ImpersonateLoggedOnUser(IntPtr hToken);

		[DllImport("advapi32.dll", SetLastError=true)]
		private static extern bool RevertToSelf();

		/// <summary>
		/// Named without ".dll": Mono's own configuration maps every "kernel32.dll" import to itself.
		/// </summary>
		[DllImport("kernel32", SetLastError=true)]
		private static extern bool CloseHandle(IntPtr hObject);

		private const int LOGON32_LOGON_INTERACTIVE = 2;
		private const int LOGON32_PROVIDER_DEFAULT = 0;

		private Identity m_identity = null;
		private IntPtr m_token = IntPtr.Zero;
		private bool m_isImpersonating = false;

		/// <summary>
		/// Sets the identity that Impersonate logs on with.
		/// </summary>
		/// <param name="identity">The identity to impersonate.</param>
		public void IdentityObject(Identity identity)
		{
			m_identity = identity;
		}

		/// <summary>
		/// True from a successful Impersonate until UndoImpersonation.
		/// </summary>
		public bool IsImpersonating
		{
			get { return m_isImpersonating; }
		}

		/// <summary>
		/// Logs on with the identity and impersonates it on the current thread.
		/// </summary>
		/// <returns>False when the logon or the impersonation fails.</returns>
		public bool Impersonate()
		{
			IntPtr token;
			if (!LogonUser(m_identity.UserName, m_identity.Domain, m_identity.Password, LOGON32_LOGON_INTERACTIVE, LOGON32_PROVIDER_DEFAULT, out token))
				return false;
			if (!ImpersonateLoggedOnUser(token))
			{
				CloseHandle(token);
				return false;
			}
			m_token = token;
			m_isImpersonating = true;
			return true;
		}

		/// <summary>
		/// Reverts the thread to its own identity and closes the logon token.
		/// </summary>
		public void UndoImpersonation()
		{
			RevertToSelf();
			CloseHandle(m_token);
			m_token = IntPtr.Zero;
			m_isImpersonating = false;
		}
	}
}
