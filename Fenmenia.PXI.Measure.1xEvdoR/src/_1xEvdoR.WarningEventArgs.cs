/*
 * Carries a warning, typed only as Enum, to warning handlers; it is fixed once constructed.
 */
using System;

namespace Fenmenia.PXI.Measure
{
	public class _1xEvdoRWarningEventArgs : EventArgs
	{
		private Enum warning;
		
		public _1xEvdoRWarningEventArgs(Enum warning)
		{
			this.warning = warning;
		}

		public Enum Warning
		{
			get { return warning;}
		}
	}
}
