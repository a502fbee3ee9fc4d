using System;

using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Warning event argument.
    /// </summary>
    public class BluetoothWarningEventArgs : EventArgs
    {
        /// <summary>
        /// Held as a plain Enum so that warning values from more than one enum type can be carried.
        /// </summary>
        private Enum warning;
        
        public BluetoothWarningEventArgs(Enum warning)
        {
            this.warning = warning;
        }

        /// <summary>
        /// Get warning.
        /// </summary>
        public Enum Warning { get { return warning; } }
    }

    /// <summary>
    /// Parameter conflict event arguments.
    /// </summary>
    public class BluetoothParameterConflictEventArgs : BaseEventArgs
    {
        private BluetoothParamId paramId;
        private bool state;

        /// <summary>
        /// Passes null user data, so handlers see no context object for these notifications.
        /// </summary>
        internal BluetoothParameterConflictEventArgs(BluetoothParamId paramId, bool state)
            : this(paramId, state, null)
        {
        }

        internal BluetoothParameterConflictEventArgs(BluetoothParamId paramId, bool state, 
            object userData)
            : base(userData)
        {
            this.paramId = paramId;
            // True when the conflict starts on this parameter and false when it clears, as
            // reported by the native conflict callback.
            this.state = state;
        }

        /// <summary>
        /// Get parameter ID which conflict change occured on.
        /// </summary>
        public BluetoothParamId ParameterId { get { return paramId; } }

        /// <summary>
        /// Get new parameter state.
        /// </summary>
        public bool State { get { return state; } }
    }

    /// <summary>
    /// Measurement conflict event arguments.
    /// </summary>
    public class BluetoothMeasurementConflictEventArgs : BaseEventArgs
    {
        private BluetoothMeasId measId;
        private bool state;

        internal BluetoothMeasurementConflictEventArgs(BluetoothMeasId measId, bool state)
            : this(measId, state, null)
        {
        }

        internal BluetoothMeasurementConflictEventArgs(BluetoothMeasId measId, bool state, 
            object userData)
            : base(userData)
        {
            this.measId = measId;
            // True when the measurement enters conflict and false when it leaves it.
            this.state = state;
        }

        /// <summary>
        /// Get measurement ID which conflict change occured on.
        /// </summary>
        public BluetoothMeasId MeasurementId { get { return measId; } }

        /// <summary>
        /// Get new measurement state.
        /// </summary>
        public bool State { get { return state; } }
    }

}
