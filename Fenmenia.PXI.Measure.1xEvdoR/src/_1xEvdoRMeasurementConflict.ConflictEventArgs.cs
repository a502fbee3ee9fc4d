/*
 * Carries a measurement conflict to handlers: the measurement ID it concerns, a boolean state, and
 * optional user data passed on to BaseEventArgs. Both constructors are internal, so only this
 * assembly creates instances.
 */
using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	///	MeasurementConflict databag class.
	/// </summary>
	public class _1xEvdoRMeasurementConflictEventArgs : BaseEventArgs
	{
		private _1xEvdoRMeasID measId;
		private bool state;	
		
		/// <summary>
		/// The two-argument form passes null as the user data.
		/// </summary>
		internal _1xEvdoRMeasurementConflictEventArgs(_1xEvdoRMeasID measId, bool state)
			:this (measId, state, null)
		{}	
		
		internal _1xEvdoRMeasurementConflictEventArgs(_1xEvdoRMeasID measId, bool state, object userData)
			:base(userData)
		{
			this.measId	= measId;
			this.state		=  state;			
		}		
		
		/// <summary>
		///	Type of MeasurementConflict.
		/// </summary>
		public _1xEvdoRMeasID MeasurementId
		{
			get { return measId;}
		}	
		
		/// <summary>
		/// State of MeasurementConflict.
		/// </summary>
		public bool State
		{
			get { return state;}
		}
	}
}
