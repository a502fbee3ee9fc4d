using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Represents the content of the <c>SpectrumParameterConflictHandler</c> event.
	/// </summary>
	public class SpectrumParameterConflictEventArgs : BaseEventArgs
	{
		/// <summary>
		/// Internal use only.
		/// </summary>
		internal SpectrumParameterConflictEventArgs(SpectrumParamId paramId, bool state)
			: this(paramId, state, null)
		{
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		internal SpectrumParameterConflictEventArgs(SpectrumParamId paramId, bool state, object userData)
			: base(userData)
		{
			// These values never change after construction, since the fields have only getters.
			this.paramId = paramId;
			// State is reported as the driver passed it, as a boolean.
			this.state = state;
		}

		/// <summary>
		/// Gets the id of the conflicting parameter.
		/// </summary>
		public SpectrumParamId ParameterId
		{
			get { return this.paramId; }
		}

		/// <summary>
		/// Gets the state of the parameter.
		/// </summary>
		public bool State
		{
			get { return this.state; }
		}

		#region Fields

		private SpectrumParamId paramId;
		private bool state;

		#endregion
	}
}
