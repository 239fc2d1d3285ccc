/*
 * Native COM authentication settings in sequential layout; pAuthIdentityData is a bare pointer, so
 * any identity record must sit in unmanaged memory first.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)] 
      internal struct COAUTHINFO
   { 
      internal uint dwAuthnSvc; 
      internal uint dwAuthzSvc; 
      internal string pwszServerPrincName; 
      internal uint dwAuthnLevel; 
      internal uint dwImpersonationLevel; 
      internal IntPtr pAuthIdentityData;   
      internal uint dwCapabilities; 
   };
}
