using System;

namespace Fenmenia.PXI.Measure
{
	using BaseEventArgs = Common.BaseEventArgs;

    /// <summary>
    /// Delegate for event handling routines that will handle software
    /// warnings from the measurement driver
    /// </summary>
	public delegate void WLanWarningHandler(object sender, WLanWarningEventArgs args);

    /// <summary>
    /// Class containing event arguments for software warnings from the measurement driver
    /// </summary>
	public class WLanWarningEventArgs: EventArgs
	{
		/// <summary>
		/// The type is Enum rather than WLanWarning, so receivers must cast or test the type before
		/// using the code.
		/// </summary>
		private Enum warning;

		public WLanWarningEventArgs(Enum warning)
		{
			this.warning = warning;
		}

        /// <summary>
        /// Warning code
        /// </summary>
		public Enum Warning { get { return warning; } }
	}

    /// <summary>
    /// Delegate for event handling routines that will handle software
    /// parameter conflicts from the measurement driver
    /// </summary>
	public delegate void WLanParameterConflictHandler(object sender, WLanParameterConflictEventArgs args);

    /// <summary>
    /// Class containing event arguments for handling software parameter conflicts from the measurement driver
    /// </summary>
	public class WLanParameterConflictEventArgs: BaseEventArgs
	{
		private WLanParamId paramId;
		private bool state;

		/// <summary>
		/// Convenience overload for conflicts raised with no user data, which passes null.
		/// </summary>
		internal WLanParameterConflictEventArgs(WLanParamId paramId, bool state): this(paramId, state, null)
		{
		}
		
		/// <summary>
		/// userData is handed to BaseEventArgs and is not kept in this class.
		/// </summary>
		internal WLanParameterConflictEventArgs(WLanParamId paramId, bool state, object userData): base(userData)
		{
			this.paramId = paramId;
			// true means the parameter is now in conflict; false means an earlier conflict has
			// cleared.
			this.state = state;
		}

        /// <summary>
        /// Parameter that conflict occurred for
        /// </summary>
		public WLanParamId ParameterId { get { return paramId; } }

        /// <summary>
        /// True if parameter conflicting, false if conflict is now resolved
        /// </summary>
		public bool State { get { return state; } }
	}

    /// <summary>
    /// Delegate for event handling routines that will handle software
    /// measurement conflicts from the measurement driver
    /// </summary>
	public delegate void WLanMeasurementConflictHandler(object sender, WLanMeasurementConflictEventArgs args);

    /// <summary>
    /// Class containing event arguments for handling software measurement conflicts from the measurement driver
    /// </summary>
    public class WLanMeasurementConflictEventArgs: BaseEventArgs
	{
		private WLanMeasId measId;
		private bool state;

		/// <summary>
		/// Same pattern as the parameter conflict arguments, but keyed by measurement id.
		/// </summary>
		internal WLanMeasurementConflictEventArgs(WLanMeasId measId, bool state): this(measId, state, null)
		{
		}
		
		internal WLanMeasurementConflictEventArgs(WLanMeasId measId, bool state, object userData): base(userData)
		{
			this.measId = measId;
			// true means the measurement is now in conflict; false means it has cleared.
			this.state = state;
		}

        /// <summary>
        /// Measurement that conflict occurred for
        /// </summary>
		public WLanMeasId MeasurementId { get { return measId; } }

        /// <summary>
        /// True if measurement conflicting, false if conflict is now resolved
        /// </summary>
		public bool State { get { return state; } }
	}
}
