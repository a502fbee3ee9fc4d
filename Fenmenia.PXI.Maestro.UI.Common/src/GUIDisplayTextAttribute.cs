/*
 * Attaches a display text string to a field; the attribute only stores the text and exposes it
 * read-only.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public class GUIDisplayTextAttribute : Attribute
    {
        private string text;

        public GUIDisplayTextAttribute(string text)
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
}
