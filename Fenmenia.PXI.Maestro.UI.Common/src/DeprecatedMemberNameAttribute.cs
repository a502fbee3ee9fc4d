/*
 * Marks an enum type with pairs of an old member name and the name that replaces it, and
 * AllowMultiple lets one enum carry a pair for each renamed member. Both strings are stored as
 * given and only read back.
 */
using System;
namespace Fenmenia.PXI.Maestro.UI.Common
{
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple=true)]
    public class DeprecatedMemberNameAttribute : Attribute
    {
        private string deprecatedName;
        private string newName;

        public DeprecatedMemberNameAttribute( string deprecatedName, string newName )
        {
            this.deprecatedName = deprecatedName;
            this.newName = newName;
        }

        public string DeprecatedName
        {
            get
            {
                return deprecatedName;
            }
        }

        public string NewName
        {
            get
            {
                return newName;
            }
        }
    
    }
}
