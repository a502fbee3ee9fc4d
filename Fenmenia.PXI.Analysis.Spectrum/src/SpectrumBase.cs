namespace Fenmenia.PXI.Analysis
{
	using System;

	/// <remarks>
	/// This class is responsible for the underlying structure of all classes that represent Analysis Library Spectrum objects.
	/// It is not intended to be instantiated directly by user applications.
	/// </remarks>
	public class SpectrumBase
	{
		private System.IntPtr handle;
		private bool disposed = false;
		/// <summary>
		/// Maps each native handle to the list of wrappers sharing it. Being static, it spans all
		/// instances.
		/// </summary>
		private static System.Collections.Hashtable handleTable = new System.Collections.Hashtable();

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="handle">
		/// Handle to assign to the object being constructed.
		/// </param>
		public SpectrumBase(System.IntPtr handle)
		{
			SetHandle(handle);
		}

		internal void SetHandle(System.IntPtr handle)
		{
			this.handle = handle;

			// A zero handle is never registered, so a non-forced release of such a wrapper frees
			// nothing.
			lock (handleTable)
			if (handle != System.IntPtr.Zero)
			{
				System.Collections.ArrayList handleList = (System.Collections.ArrayList) handleTable[handle];
				if (handleList == null)
				{
					handleList = new System.Collections.ArrayList();
					handleTable[handle] = handleList;
				}
				handleList.Add(new WeakReference(this, true));
			}
		}

		/// <summary>
		/// Default destructor, to be called automatically in response to Garbage Collection.
		/// </summary>
		~SpectrumBase()
		{
			Dispose(false);
		}

		/// <summary>
		/// User-callable method to destroy an object and free its memory.
		/// The native object is only destroyed once no other wrapper shares its handle.
		/// </summary>
		public void DestroyObject()
		{
			Dispose(false);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Destroys the native object; with force set, regardless of the other wrappers sharing its handle.
		/// </summary>
		public void DestroyObject(bool force)
		{
			Dispose(force);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool force)
		{
			lock (handleTable)
			if (!disposed)
			{
				bool destroy = force;

				if (!force)
				{
					System.Collections.ArrayList handleList = (System.Collections.ArrayList) handleTable[handle];

					int index = (handleList == null) ? -1 : IndexOfReference(handleList, this);
					if (index >= 0)
					{
						handleList.RemoveAt(index);

						if (handleList.Count == 0)
						{
							destroy = true;
						}
					}
				}

				if (destroy)
				{
					handleTable[handle] = null;
					Imports.afSpectrumDll_DestroyObject(handle);
				}

				// Set even when nothing was freed, so repeated calls do nothing.
				disposed = true;
			}
		}

		// finds the entry in a reference list that refers to the given object
		private static int IndexOfReference(System.Collections.ArrayList list, SpectrumBase target)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (((WeakReference)list[i]).Target == target)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// The handle of the native Analysis Library Spectrum object.
		/// </summary>
		internal System.IntPtr Handle
		{
			get
			{
				return handle;
			}
		}
	}
}
