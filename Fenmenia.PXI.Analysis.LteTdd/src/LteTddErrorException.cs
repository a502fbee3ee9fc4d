namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// The exception that is thrown when an error occurs in the .NET LTE-TDD API.
	/// </summary>
	public class  LteTddErrorException: Common.AnalysisException
	{
		/// <summary>
		/// The message text is fixed at construction from this code; the code itself is kept so
		/// callers can branch on it.
		/// </summary>
		private LteTddError errorCode;

		/// <summary>
		/// Creates an LteTddErrorException with a specified error and arguments to the error.
		/// </summary>
		/// <param name="errorCode">
		/// The LteTddError enum value.
		/// </param>
		public LteTddErrorException(LteTddError errorCode) : base(GetErrorMessage(errorCode))
		{
			this.errorCode = errorCode;
		}
	
		/// <summary>
		/// Gets the LTE-TDD error code for this particular exception.
		/// </summary>
		/// <value>The LTE-TDD error code for this exception.</value>
		public LteTddError ErrorCode
		{
			get { return errorCode;	}
		}

		/// <summary>
		/// Static because it runs inside the base constructor call, before the instance exists.
		/// </summary>
		private static string GetErrorMessage(LteTddError error)
		{
			return LteTdd.GetErrorMsg(error);
		}
	}
}
