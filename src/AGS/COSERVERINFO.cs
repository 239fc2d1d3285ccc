/*
 * Names the remote machine for CoCreateInstanceEx; CreateRemoteInstance leaves pAuthInfo zero, so
 * default authentication applies.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)] 
		internal struct COSERVERINFO
	{ 
		internal uint dwReserved1; 
		internal string pwszName;  
		internal IntPtr pAuthInfo;  
		internal uint dwReserved2;  
	}; 
}
