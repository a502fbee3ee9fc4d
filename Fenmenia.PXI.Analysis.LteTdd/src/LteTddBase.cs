namespace Fenmenia.PXI.Analysis
{
	using System;
	using Fenmenia.PXI.Analysis;
	
	/// <remarks> 
	/// This class is responsible for the underlying structure of all classes that represent Analysis Library objects. 
	/// It is not intended to be instantiated directly by user applications.
	/// </remarks>
	public class LteTddBase
	{
		private System.IntPtr handle;
		private bool disposed = false;
		/// <summary>
		/// Maps each native handle to the list of wrappers sharing it. Being static, it spans all
		/// instances.
		/// </summary>
		private static System.Collections.Hashtable handleTable = new System.Collections.Hashtable();

		/// <summary>
		/// Class constructor. Respective of the classes that inherit from this base, instantiate instances of them, in order for the object to be properly destroyed when Garbage Collection processes the object.
		/// Otherwise, memory leaks can occur.
		/// </summary>
		/// <param name="handle">
		/// Handle to assign to the object being constructed.
		/// </param>
		public LteTddBase(System.IntPtr handle)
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
		~LteTddBase()
		{
			Dispose(false);
		}

		/// <summary>
		/// User-callable method to destroy an object and free its memory.
		/// After calling this method, the object can be considered invalid, and will behave strangely when used (correct use of the 
		/// of the using(){...} C# block can mitigate this).
		/// This method considers "dependent" objects which may be based upon the handle this method is called upon,
		/// and it will only actually destroy the object if no such dependents exist. To force the destruction of the object
		/// without considering dependents use the corresponging DestroyObject(bool force) method that allows this. Use 
		/// of this override is not recommended, as such destruction can leave any "dependent" objects in an invalid state.
		/// </summary>
		public void DestroyObject()
		{
			Dispose(false);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		///  The bool force parameter allows callers of DestoryObject to choose whether the class should
		///  ignore any dependent objects and destroy the underlying handle regardless of whether
		///  those other objects exist or not. This is dangerous, in the sense that doing so can leave any
		///  dependent objects invalid. However, this capability is occasionally useful in certain
		///  circumstances.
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

					// The reference lookup means a wrapper counts only once. After a forced release
					// has cleared the entry, the remaining wrappers find no list, so they never
					// free the native object a second time.
					int index = (handleList == null) ? -1 : IndexOfReference(handleList, this);
					if (index >= 0)
					{
						handleList.RemoveAt(index);

						// For example, if three wrappers share one handle, the counts go 2, 1, 0
						// as they release, and only the third release frees the native object.
						if (handleList.Count == 0)
						{
							destroy = true;
						}
					}
				}

				if (destroy)
				{
					// Clearing the entry lets a later SetHandle with the same value start a fresh
					// list.
					handleTable[handle] = null;
					Imports.afLteTddDll_DestroyObject(handle);			
				}

				// Set even when nothing was freed, so repeated calls do nothing.
				disposed = true;
			}
		}

		// finds the entry in a reference list that refers to the given object
		private static int IndexOfReference(System.Collections.ArrayList list, LteTddBase target)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (((WeakReference)list[i]).Target == target)
					return i;
			}
			return -1;
		}        
        
		/// <summary>
		///  Returns the IntPtr handle that is associated with an individual instance of a class that represents an Analysis Library LTE-TDD object. 
		///  This handle is the corresponding Analysis Library object's "pointer" in memory.
		/// </summary>
		/// <returns>An IntPtr that represents the handle of the object.</returns>
		internal System.IntPtr Handle
		{
			get 
			{
				return handle;
			}
		}
	}
}
