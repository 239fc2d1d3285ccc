/*
 * One interface request for CoCreateInstanceEx; pIID must stay pinned throughout the call.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF.Connection.AGS
{
	internal struct MULTI_QI
	{ 
		internal IntPtr pIID; 
		[MarshalAs(UnmanagedType.IUnknown)]
		internal object   pItf; 
		internal int   hr; 
	}; 
}
