/*
 * Exception that carries a BluetoothError code. Its message comes from Bluetooth.GetErrorMsg
 * through a static helper, because the message must be computed before the base constructor runs,
 * and the code itself stays readable through ErrorCode.
 */
using System;

namespace Fenmenia.PXI.Measure
{
    public class BluetoothErrorException : Common.MeasurementException
    {
        private BluetoothError errorCode;

        public BluetoothErrorException(BluetoothError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        public BluetoothError ErrorCode
        {
            get { return errorCode; }
        }

        /// <summary>
        ///   Return a nice error message.
        /// </summary>
        private static String GetErrorMessage(BluetoothError error)
        {
            return Bluetooth.GetErrorMsg(error);
        }
    }
}
