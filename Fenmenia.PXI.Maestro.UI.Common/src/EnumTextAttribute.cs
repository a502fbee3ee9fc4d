/*
 * Lets enum fields carry display text and converts between enum values and that text.
 * EnumTextTypeConverter builds a value-to-text table once in its constructor. ConvertFrom and
 * ConvertTo search that table and hand anything unmatched to EnumConverter, while
 * GetStandardValues narrows the offered list when the edited object implements IEnumTextValidator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumTextAttribute : Attribute
    {
        private string text;

        public EnumTextAttribute(string text)
        {
            this.text = text;
		}

        public string Text
        {
            get
            {
                return text;
            }
        }
	}

    public class EnumTextTypeConverter : EnumConverter
    {
        /// <summary>
        /// Holds the display text for each enum value and is filled once by the constructor. A
        /// member without EnumTextAttribute maps to its own name.
        /// </summary>
        private Dictionary<Enum, string> values = new Dictionary<Enum, string>();

        public EnumTextTypeConverter(Type type)
            : base(type)
        {
            foreach (Enum value in Enum.GetValues(type))
            {
                string typeEnumName = value.ToString();

                System.Reflection.FieldInfo field = type.GetField(typeEnumName);
                if (field != null)
                {
                    object[] attributes = field.GetCustomAttributes(typeof(EnumTextAttribute), false);
                    // Only the first EnumTextAttribute on a field is used; the loop ends after it.
                    foreach (EnumTextAttribute enumText in attributes)
                    {
                        typeEnumName = enumText.Text;
                        break;
                    }
                }
                // Add throws if two member names share one underlying value, so each value of the
                // enum must be distinct.
                values.Add(value, typeEnumName);
            }
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {

            // A string is matched exactly and case-sensitively against the stored texts. A string
            // matching no entry falls through to EnumConverter's own parsing.
            if (value.GetType() == typeof(string))
            {
                foreach (KeyValuePair<Enum, string> pair in values)
                {
                    if (pair.Value == (string)value)
                    {
                        return pair.Key;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Values not found in the table, and destination types other than string, go to
            // EnumConverter.
            if (destinationType == typeof(string))
            {
                foreach (KeyValuePair<Enum, string> pair in values)
                {
                    if (pair.Key.Equals(value))
                    {
                        return pair.Value;
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                // When the object being edited implements IEnumTextValidator, only the members it
                // accepts are offered. Otherwise the base list of all members is returned.
                IEnumTextValidator validator = context.Instance as IEnumTextValidator;
                if (validator != null)
                {
                    List<Enum> supportedList = new List<Enum>();
                    foreach (Enum entry in Enum.GetValues(EnumType))
                    {
                        if (validator.IsValidEnumMember(entry))
                        {
                            supportedList.Add(entry);
                        }
                    }
                    return new StandardValuesCollection(supportedList);
                }
            }
            return base.GetStandardValues(context);
        }
    }
}
