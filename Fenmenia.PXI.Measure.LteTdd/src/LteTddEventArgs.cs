/*
 * Holds the data passed to the LTE TDD warning and conflict events. A warning carries any Enum
 * value. A parameter or measurement conflict pairs a typed ID with a Boolean state and passes
 * optional user data to BaseEventArgs. The conflict constructors are internal, so only this
 * assembly builds them, and their two-argument forms pass null user data. None of the three types
 * exposes a setter, so their values stay fixed after construction.
 */
namespace Fenmenia.PXI.Measure
{
    using System;
    using Fenmenia.PXI.Measure.Common.Private;
    using Fenmenia.PXI.Measure.Common;

    public class LteTddWarningEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as Enum rather than a specific enum, so a handler must check the runtime type
        /// before casting.
        /// </summary>
        private Enum warning;

        public LteTddWarningEventArgs(Enum warning)
        {
            this.warning = warning;
        }

        public Enum Warning
        {
            get { return this.warning; }
        }
    }

    public class LteTddParameterConflictEventArgs : BaseEventArgs
    {
        private LteTddParamId paramId;
        private Boolean state;

        internal LteTddParameterConflictEventArgs(LteTddParamId paramId, Boolean state) : this(paramId, state, null) { }
        internal LteTddParameterConflictEventArgs(LteTddParamId paramId, Boolean state, Object userData) : base(userData)
        {
            this.paramId = paramId;
            this.state = state;
        }

        public LteTddParamId ParameterId
        {
            get { return this.paramId; }
        }

        public Boolean State
        {
            get { return this.state; }
        }
    }

    public class LteTddMeasurementConflictEventArgs : BaseEventArgs
    {
        private LteTddMeasID measId;
        private Boolean state;

        internal LteTddMeasurementConflictEventArgs(LteTddMeasID measId, Boolean state) : this(measId, state, null) { }
        internal LteTddMeasurementConflictEventArgs(LteTddMeasID measId, Boolean state, Object userData)
            : base(userData)
        {
            this.measId = measId;
            this.state = state;
        }

        public LteTddMeasID MeasurementId
        {
            get { return this.measId; }
        }

        public Boolean State
        {
            get { return this.state; }
        }
    }
}
