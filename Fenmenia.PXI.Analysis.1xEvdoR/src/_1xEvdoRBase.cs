using System;

namespace Fenmenia.PXI.Analysis
{
    /// <remarks>
    /// The underlying structure of all classes that represent Analysis Library 1xEV-DO reverse link objects.
    /// It is not intended to be instantiated directly by user applications.
    /// </remarks>
    public class _1xEvdoRBase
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
        public _1xEvdoRBase(IntPtr handle)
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
                System.Collections.ArrayList handleList = (System.Collections.ArrayList)handleTable[handle];
                if (handleList == null)
                {
                    handleList = new System.Collections.ArrayList();
                    handleTable[handle] = handleList;
                }
                handleList.Add(new WeakReference(this, true));
            }
        }

        /// <summary>
        /// Default destructor, called in response to Garbage Collection.
        /// </summary>
        ~_1xEvdoRBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destroys the object; the native object is freed once no other wrapper shares its handle.
        /// </summary>
        public void DestroyObject()
        {
            Dispose(false);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With force, destroys the native object regardless of the wrappers sharing its handle.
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
                    System.Collections.ArrayList handleList = (System.Collections.ArrayList)handleTable[handle];

                    // Only the last of the wrappers sharing the handle frees the native object.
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
                    Imports.af1xEvdoRDll_DestroyObject(handle);
                }

                disposed = true;
            }
        }

        // finds the entry in a reference list that refers to the given object
        private static int IndexOfReference(System.Collections.ArrayList list, _1xEvdoRBase target)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (((WeakReference)list[i]).Target == target)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The handle of the native Analysis Library 1xEV-DO reverse link object.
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
