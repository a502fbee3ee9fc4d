using System;
using System.Collections;

namespace Fenmenia.PXI.Measure
{
	public class Cdma2000RBase
	{

		#region Constructors and Destructors

		public Cdma2000RBase(IntPtr handle) : this(null, handle)
		{
		}

		internal Cdma2000RBase(Cdma2000RBase parent, IntPtr handle)
		{
			this.parent = parent;
			SetHandle(handle);
		}

		~Cdma2000RBase()
		{
			Dispose(false);
		}

		public void DestroyObject()
		{
			Dispose(false);
			System.GC.SuppressFinalize(this);		// it's already had DestroyObject called so we don't need to be finalized
		}

		public void DestroyObject(bool force)
		{
			Dispose(force);
			System.GC.SuppressFinalize(this);		// it's already had DestroyObject called so we don't need to be finalized
		}

		/// <summary>
		/// Without force, the native object is destroyed only when the last wrapper sharing its
		/// handle is disposed. With force, it is destroyed even while other wrappers still hold the
		/// handle.
		/// </summary>
		private void Dispose(bool force)
		{
			lock (handleTable)
			if (!disposed) {
				bool destroyIt = force;
				ArrayList list;
				if (!force) {
					list = (ArrayList)handleTable[handle];
					int index = (list == null) ? -1 : IndexOfReference(list, this);
					if (index >= 0) {
						list.RemoveAt(index);
						if (list.Count == 0)
							destroyIt = true;
					}
				}
				if (destroyIt) {
					handleTable[handle] = null;
					Imports.afMeasureCdma2000RDll_DestroyObject(handle);
				}
				// This is set even when nothing was destroyed, so any later call does nothing.
				disposed = true;
			}
		}

		// finds the entry in a reference list that refers to the given object
		private static int IndexOfReference(ArrayList list, Cdma2000RBase target)
		{
			for (int i = 0; i < list.Count; i++) {
				if (((WeakReference)list[i]).Target == target)
					return i;
			}
			return -1;
		}

		#endregion

		#region Public Properties

		internal IntPtr Handle
		{
			get
			{
				return this.handle;
			}
		}

		#endregion

		#region Internal and Private Methods

		internal void SetHandle(IntPtr handle)
		{
			this.handle = handle;
			// A zero handle is never tracked, so disposing such a wrapper never destroys anything.
			lock (handleTable)
			if (handle != IntPtr.Zero) {
				ArrayList list = (ArrayList)handleTable[handle];
				if (list == null) {
					list = new ArrayList();
					handleTable[handle] = list;
				}
				list.Add(new WeakReference(this, true));
			}
		}

		// Convert an IntPtr back to the User Data object it was allocated for
		internal object ConvertIntPtrToUserObject(IntPtr value)
		{
			if (parent != null)
				return parent.ConvertIntPtrToUserObject(value);

			// An unknown value, including the 100 used for null, returns null.
			return userDataIndexByInt[value];
		}

		// Convert a User Data object to an IntPtr, allocating a new value the first time it is seen
		internal IntPtr ConvertUserObjectToIntPtr(object userData)
		{
			IntPtr value;

			// Get the parent object to allocate the next free index number
			if (parent != null)
				return parent.ConvertUserObjectToIntPtr(userData);

			// Check for converting a null number
			if (userData == null)
				return new IntPtr(100);

			// See if the user data object exists already as a key; return the existing value
			if (userDataIndexByObject.Contains(userData))
				return (IntPtr)userDataIndexByObject[userData];

			// Allocate the next free value
			value = new IntPtr(nextValue);
			// Tokens run 200, 208, 216 and so on. The fixed 100 for null lies below them, so the
			// two never collide.
			nextValue +=8;

			// Add mappings both ways for user data and returned value
			userDataIndexByObject.Add(userData, value);
			// Hashtable keys match by Equals, so equal user objects share one token.
			userDataIndexByInt.Add(value, userData);
			return value;
		}

		#endregion

		#region Data Members

		// static hash table relating each native handle to the list of wrapper objects sharing it
		static Hashtable handleTable = new Hashtable();

		private IntPtr handle;
		private Cdma2000RBase parent;

		// Tables to relate user data objects and their allocated IntPtr values in both directions
		private Hashtable userDataIndexByObject = new Hashtable();
		private Hashtable userDataIndexByInt = new Hashtable();
		private int nextValue = 200;

		private bool disposed = false;

		#endregion

	}
}
