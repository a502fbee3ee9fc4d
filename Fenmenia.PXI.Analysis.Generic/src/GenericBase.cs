using System;
using System.Collections;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	///       Base class for managed wrappers of native analysis objects.
	///       It tracks every wrapper that refers to a native handle and
	///       destroys the native object when the last wrapper is released.
	/// </summary>
    public class GenericBase
    {
        private IntPtr handle;
        private bool disposed = false;
        private static Hashtable handleTable = new Hashtable();	// this table keeps track of all object references to a handle, so that only the last one will actually call destroy

        // This is the constructor that is called directly by "new".
        public GenericBase(IntPtr handle)
        {
            // Copy the c-based handle to the local member variable, and
            // keep track of the number of references to it.
            SetHandle(handle);
        }

        internal void SetHandle(IntPtr handle)
        {
            this.handle = handle;
            
            // A zero handle is never registered, so an unforced release of it destroys nothing.
            lock (handleTable)
            if (handle != IntPtr.Zero)
            {
                // IntPtr keys compare by pointer value, so every wrapper built from the same
                // native pointer joins one shared list.
                ArrayList references = (ArrayList)handleTable[handle];

                // create reference table if necessary
                if (references == null)
                {
                    references = new ArrayList();
                    handleTable[handle] = references;
                }

                // add this object to the reference table
                references.Add(new WeakReference(this, true));
            }
        }

        // called to cleanup managed and unmanaged resources
        ~GenericBase()
        {
            Dispose(false);
        }

        public void DestroyObject()
        {
            Dispose(false);			// dispose of references to object, don't force deletion

            GC.SuppressFinalize(this);
        }

        public void DestroyObject(bool force)
        {
            Dispose(force);			// dispose of references to object, force deletion if requested

            GC.SuppressFinalize(this);
        }

        // dispose of an instance
        private void Dispose(bool force)
        {
            // Repeated destroy calls and a later finalizer run do nothing once this flag is set.
            lock (handleTable)
            if (!disposed)	// don't do anything if it's already been disposed
            {
                // A forced call skips the reference list and destroys even while other wrappers
                // still hold the handle.
                bool removeHandle = force;

                // a forced call always removes the handle;
                // otherwise, delete the handle only if this is the last object that knows about it
                if (!force)
                {
                    // get the reference table for this handle
                    ArrayList references = (ArrayList)handleTable[handle];

                    // remove this object from the reference table, and
                    // check its length.  if no references are left,
                    // the handle must be destroyed.
                    int index = (references == null) ? -1 : IndexOfReference(references, this);
                    if (index >= 0)
                    {
                        references.RemoveAt(index);
                        // Two wrappers sharing a handle give a count of 1 after the first release,
                        // so nothing is destroyed; the second release leaves 0 and destroys the
                        // native object.
                        if (references.Count == 0)
                            removeHandle = true;
                    }
                }

                // destroy the handle
                if (removeHandle)
                {
                    // The entry is set to null rather than removed, so a later SetHandle with the
                    // same pointer value starts a fresh list.
                    handleTable[handle] = null;
                    Imports.afGenericDll_DestroyObject(handle);
                }

                disposed = true;
            }
        }

        // finds the entry in a reference table that refers to the given object
        private static int IndexOfReference(ArrayList references, GenericBase target)
        {
            for (int i = 0; i < references.Count; i++)
            {
                if (((WeakReference)references[i]).Target == target)
                    return i;
            }
            return -1;
        }

        
        #region Internal Properties
        // returns the handle to the native object
        internal IntPtr Handle
        {
            get
            {
                return handle;
            }
        }
        #endregion
    }
}
