using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ADF
{
	/// <summary>
	/// Object to assist in the proper release of COM objects from the correct runtime. The main entry
	/// points are either through creating an instance of a ComReleaser and making calls to ManageLifetime
	/// for all desired COM objects or through accessing the static method ReleaseCOMObject.
	/// </summary>
	[Serializable()]
	[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class ComReleaser : IDisposable
	{
		private ArrayList m_array = null;

		/// <summary>
		/// Creates a new ComReleaser object to assist with releasing COM objects.
		/// </summary>
		public ComReleaser()
		{
			// The synchronized wrapper lets ManageLifetime be called from several threads on one
			// instance.
			m_array = ArrayList.Synchronized(new ArrayList());
		}

		/// <summary>
		/// Finalizer for the ComReleaser object, is called when released and disposed of by the garbage
		/// collector at a non-deterministic time.
		/// </summary>
		~ComReleaser()
		{
			Dispose(false);
		}

		/// <summary>
		/// Adds a new COM object to the list of objects to be released.
		/// </summary>
		/// <param name="o">Object to be managed.</param>
		public void ManageLifetime(object o)
		{
			// Null and non-COM objects are accepted here and skipped at release time.
			m_array.Add(o);
		}

		/// <summary>
		/// Must be explicitly called to both dispose and finalize this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Overridden function that is called when releasing the COM objects managed by this object.
		/// </summary>
		/// <param name="disposing">Indicates whether Dispose is being called deterministically or non-deterministically.</param>
		protected virtual void Dispose(bool disposing)
		{
			// A second Dispose finds the list already cleared and has nothing left to release.
			if(m_array == null)
				return;
			int nCOMObjectCount = m_array.Count;
			for(int i=0; i<nCOMObjectCount; i++)
			{
				if(m_array[i] != null)
				{
					// The loop runs until the wrapper count reaches zero, so every reference this
					// process holds is dropped, not just one.
					if(Marshal.IsComObject(m_array[i]))
					{
						while (Marshal.ReleaseComObject(m_array[i]) > 0);
					}
				}
			}
			// Only a deterministic Dispose clears the list; when called from the finalizer the
			// list is left as it is.
			if(disposing)
			{
				m_array = null;
			}
		}

		/// <summary>
		/// Static object for releasing a given COM object.
		/// </summary>
		/// <param name="o">COM object to release.</param>
		public static void ReleaseCOMObject(object o)
		{
			// Null and non-COM objects are ignored, so callers can pass a result they never
			// checked.
			if (o != null)
			{
				if (Marshal.IsComObject(o))
				{
					while (Marshal.ReleaseComObject(o) > 0);
				}
			}
		}
	}
}
