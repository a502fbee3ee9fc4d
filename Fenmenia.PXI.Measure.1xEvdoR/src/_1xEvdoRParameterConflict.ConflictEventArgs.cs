/*
 * Carries a parameter conflict to handlers: the parameter ID it concerns, a boolean state, and
 * optional user data passed on to BaseEventArgs. Both constructors are internal, so only this
 * assembly creates instances.
 */
using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	///	ParameterConflict databag class.
	/// </summary>
	public class _1xEvdoRParameterConflictEventArgs : BaseEventArgs
	{
		private _1xEvdoRParamId paramId;
		private bool state;	
		
		/// <summary>
		/// The two-argument form passes null as the user data.
		/// </summary>
		internal _1xEvdoRParameterConflictEventArgs(_1xEvdoRParamId paramId, bool state)
			:this (paramId, state, null)
		{}	
		
		internal _1xEvdoRParameterConflictEventArgs(_1xEvdoRParamId paramId, bool state, object userData)
			:base(userData)
		{
			this.paramId	= paramId;
			this.state		=  state;			
		}		
		
		/// <summary>
		///	Type of ParameterConflict.
		/// </summary>
		public _1xEvdoRParamId ParameterId
		{
			get { return paramId;}
		}	
		
		/// <summary>
		/// State of ParameterConflict.
		/// </summary>
		public bool State
		{
			get { return state;}
		}
	}
}
