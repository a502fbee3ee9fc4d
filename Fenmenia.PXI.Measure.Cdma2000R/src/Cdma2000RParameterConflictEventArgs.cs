/*
 * Carries which parameter a conflict concerns and its true/false state, alongside optional user
 * data held by BaseEventArgs.
 */
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	public class Cdma2000RParameterConflictEventArgs : BaseEventArgs 
	{
		#region Private Members

		private Cdma2000RParamId paramId;
		private bool state;

		#endregion

		#region Constructors and Destructor

		/// <summary>
		/// Delegates to the full constructor with null user data. Only this assembly can build
		/// these arguments, because both constructors are internal.
		/// </summary>
		internal Cdma2000RParameterConflictEventArgs(Cdma2000RParamId paramId, bool state)
            : this(paramId, state, null)
		{ }

        internal Cdma2000RParameterConflictEventArgs(Cdma2000RParamId paramId, bool state, object userData) :
            base(userData)
        {
            this.paramId = paramId;
            this.state = state;
        }
		#endregion

		#region Properties

		public Cdma2000RParamId ParameterId
		{
            get { return paramId; }
		}

		public bool State 
		{
            get { return state; }
        }

		#endregion
	}
}
