/*
 * Checks that both error exception types keep their code. The analysis one takes the library's
 * text for that code unless a message is passed, which then replaces it.
 */
using Fenmenia.PXI.Analysis.Common;
using Fenmenia.PXI.Measure.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class CommonErrorTests
	{
		[Fact]
		public void AnalysisErrorsCarryTheLibraryText()
		{
			var e = new AnalysisErrorException(MeasError.InsufficientIQ);
			Assert.Equal(MeasError.InsufficientIQ, e.ErrorCode);
			Assert.Equal("Insufficient IQ samples to analyze the signal", e.Message);
			Assert.Equal("given", new AnalysisErrorException(MeasError.NoResultAvailable, "given").Message);
		}

		[Fact]
		public void MeasurementErrorsCarryTheirCode()
		{
			var e = new MeasurementErrorException(MeasureError.NoResultAvailable, "no result");
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("no result", e.Message);
		}
	}
}
