/*
 * Declares, on an indexed-object type, the types of its indexes and of its value, so string
 * parsing can convert each part to the right type. The static lookups read the attribute through
 * reflection, inherited ones included, and return null when the type carries none.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public class IndexedObjectTypeAttribute : Attribute
    {
        private Type[] indexTypes;
        private Type valueType;

        public IndexedObjectTypeAttribute(Type indexType, Type valueType)
        {
            // The single-index form stores a one-element array, so IndexType and IndexTypes[0]
            // always agree.
            this.indexTypes = new Type[] { indexType };
            this.valueType = valueType;
        }

        public IndexedObjectTypeAttribute(Type[] indexTypes, Type valueType)
        {
            this.indexTypes = indexTypes;
            this.valueType = valueType;
        }

        public Type IndexType
        {
            get
            {
                return indexTypes[0];
            }
        }

        public Type[] IndexTypes
        {
            get
            {
                return indexTypes;
            }
        }

        public Type ValueType
        {
            get
            {
                return valueType;
            }
        }

        public static Type GetIndexType(Type indexedObjectType)
        {
            return GetIndexType(indexedObjectType, 0);
        }

        public static Type GetIndexType(Type indexedObjectType, int index)
        {
            object[] attributes = indexedObjectType.GetCustomAttributes(typeof(IndexedObjectTypeAttribute), true);
            foreach (object attr in attributes)
            {
                IndexedObjectTypeAttribute t = attr as IndexedObjectTypeAttribute;
                if (t != null)
                {
                    // The method returns on the first IndexedObjectTypeAttribute found. An index
                    // past the declared types throws IndexOutOfRangeException rather than
                    // returning null.
                    return t.IndexTypes[index];
                }
            }
            return null;
        }

        public static Type GetValueType(Type indexedObjectType)
        {
            // Uses the same lookup as GetIndexType but returns the value type of the first
            // attribute found.
            object[] attributes = indexedObjectType.GetCustomAttributes(typeof(IndexedObjectTypeAttribute), true);
            foreach (object attr in attributes)
            {
                IndexedObjectTypeAttribute t = attr as IndexedObjectTypeAttribute;
                if (t != null)
                {
                    return t.ValueType;
                }
            }
            return null;
        }
    }	
}
