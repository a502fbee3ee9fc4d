/*
 * Carries which measurement a conflict concerns and a true/false state, plus optional user data
 * held by BaseEventArgs.
 */
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure {
    public class Cdma2000RMeasurementConflictEventArgs : BaseEventArgs     
	{
		#region Private Members

		private Cdma2000RMeasID measId;
		private bool state;

		#endregion

		#region Constructors and Destructor

		/// <summary>
		/// Forwards to the three-argument constructor with null user data, so both paths set the
		/// fields the same way. Both constructors are internal, so only this assembly can create
		/// these arguments.
		/// </summary>
		internal Cdma2000RMeasurementConflictEventArgs(Cdma2000RMeasID measId, bool state) 
            : this(measId, state, null)
		{ }

        internal Cdma2000RMeasurementConflictEventArgs(Cdma2000RMeasID measId, bool state, object userData)
            : base(userData)
        {
            this.measId = measId;
            this.state = state;
        }

		#endregion

		#region Properties

		public Cdma2000RMeasID MeasurementId 
		{
			get { return measId; }
		}

		public bool State 
		{
			get { return state; }
		}

		#endregion
	}
}
