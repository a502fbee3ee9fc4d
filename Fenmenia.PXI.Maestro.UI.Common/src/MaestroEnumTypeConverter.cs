/*
 * Converts enum values to and from display strings by handing the work to TypeConversion. It also
 * hides members marked with UnsupportedMemberAttribute from the list of offered values. Strings,
 * and values of the converter's own enum type, take the TypeConversion path, while everything else
 * goes to EnumConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public class MaestroEnumTypeConverter : EnumConverter
    {
        /// <summary>
        /// Holds the enum type passed to the constructor, which the TypeConversion calls and the
        /// field lookups below rely on.
        /// </summary>
        private Type type;

        public MaestroEnumTypeConverter(Type type)
            : base(type)
		{
            this.type = type;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value.GetType() == typeof(string))
            {
                return TypeConversion.ConvertDisplayStringToType(value as string, type);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value converts to a null string rather than reaching the type check
                // below.
                if (value == null)
                {
                    return null;
                }
                else if (value.GetType() == type)
                {
                    // Only a value whose runtime type is exactly this enum reaches TypeConversion;
                    // other value types fall through to EnumConverter.
                    return TypeConversion.ConvertTypeToDisplayString(value);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            StandardValuesCollection baseValues = base.GetStandardValues(context);

            List<object> modifiedValues = new List<object>();
            foreach (object v in baseValues)
            {
                bool addToList = true;

                // Each offered value's field is found by its name. A field carrying
                // UnsupportedMemberAttribute is left out, while a value with no matching field
                // stays in the list.
                System.Reflection.FieldInfo field = type.GetField(v.ToString());
                if (field != null)
                {
                    object[] attributes = field.GetCustomAttributes(true);
                    foreach (object attr in attributes)
                    {
                        UnsupportedMemberAttribute unsupported = attr as UnsupportedMemberAttribute;
                        if (unsupported != null)
                        {
                            addToList = false;
                        }
                    }
                }
                if (addToList)
                {
                    modifiedValues.Add(v);
                }
            }

            return new StandardValuesCollection(modifiedValues);
        }
    } 
}
