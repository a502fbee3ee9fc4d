/*
 * Wraps a warning as a plain Enum, so values of any enum type can travel through one event
 * argument. Unlike the conflict arguments, it derives directly from EventArgs and carries no user
 * data.
 */
using System;

namespace Fenmenia.PXI.Measure
{
	public class Cdma2000RWarningEventArgs : EventArgs 
	{
		#region Private Members

		private Enum warning;

		#endregion

		#region Constructors and Destructor

		public Cdma2000RWarningEventArgs( Enum warning ) 
		{
			this.warning = warning;
		}

		#endregion

		#region Properties

		public Enum Warning
		{
			get { return warning; }
		}

		#endregion
	}
}
