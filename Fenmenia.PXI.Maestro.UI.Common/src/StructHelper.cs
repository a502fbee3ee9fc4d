/*
 * Turns struct-like objects and indexed objects into text and back by reflection. Plain objects
 * are written as "{name=value, ...}" from their non-public instance fields and read back by
 * matching those names. Indexed objects and traces are written as colon-separated indexes, then
 * '=', then the value, with help from IndexedObjectHelper, IndexedTraceHelper and the index and
 * value types that IndexedObjectTypeAttribute declares. Single values go through TypeConversion in
 * both directions.
 */
using System;
using System.Reflection;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public abstract class StructHelper
    {
        public static string ConvertStructToString(object value)
        {
            if (value == null)
            {
                return null;
            }
            string stringValue = null;
            Type type = value.GetType();
            // Only non-public instance fields are written; public fields and fields marked
            // NonSerialized are left out.
            FieldInfo[] fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (FieldInfo f in fields)
            {
                if (f.GetCustomAttributes(typeof(NonSerializedAttribute), false).Length <= 0)
                {
                    // The opening brace is added with the first written field, so an object with
                    // no qualifying field returns null rather than "{}". For example, fields x=3
                    // and y=4 give "{x=3, y=4}".
                    if (stringValue == null)
                    {
                        stringValue = "{";
                    }
                    else
                    {
                        stringValue += ", ";
                    }
                    // Values are formatted with string.Format, so each one appears as its ToString
                    // text, and a null field appears as nothing after '='.
                    stringValue += string.Format("{0}={1}", f.Name, f.GetValue(value));
                }
            }
            if (stringValue != null)
            {
                stringValue += "}";
            }
            
            return stringValue; 
        }

        public static object ConvertStringToStruct(string s, Type type)
        {
            object o = null; 

            // A constructor taking one bool is tried first, with true. If the type has none, the
            // parameterless constructor is used.
            try
            {
                o = Activator.CreateInstance(type, new object[] { true });
            }
			catch (MissingMethodException)
            {
                o = Activator.CreateInstance(type);
            }

            s = s.Trim();
            if (s.StartsWith("{"))
            {
                s = s.Substring(1);
            }
            if (s.EndsWith("}"))
            {
                s = s.Substring(0, s.Length - 1);
            }
            // Splitting on every ',' and '=' means a value that itself contains either character
            // gives a pair count other than two and is skipped. For example, "{x=3, y=4}" becomes
            // "x=3" and " y=4", and each name is trimmed before lookup.
            string[] fields = s.Split(new char[] { ',' });
            foreach (string f in fields)
            {
                string[] nameValuePair = f.Split(new char[] { '=' });
                if (nameValuePair.Length == 2)
                {
                    System.Reflection.FieldInfo fieldInfo = type.GetField(nameValuePair[0].Trim(), BindingFlags.NonPublic | BindingFlags.Instance);
                    // Names with no matching non-public instance field are ignored, so unknown
                    // entries leave the defaults set by the constructor.
                    if (fieldInfo != null)
                    {
                        object value = TypeConversion.ConvertStringToType(nameValuePair[1].Trim(), fieldInfo.FieldType);
                        fieldInfo.SetValue(o, value);
                    }
                }
            }
            return o;
        }

        public static string ConvertIndexedStructToString(IndexedObject value)
        {
            return ConvertIndexedStructToString((IndexedObjectBase)value);
        }

        public static string ConvertIndexedStructToString(IndexedObjectBase value)
        {
            if (value == null)
            {
                return null;
            }
            // Indexes are joined with ':' and followed by '=' and the value. For example, indexes
            // 2 and 5 with value 7 give "2:5=7" when their display strings are those digits.
            object[] indexes = IndexedObjectHelper.GetIndexes(value);
            string stringValue = "";
            foreach (object i in indexes)
            {
                if (stringValue.Length > 0)
                {
                    stringValue += ":";
                }
                stringValue += TypeConversion.ConvertTypeToDisplayString(i);
            }
            IndexedObject io = value as IndexedObject;
            if (io != null)
            {
                // A null value makes the whole result null, even when indexes exist.
                if (io.Value != null)
                {
                    return string.Format("{0}={1}", stringValue, TypeConversion.ConvertTypeToDisplayString(io.Value));
                }
            }
            else
            {
                MultipleIndexedObject io2 = value as MultipleIndexedObject;
                if (io2 != null)
                {
                    if (io2.Value != null)
                    {
                        return string.Format("{0}={1}", stringValue, TypeConversion.ConvertTypeToDisplayString(io2.Value));
                    }
                }
            }
            return null; 
        }

        public static string ConvertIndexedTraceToString(IndexedTrace value)
        {
            return ConvertIndexedTraceToString((IndexedTraceBase)value);
        }

        public static string ConvertIndexedTraceToString(IndexedTraceBase value)
        {
            if (value == null)
            {
                return null;
            }
            object[] indexes = IndexedTraceHelper.GetIndexes(value);
            string stringValue = "";
            foreach (object i in indexes)
            {
                if (stringValue.Length > 0)
                {
                    stringValue += ":";
                }
                stringValue += TypeConversion.ConvertTypeToDisplayString(i);
            }
            // Unlike the object form, a trace is written whatever its axes hold, and their
            // formatting is left to TypeConversion.
            IndexedTrace it = value as IndexedTrace;
            if (it != null)
            {
                return string.Format("{0}={1}", stringValue, TypeConversion.ConvertTraceToDisplayString(it.XAxis, it.YAxis));
            }
            MultipleIndexedTrace mit = value as MultipleIndexedTrace;
            if (mit != null)
            {
                return string.Format("{0}={1}", stringValue, TypeConversion.ConvertTraceToDisplayString(mit.XAxis, mit.YAxis));
            }
            return "";
        }

        public static object ConvertStringToIndexedStruct(string s, Type type)
        {
            return ConvertStringToIndexedStruct(s, type, null);
        }

 
        public static object ConvertStringToIndexedStruct(string s, Type type, string defaultIndexString)
        {
            // The instance comes from the parameterless constructor, and a type that is not an
            // IndexedObjectBase gives null.
            IndexedObjectBase result = Activator.CreateInstance(type) as IndexedObjectBase;
            if (result == null)
            {
                return null;
            }

            string indexStrings = defaultIndexString;
            s = s.Trim();
            string valueString = s;
            // The first '=' splits index from value only when it comes before any '{', so a braced
            // value with '=' inside is not mistaken for an index. For example, "1:2={a=3}" gives
            // index "1:2" and value "a=3", while "{a=3}" is taken whole as the value.
            int indexOffset = s.IndexOf('=');
            int curlyOffset = s.IndexOf('{');   // Make sure this is envloping value and not index
            if ((indexOffset >= 0) && ((curlyOffset < 0) || (curlyOffset > indexOffset)))
            {
                string[] nameValuePair = s.Split(new char[] { '=' });
                indexStrings = s.Substring(0, indexOffset);
                valueString = s.Substring(indexOffset + 1);
            }
            valueString = valueString.Trim();
            if (valueString.StartsWith("{"))
            {
                valueString = valueString.Substring(1);
            }
            if (valueString.EndsWith("}"))
            {
                valueString = valueString.Substring(0, valueString.Length - 1);
            }
            // Without an '=' ahead of any brace, the index comes only from defaultIndexString, and
            // with neither the parse throws.
            if ( indexStrings == null )
            {
                throw new ApplicationException(string.Format("Missing index value for value {0}", s));
            }

            // Each ':'-separated part is converted with its declared index type. More parts than
            // declared index types make GetIndexType throw IndexOutOfRangeException.
            string[] indexes = indexStrings.Split(new char[] { ':' });
            for (int i = 0; i < indexes.Length; i++)
            {
                Type indexType = IndexedObjectTypeAttribute.GetIndexType(type, i);
                if (indexType != null)
                {
                    IndexedObjectHelper.SetIndex(result, i, TypeConversion.ConvertStringToType(indexes[i],indexType, true));
                }
            }

            // The value string is converted with the declared value type and stored on whichever
            // indexed kind was created.
            object o = TypeConversion.ConvertStringToType(valueString.Trim(), IndexedObjectTypeAttribute.GetValueType(type), true);
            IndexedObject io = result as IndexedObject;
            if (io != null)
            {
                io.Value = o;
                
            }
            else
            {
                MultipleIndexedObject mio = result as MultipleIndexedObject;
                if (mio != null)
                {
                    mio.Value = o;
                }
            }
            return result;
        }



    }
}
