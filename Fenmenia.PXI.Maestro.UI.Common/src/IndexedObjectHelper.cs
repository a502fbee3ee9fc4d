/*
 * Gives one access point to the index and value of an IndexedObjectBase by dispatching on whether
 * it is a single-index IndexedObject or a MultipleIndexedObject. Each method tests IndexedObject
 * first. An object of any other subclass gets null from the getters and is left unchanged by the
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public static class IndexedObjectHelper
    {
        public static object[] GetIndexes(IndexedObjectBase o)
        {
            IndexedObject io = o as IndexedObject;
            if (io != null)
            {
                // A single index is wrapped in a one-element array so callers can handle both
                // kinds with the same loop.
                List<object> indexes = new List<object>();
                indexes.Add(io.Index);
                return indexes.ToArray();
            }
            MultipleIndexedObject mio = o as MultipleIndexedObject;
            if (mio != null)
            {
                return mio.Indexes;
            }

            return null;
        }

        public static void SetIndex(IndexedObjectBase o, int index, object value)
        {
            IndexedObject io = o as IndexedObject;
            if (io != null)
            {
                // On an IndexedObject only position 0 is written here; any other position falls
                // through to the MultipleIndexedObject check.
                if (index == 0)
                {
                    io.Index = value;
                    return;
                }
            }
            MultipleIndexedObject mio = o as MultipleIndexedObject;
            if (mio != null)
            {
                mio.SetIndex(index, value);
            }
        }

        /// <summary>
        /// The value is stored as an untyped object, and no check against the declared value type
        /// happens here.
        /// </summary>
        public static void SetValue(IndexedObjectBase o, object value)
        {
            IndexedObject io = o as IndexedObject;
            if (io != null)
            {
                io.Value = value;
                return;
            }
            MultipleIndexedObject mio = o as MultipleIndexedObject;
            if (mio != null)
            {
                mio.Value = value;
            }
        }

        public static object GetValue(IndexedObjectBase o)
        {
            IndexedObject io = o as IndexedObject;
            if (io != null)
            {
                return io.Value;
            }
            MultipleIndexedObject mio = o as MultipleIndexedObject;
            if (mio != null)
            {
                return mio.Value;
            }

            return null;
        }
    }
}
