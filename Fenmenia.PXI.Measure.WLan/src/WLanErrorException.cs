/*
 * Wraps a WLanError code in a measurement exception whose message comes from WLan.GetErrorMsg, and
 * keeps the code readable through ErrorCode.
 */
namespace Fenmenia.PXI.Measure
{
	using MeasurementException = Common.MeasurementException;

	public class WLanErrorException: MeasurementException
	{
		private WLanError errorCode;

		public WLanErrorException(WLanError errorCode): base(GetErrorMessage(errorCode))
		{
			this.errorCode = errorCode;
		}

		public WLanError ErrorCode { get { return errorCode; } }

		private static string GetErrorMessage(WLanError error)
		{
			return WLan.GetErrorMsg(error);
		}
	}
}
