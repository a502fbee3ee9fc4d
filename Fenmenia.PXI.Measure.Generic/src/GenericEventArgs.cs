/*
 * Event argument types for warnings and for parameter and measurement conflicts; each holds
 * read-only values set once in its constructor.
 */
using System;

using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    public class GenericWarningEventArgs : EventArgs
    {
        #region Construction

        /// <summary>
        /// Takes any Enum, so handlers must check the runtime type, such as GenericWarning, before
        /// casting.
        /// </summary>
        public GenericWarningEventArgs(Enum warning)
        {
            this.warning = warning;
        }

        #endregion // Construction

        #region Server Type Properties and Methods

        private Enum warning;
        public Enum Warning
        {
            get { return this.warning; }
        }
        #endregion // Server Type Properties and Methods
    }

    public class GenericParameterConflictEventArgs : BaseEventArgs
    {
        #region Construction

        /// <summary>
        /// Passes null as the user data to the three-argument constructor, which hands it to
        /// BaseEventArgs.
        /// </summary>
        internal GenericParameterConflictEventArgs(GenericParamId paramId, Boolean state) :
            this(paramId, state, null) { }

        /// <summary>
        /// Internal constructors: handlers receive these objects but cannot create them outside
        /// this assembly.
        /// </summary>
        internal GenericParameterConflictEventArgs(GenericParamId paramId, Boolean state, Object userData) :
            base(userData)
        {
            this.paramId = paramId;
            this.state = state;
        }

        #endregion // Construction

        #region Server Type Properties and Methods

        private GenericParamId paramId;
        public GenericParamId ParameterId
        {
            get { return this.paramId; }
        }

        /// <summary>
        /// State is a bool here, while the native conflict callback delivers its state as an int.
        /// </summary>
        private Boolean state;
        public Boolean State
        {
            get { return this.state; }
        }
        #endregion // Server Type Properties and Methods
    }

    public class GenericMeasurementConflictEventArgs : BaseEventArgs
    {
        #region Construction

        /// <summary>
        /// Same null user data chaining as the parameter conflict args, but keyed by GenericMeasId.
        /// </summary>
        internal GenericMeasurementConflictEventArgs(GenericMeasId measId, Boolean state) :
            this(measId, state, null) { }

        internal GenericMeasurementConflictEventArgs(GenericMeasId measId, Boolean state, Object userData) :
            base(userData)
        {
            this.measId = measId;
            this.state = state;
        }

        #endregion // Construction

        #region Server Type Properties and Methods

        private GenericMeasId measId;
        public GenericMeasId MeasurementId
        {
            get { return this.measId; }
        }

        private Boolean state;
        public Boolean State
        {
            get { return this.state; }
        }
        #endregion // Server Type Properties and Methods
    }
}
