namespace Fenmenia.PXI.Analysis
{
    /// <remarks>
    /// This class is responsible for the underlying structure of all classes that represent Analysis Library objects.
    /// It is not intended to be instantiated directly by user applications.
    /// </remarks>
    public class WManOfdmaBase
    {
        private System.IntPtr handle;
        private bool disposed = false;
        /// <summary>
        /// Maps each native handle to the list of wrappers sharing it (the analyser, its
        /// Configuration, Results, Downlink, Uplink, zones and bursts), across all instances.
        /// </summary>
        private static System.Collections.Hashtable handleTable = new System.Collections.Hashtable();

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="handle">
        /// Handle to assign to the object being constructed.
        /// </param>
        public WManOfdmaBase(System.IntPtr handle)
        {
            SetHandle(handle);
        }

        internal void SetHandle(System.IntPtr handle)
        {
            this.handle = handle;

            // A zero handle is never registered.
            lock (handleTable)
            if (handle != System.IntPtr.Zero)
            {
                System.Collections.ArrayList handleList = (System.Collections.ArrayList) handleTable[handle];
                if (handleList == null)
                {
                    handleList = new System.Collections.ArrayList();
                    handleTable[handle] = handleList;
                }
                handleList.Add(new System.WeakReference(this, true));
            }
        }

        /// <summary>
        /// Default destructor, to be called automatically in response to Garbage Collection.
        /// </summary>
        ~WManOfdmaBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// User-callable method to destroy an object and free its memory. The native object is only
        /// destroyed once no other wrapper sharing its handle remains.
        /// </summary>
        public void DestroyObject()
        {
            Dispose(false);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With force set, the native object is destroyed regardless of the other wrappers that
        /// share its handle, which leaves them invalid.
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

                    // A wrapper counts once; after a forced release the others find no list.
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
                    Imports.afWManOfdmaDll_DestroyObject(handle);
                }

                // Set even when nothing was freed, so repeated calls do nothing.
                disposed = true;
            }
        }

        // finds the entry in a reference list that refers to the given object
        private static int IndexOfReference(System.Collections.ArrayList list, WManOfdmaBase target)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (((System.WeakReference)list[i]).Target == target)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The handle of the native Analysis Library object that this instance wraps.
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
