/*
 * Holds user, domain and password strings, each beside its length, plus flags, in sequential
 * Unicode layout matching the native COM identity record.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
   [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)] 
   internal struct COAUTHIDENTITY
   { 
      internal string   User;
      internal int   UserLength;
      internal string   Domain; 
      internal int   DomainLength; 
      internal string   Password; 
      internal int   PasswordLength;  
      internal int  Flags;   
   }; 
}
