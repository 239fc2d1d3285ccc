using System;

namespace ESRI.ArcGIS.ADF.Connection
{
	/// <summary>
	/// The user, password and domain a connection impersonates.
	/// </summary>
	[Serializable()]
	public class Identity
	{
		private string m_userName = "";
		private string m_password = "";
		private string m_domain = "";

		/// <summary>
		/// Constructor for an Identity; null values are kept as "".
		/// </summary>
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="domain">Domain, or "" for none.</param>
		public Identity(string userName, string password, string domain)
		{
			m_userName = userName ?? "";
			m_password = password ?? "";
			m_domain = domain ?? "";
		}

		/// <summary>
		/// The user name.
		/// </summary>
		public string UserName
		{
			get { return m_userName; }
		}

		/// <summary>
		/// The password.
		/// </summary>
		public string Password
		{
			get { return m_password; }
		}

		/// <summary>
		/// The domain.
		/// </summary>
		public string Domain
		{
			get { return m_domain; }
		}

		/// <summary>
		/// Returns domain\userName, the user name alone without a domain, and "" without a user name.
		/// </summary>
		/// <returns>The account name.</returns>
		public override string ToString()
		{
			if (m_userName == "")
				return "";
			if (m_domain == "")
				return m_userName;
			return m_domain + "\\" + m_userName;
		}
	}
}
