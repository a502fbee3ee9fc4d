using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Represents the content of the <c>SpectrumMeasurementConflictHandler</c> event.
	/// </summary>
	public class SpectrumMeasurementConflictEventArgs : BaseEventArgs
	{
		/// <summary>
		/// Internal use only.
		/// </summary>
		internal SpectrumMeasurementConflictEventArgs(SpectrumMeasId measId, bool state)
			: this(measId, state, null)
		{
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		internal SpectrumMeasurementConflictEventArgs(SpectrumMeasId measId, bool state, object userData)
			: base(userData)
		{
			// The measurement id and state come from the native conflict callback after its int
			// values are converted.
			this.measId = measId;
			this.state = state;
		}

		/// <summary>
		/// Gets the id of the conflicting measurement.
		/// </summary>
		public SpectrumMeasId MeasurementId
		{
			get { return this.measId; }
		}

		/// <summary>
		/// Gets the state of the measurement.
		/// </summary>
		public bool State
		{
			get { return this.state; }
		}

		#region Fields
		
		private SpectrumMeasId measId;
		private bool state;
		
		#endregion
	}
}
