using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// This class defines utilities for converting between strings and UI visible types, eg, enums and arrays.
    /// </summary>
    public class TypeConversion
    {
        /// <summary>
        /// Convert the string to the specified object type.
        /// </summary>
        /// <param name="str">The string to convert</param>
        /// <param name="type">The type to convert to</param>
        /// <returns>An object of type type created from the string str</returns>
        public static object ConvertStringToType(String str, Type type)
        {
            // The addPrefix flag is false here, so enum text is parsed exactly as given without
            // adding any PrefixAttribute prefix.
            return ConvertStringToType(str, type, false);
        }

        /// <summary>
        /// Convert the string to the specified object type, optionally adding any required prefix.
        /// </summary>
        /// <param name="str">The string to convert</param>
        /// <param name="type">The type to convert to</param>
        /// <param name="addPrefix">Flag to indicate of the enum prefix", if defined,  is to be added.</param>
        /// <returns>An object of type type created from the string str</returns>
        public static object ConvertStringToType(String str, Type type, bool addPrefix)
        {
            // Arrays are tested before enums and structs, so each element is dispatched again by
            // its own element type.
            if (type.IsArray)
            {
                return ConvertStringToArray(str, type, addPrefix);
            }
            else if (type.IsEnum)
            {
                return ConvertStringToEnum(str, type, addPrefix);
            }
            else if (type.IsValueType && !type.IsPrimitive)
            {
                // Only non-primitive value types go to the Parse lookup; primitives such as int
                // and double use Convert.ChangeType.
                return ConvertStringToStruct(str, type, null);
            }
            else
            {
                return Convert.ChangeType(str, type);
            }
        }

        /// <summary>
        /// Convert string to array object of a specific type, assuming the string is formatted as an array, ie: {a, b, c}.
        /// </summary>
        /// <param name="str">String containing array data</param>
        /// <param name="type">Type of array</param>
        /// <param name="addPrefix">Flag to determine if can prifix is to be added and parsed.</param>
        /// <returns>An array containing objects of the same type as the array</returns>
        private static object ConvertStringToArray(String str, Type type, bool addPrefix)
        {

            var valueType = type.GetElementType();
            var arrList = new ArrayList();
            // Blank or whitespace-only input gives an empty array of the element type, not one
            // element made from an empty string.
            if (str.Trim().Length > 0)
            {
                var strings = SplitArrayString(str);
                var index = 0;

                foreach (var s in strings)
                {
                    // For IndexedObjectBase elements, the position in the list is passed as the
                    // default index, so "5, 7" gives items indexed 0 and 1.
                    if (typeof(IndexedObjectBase).IsAssignableFrom(valueType))
                    {
                        arrList.Add(ConvertStringToStruct(s, valueType, index.ToString()));
                    }
                    else
                    {
                        arrList.Add(ConvertStringToType(s, valueType, addPrefix));
                    }
                    index++;
                }
            }

            return arrList.ToArray(valueType);
        }

        /// <summary>
        /// Private method to convert a string to a enum member of a specific type.
        /// </summary>
        /// <param name="str">String containing enum member value</param>
        /// <param name="type">Enum type to be matched against</param>
        /// <param name="addPrefix">Flag to determine if prefix should be added to the string.</param>
        /// <returns>Enum member object of the required type.</returns>
        private static object ConvertStringToEnum(String str, Type type, bool addPrefix)
        {
            String original = str;
            var customAttrs = type.GetCustomAttributes(true);

            //We may need to add the prefix once, or on each of the already parsed enum items ok.
            if (addPrefix)
            {
                // Splitting on both comma and space lets a flags value such as "Live, Last" be
                // prefixed member by member.
                var parsedString = str.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                addPrefix = false;
                foreach (var c in customAttrs)
                {
                    var prefixAttrib = c as PrefixAttribute;
                    if (prefixAttrib != null)
                    {
                        if (string.IsNullOrEmpty(prefixAttrib.Prefix))
                        {
                            break;
                        }

                        // With prefix "afPt_rt", "Live, Last" becomes "afPt_rtLive, afPt_rtLast".
                        str = prefixAttrib.Prefix + String.Join(", " + prefixAttrib.Prefix, parsedString);
                        // Set to true only when a non-empty prefix was applied, so the fallback
                        // below can restore the caller's text.
                        addPrefix = true;
                        break;
                        
                    }
                }
             }

            // handle deprecated enum member names
            foreach (var customAttr in customAttrs)
            {
                var attr = customAttr as DeprecatedMemberNameAttribute;
                // The name match ignores case, and the whole string must match, so a deprecated
                // name inside a flags list is not replaced.
                if (attr != null && String.Compare(attr.DeprecatedName, str, true) == 0)
                {
                    str = attr.NewName;
                }
            }

            // If any item of the prefixed text is not a defined member, for example a name already
            // prefixed, parsing falls back to the unmodified input.
            if (addPrefix && !IsDefinedList(type, str))
            {
                str = original;
            }

            // Parse ignores case and throws on unknown names, so invalid user text reaches the
            // caller as an exception.
            Enum temp = (Enum)Enum.Parse(type, str, true);

            // For a combined flags value, ToString gives a comma list that matches no field, so
            // the unsupported check is skipped.
            FieldInfo fi = type.GetField(temp.ToString());
            if (fi != null)
            {
                object[] attrs = fi.GetCustomAttributes(true);
                foreach (object attr in attrs)
                {
                    if (attr is UnsupportedMemberAttribute)
                        throw new ApplicationException("Unsupported enumeration member");
                }
            }

            return temp;
        }

        private static bool IsDefinedList(Type type, string str)
        {
            foreach (var item in str.Split(','))
            {
                if (!Enum.IsDefined(type, item.Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Private method to convert a string to an object of a specific type.  This is usually only around objects that aren't system objects.
        /// </summary>
        /// <param name="str">String containing value to convert.</param>
        /// <param name="type">Type of object to be created.</param>
        /// <param name="defaultIndexValue">Default value to be used with objects of the IndexedObjectType if value for index is missing.</param>
        /// <returns>Object of required type.</returns>
        private static object ConvertStringToStruct(String str, Type type, String defaultIndexValue)
        {
            //Try to get the specific "Parse" method that has 2 parameters as used for indexed object types.  Pass these in the order value, default Index value.
            var parseMethod = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(String), typeof(String) }, null);
            // The return type must be exactly the target type, so a Parse overload inherited from
            // another type is not used.
            if (parseMethod != null && parseMethod.ReturnType == type)
            {
                try
                {
                    return parseMethod.Invoke(null, new object[] { str, defaultIndexValue });
                }
                catch (TargetInvocationException t)
                {
                    if (t.InnerException != null)
                    {
                        // The inner exception is rethrown so callers see the parser's own error
                        // instead of the reflection wrapper. If no inner exception exists, the
                        // next Parse overload is tried.
                        throw t.InnerException;
                    }
                }
            }

            //Try to get the Parse with a String as a parameter.
            parseMethod = type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(String) }, null);
            if (parseMethod != null && parseMethod.ReturnType == type)
            {
                try
                {
                    return parseMethod.Invoke(null, new object[] { str });
                }
                catch (TargetInvocationException t)
                {
                    if (t.InnerException != null)
                    {
                        throw t.InnerException;
                    }
                }
            }

            // last resort, try built-in C# string to type conversion
            return Convert.ChangeType(str, type);
        }

        /// <summary>
        /// Utility method for splitting array strings up. This is not as simple as String.Split() because some arrays contain commas.
        /// </summary>
        /// <param name="str">The string to split</param>
        /// <returns>An array of strings</returns>
        static string[] SplitArrayString(string str)
        {
            List<string> strs = new List<string>();

            do
            {
                str = str.Trim();

                int start = 0; // start of search for comma seperator
                int split = -1; // index of next comma seperator

                // look for a comma seperator
                int openBraceIndex = str.IndexOf('{');
                int commaIndex = str.IndexOf(',');
                // A brace before the first comma means the item is nested, such as "{1, 2}, {3,
                // 4}". The scan starts inside the brace, so the split is the first comma at depth
                // zero.
                if (openBraceIndex >= 0 && openBraceIndex < commaIndex)
                {
                    // this array item is a nested array, so search until the matching close
                    // brace is found
                    int brackets = 1;
                    for (int i = openBraceIndex + 1; i < str.Length; i++)
                    {
                        if (str[i] == '{')
                        {
                            brackets++;
                        }
                        else if (str[i] == '}')
                        {
                            brackets--;
                        }
                        else if (str[i] == ',' && brackets == 0)
                        {
                            split = i;
                            break;
                        }
                    }
                }
                else
                {
                    // this array item is not a nested array, so look to see if comma in this
                    // item is the seperator or whether it belongs to an IndexedObjectBase array
                    int equalsIndex = str.IndexOf('=');
                    // For indexed items like "0=1.5, 1=2.5", the separator is the last comma
                    // before the next '=', so any commas inside a value stay with that value.
                    if (equalsIndex >= 0 && equalsIndex < commaIndex)
                    {
                        // the comma seperator is after this item's first equals sign, so
                        // index and value are in this item
                        int nextEqualsIndex = str.IndexOf('=', equalsIndex + 1);
                        // With no further '=', the rest of the string is one item.
                        if (nextEqualsIndex < 0)
                        {
                            split = -1;
                        }
                        else
                        {
                            // The search runs backwards from just before the next '=' across all
                            // earlier characters.
                            int lastCommaIndexBeforeNextEqualsIndex = str.LastIndexOf(',', nextEqualsIndex - 1, nextEqualsIndex);
                            if (lastCommaIndexBeforeNextEqualsIndex < 0)
                            {
                                split = -1;
                            }
                            else
                            {
                                split = lastCommaIndexBeforeNextEqualsIndex;
                            }
                        }
                    }
                    else
                    {
                        split = commaIndex;
                    }
                }

                // The separator comma itself is dropped, and the remainder is trimmed before the
                // next pass.
                if (split >= 0)
                {
                    strs.Add(str.Substring(start, split - start));
                    str = str.Substring(split + 1).Trim();
                }
                else
                {
                    strs.Add(str);
                    str = "";
                }
            } while (str.Length != 0);           

            return strs.ToArray();          
        }

        /// <summary>
        /// Convert an object to a string.
        /// </summary>
        /// <param name="v">The object to convert</param>
        /// <returns>The string</returns>
        public static String ConvertObjectToString(object v)
        {
            if (v == null)
            {
                return "";
            }
            else if (v.GetType() == typeof(bool))
            {
                // Lower-case "true"/"false" is used instead of Boolean.ToString, which gives
                // "True"/"False".
                return (bool)v ? "true" : "false";
            }

            return v.ToString();
        }

        #region Used to convert between string representations for display.

        /// <summary>
        /// Converts a UI string to the type specified.  Used when converting data from a UI field to the property.
        /// </summary>
        /// <param name="s">String to convert.</param>
        /// <param name="type">Type to convert s to.</param>
        /// <returns>Object containing the data as the type specified.</returns>
        public static object ConvertDisplayStringToType(String s, Type type)
        {
            // Display text omits enum prefixes, so the prefix is added back before parsing.
            return ConvertStringToType(s, type, true);
        }

        /// <summary>
        /// Converts a type to a UI string.  Used when converting data from a property to a UI field.
        /// </summary>
        /// <param name="value">Object of any type to convert to a string.</param>
        /// <returns>String representation.</returns>
        public static String ConvertTypeToDisplayString(object value)
        {
            if (value == null)
            {
                return "";
            }

            Type valueType = value.GetType();
            String str;

            if (valueType.IsArray)
            {
                str = "";
                foreach (var item in (Array)value)
                {
                    if (str.Length != 0)
                    {
                        str += ", ";
                    }

                    str += ConvertTypeToDisplayString(item);
                }
            }
            else if (valueType.IsEnum)
            {
                str = value.ToString();
                // Flags enums format as "A, B". Splitting on ',' leaves a leading space on each
                // later item, so each item is trimmed before its prefix is stripped.
                var strItems = str.Split(new[] { ',' });
                var customAttrs = valueType.GetCustomAttributes(true);

                foreach (object c in customAttrs)
                {
                    var prefixAttrib = c as PrefixAttribute;
                    if (prefixAttrib != null)
                    {
                        string prefix = prefixAttrib.Prefix;
                        if (prefix == null || prefix.Length == 0)
                        {
                            break;
                        }

                        string strTemp = "";

                        for (int i = 0; i < strItems.Length; i++)
                        {
                            if (i != 0)
                            {
                                strTemp += ", ";
                            }

                            string s = strItems[i].Trim();

                            if (s.StartsWith(prefix))
                            {
                                s = s.Remove(0, prefix.Length);
                            }
                            strTemp += s;
                        }
                        str = strTemp;
                        break;
                    }
                }
            }
            else if ((valueType == typeof(Double)) || (valueType == typeof(Single)))
            {
                // G6 keeps six significant digits, so 1234567.0 displays as 1.23457E+06.
                str = String.Format("{0:G6}", value);
            }
            else
            {
                str = value.ToString();
            }

            return str;
        }

        /// <summary>
        /// Convert the trace data (X and Y arrays) into a string for UI display.
        /// </summary>
        /// <param name="xValue">Array of X data</param>
        /// <param name="yValue">Array of Y data</param>
        /// <returns>String or null.</returns>
        public static string ConvertTraceToDisplayString(object xValue, object yValue)
        {
            if (xValue.GetType().IsArray && yValue.GetType().IsArray)
            {
                Array x = (Array)xValue;
                Array y = (Array)yValue;
                if (x.Length == y.Length)
                {
                    string str = "";
                    // The length header is shown only for traces with more than one point.
                    if (x.Length > 1)
                    {
                        str = String.Format("Length {0}: ", x.Length);
                    }

                    bool first = true;
                    for (int i = 0; i < x.Length; i++)
                    {
                        // Output stops once the text passes 200 characters, so the last point
                        // added can push it slightly beyond that.
                        if (str.Length > 200)
                        {
                            str += ", ...";
                            break;
                        }
                        if (!first)
                        {
                            str += ", ";
                        }
                        first = false;
                        str += "{" + String.Format("{0:G6}, {1:G6}", x.GetValue(i), y.GetValue(i)) + "}";
                    }
                    return str;
                }
            }

            // Returns null if either value is not an array or the lengths differ.
            return null;
        }

        /// <summary>
        /// Convert a time interval to a string
        /// </summary>
        /// <param name="t">Time interval</param>
        /// <returns>String</returns>
        public static string FormatTimeSpan(TimeSpan t)
        {
            return FormatTimeSpan(t, true);
        }

        /// <summary>
        /// Convert a time interval to a string
        /// </summary>
        /// <param name="t">Time interval</param>
        /// <param name="includeMilliseconds">Is the string to include milliseconds</param>
        /// <returns>String</returns>
        public static string FormatTimeSpan(TimeSpan t, bool includeMilliseconds)
        {
            string str = "";

            if (t.Days > 0)
            {
                str += String.Format("{0}d, ", t.Days);
            }

            // Once a larger unit has been written, smaller units are always shown, even at zero. 1
            // day 5 seconds gives "1d, 0h, 0m, 5".
            if ((t.Hours > 0) || (str.Length > 0))
            {
                str += String.Format("{0}h, ", t.Hours);
            }

            if ((t.Minutes > 0) || (str.Length > 0))
            {
                str += String.Format("{0}m, ", t.Minutes);
            }

            str += String.Format("{0}", t.Seconds);

            // Zero milliseconds are left out entirely. Other values are padded to three digits, so
            // 5 ms gives ".005".
            if (includeMilliseconds && (t.Milliseconds > 0))
            {
                string ms = t.Milliseconds.ToString();

                if (ms.Length == 1)
                {
                    ms = "00" + ms;
                }
                else if (ms.Length == 2)
                {
                    ms = "0" + ms;
                }
                str += "." + ms;
            }

            str += "s";

            return str;
        }

        #endregion
    }
}
