/*
 * Marker for fields; MaestroEnumTypeConverter leaves enum members carrying it out of its standard
 * values.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple=true)]
    public class UnsupportedMemberAttribute : Attribute
    {
		public UnsupportedMemberAttribute()
        {
		}
	}
}
