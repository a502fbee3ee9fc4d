using System;

namespace Fenmenia.PXI.Analysis
{
    /// <remarks>
    /// The underlying structure of all classes that represent Bluetooth BER Analysis Library objects,
    /// as BluetoothBase is for Bluetooth: wrappers sharing one native handle release it once, when
    /// the last of them is destroyed. It is not intended to be instantiated directly by user
    /// applications.
    /// </remarks>
    public class BluetoothBerBase
    {
        private IntPtr handle;
        private bool disposed = false;
        /// <summary>
        /// Maps each native handle to the list of wrappers sharing it, across all instances.
        /// </summary>
        private static System.Collections.Hashtable handleTable = new System.Collections.Hashtable();

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="handle">Handle to assign to the object being constructed.</param>
        public BluetoothBerBase(IntPtr handle)
        {
            SetHandle(handle);
        }

        internal void SetHandle(IntPtr handle)
        {
            this.handle = handle;

            // A zero handle is never registered.
            lock (handleTable)
            if (handle != IntPtr.Zero)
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
        ~BluetoothBerBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destroys the object; the native object is freed once no other object shares its handle.
        /// </summary>
        public void DestroyObject()
        {
            Dispose(false);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With force, destroys the native object whether or not other objects share its handle,
        /// which leaves those objects invalid.
        /// </summary>
        public void DestroyObject(bool force)
        {
            Dispose(force);
            GC.SuppressFinalize(this);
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

                    // Only the last wrapper of a handle frees the native object.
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
                    Imports.afBluetoothBerDll_DestroyObject(handle);
                }

                disposed = true;
            }
        }

        // finds the entry in a reference list that refers to the given object
        private static int IndexOfReference(System.Collections.ArrayList list, BluetoothBerBase target)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (((WeakReference)list[i]).Target == target)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The handle of the corresponding Analysis Library object.
        /// </summary>
        internal IntPtr Handle
        {
            get
            {
                return handle;
            }
        }
    }
}
