/*
 * Attribute that carries a single prefix string; having no AttributeUsage, it may be placed on any
 * target.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public class PrefixAttribute : Attribute
    {
        private string prefix;

        public PrefixAttribute( string prefix )
        {
            this.prefix = prefix;
        }

        public string Prefix
        {
            get
            {
                return prefix;
            }
        }

    }	
}
