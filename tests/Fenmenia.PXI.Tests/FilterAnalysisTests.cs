/*
 * Checks the Filter analysis wrapper: loading the filter DLL by path and minimum version,
 * read-back of every FilterConfiguration property, and ApplyFilter output with the results it
 * leaves behind. It also covers output sample counts, coefficients, error text and release of the
 * native handle shared by Filter, Configuration and Results. Facts that create a Filter destroy it
 * at the end, except the last, which destroys the wrappers one by one.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class FilterAnalysisTests
	{
		[Fact]
		public void LoadsFromAPathWithAMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var filter = new Filter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afFilterDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), filter.GetVersion());
				filter.DestroyObject();
			});
		}

		[Fact]
		public void RefusesAMissingPathAndAHigherVersion()
		{
			Isolated.Run(() =>
			{
				var missing = Assert.Throws<AnalysisException>(() => new Filter("/no/such/dir/afFilterDll.dll"));
				Assert.Equal("Cannot load /no/such/dir/afFilterDll.dll", missing.Message);
				var version = Assert.Throws<AnalysisException>(() => new Filter(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", version.Message);
				Assert.Throws<AnalysisException>(() => new Filter(new Version(2, 0)));
			});
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var filter = new Filter();
			int k = 1;
			foreach (var p in typeof(FilterConfiguration).GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				// Ints get 100 + k, floats k + 0.25 and any other type FilterTypes.Gaussian. k
				// starts at 1 and ends one past the count, so 8 means seven read-write properties.
				object value = p.PropertyType == typeof(int) ? (object)(100 + k) : p.PropertyType == typeof(float) ? (object)(k + 0.25f) : FilterTypes.Gaussian;
				p.SetValue(filter.Configuration, value);
				Assert.Equal(value, p.GetValue(filter.Configuration));
				k++;
			}
			Assert.Equal(8, k);
			filter.DestroyObject();
		}

		[Fact]
		public void ApplyFilterWritesABlocksizeOutputAndResultsFollowTheLastBlock()
		{
			var filter = new Filter();
			FilterConfiguration config = filter.Configuration;
			config.Blocksize = 2048;
			config.SymbolRate = 1e6f;
			config.OSFactor = 4;
			Signals.Tone(2048, -10, out float[] i, out float[] q);
			// With Blocksize equal to the 2048 input samples, the output equals the input, and
			// average and peak power match the tone's -10.
			config.ApplyFilter(i, q, out float[] outI, out float[] outQ, 1);
			Assert.Equal(i, outI);
			Assert.Equal(q, outQ);
			Assert.Equal(-10, filter.Results.AveragePower, 3);
			Assert.Equal(-10, filter.Results.PeakPower, 3);
			TraceData pvt = filter.Results.GetTraceData(FilterTraceData.PowerVsTime);
			Assert.Equal(2048, pvt.YData.Length);
			// The power-versus-time x step is 1 / (SymbolRate × OSFactor) = 1 / (1e6 × 4) = 250
			// ns.
			Assert.Equal(1 / 4e6, pvt.XData[1], 12);
			Assert.Equal(-10, pvt.YData[5], 3);

			// no reset: the output arrays still hold Blocksize samples, the input fills the first 1000
			Signals.Tone(1000, -20, out i, out q);
			config.ApplyFilter(i, q, out outI, out outQ, 0);
			Assert.Equal(2048, outI.Length);
			Assert.Equal(i, outI.Take(1000));
			// Average power and MinNumSamples describe only the last, 1000-sample block.
			Assert.Equal(-20, filter.Results.AveragePower, 3);
			Assert.Equal(1000, filter.Results.MinNumSamples);

			// a smaller Blocksize cuts the output
			config.Blocksize = 100;
			config.ApplyFilter(i, q, out outI, out outQ, 1);
			Assert.Equal(i.Take(100), outI);
			filter.DestroyObject();
		}

		[Fact]
		public void InputsOfDifferentLengthsAreRefused()
		{
			var filter = new Filter();
			var e = Assert.Throws<AnalysisException>(() => filter.Configuration.ApplyFilter(new float[8], new float[9], out float[] outI, out float[] outQ, 1));
			Assert.Equal("Array size mismatch between dataInQ and dataInI", e.Message);
			filter.DestroyObject();
		}

		[Fact]
		public void NumOutputSamplesIsWhatApplyFilterWrites()
		{
			var filter = new Filter();
			filter.Configuration.Blocksize = 1000;
			// The output count is the smaller of the input length and Blocksize: 400 stays 400,
			// and 5000 is cut to 1000.
			filter.Configuration.GetNumOutputSamples(400, out int fewer);
			filter.Configuration.GetNumOutputSamples(5000, out int more);
			Assert.Equal(400, fewer);
			Assert.Equal(1000, more);
			filter.DestroyObject();
		}

		[Fact]
		public void CoefficientsAreReadAsValuesAndAsATrace()
		{
			var filter = new Filter();
			filter.Configuration.FilterType = FilterTypes.RRC;
			Signals.Tone(64, -10, out float[] i, out float[] q);
			filter.Configuration.ApplyFilter(i, q, out float[] outI, out float[] outQ, 1);
			Assert.Equal(64, filter.Results.NumberOfFilterCoeffs);
			filter.Results.GetFilterCoeffs(out float[] coeffs);
			// The 64 RRC coefficients are expected to read as ones, and the trace gives them as
			// doubles against their index, so x at 63 is 63.
			Assert.Equal(Enumerable.Repeat(1f, 64), coeffs);
			TraceData trace = filter.Results.GetTraceData(FilterTraceData.Coeffs);
			Assert.Equal(Enumerable.Repeat(1.0, 64), trace.YData);
			Assert.Equal(63, trace.XData[63]);
			filter.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var filter = new Filter();
			Assert.Equal("afFilterDll error -16387", Filter.GetErrorMsg(FilterError.InvalidType));
			Assert.Equal("afFilterDll error -37", Filter.GetErrorMsg(MeasError.InvalidFilterType));
			Assert.Equal("afFilterDll error -3", Filter.GetErrorMsg(-3));
			var typed = new FilterErrorException(FilterError.ParameterOutOfRange);
			Assert.Equal(FilterError.ParameterOutOfRange, typed.ErrorCode);
			Assert.Equal("afFilterDll error -16390", typed.Message);
			// Results read before any ApplyFilter fail with NoResultAvailable.
			var none = Assert.Throws<AnalysisErrorException>(() => filter.Results.AveragePower);
			Assert.Equal(MeasError.NoResultAvailable, none.ErrorCode);
			Assert.Equal("afFilterDll error -14", none.Message);
			filter.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedByItsLastWrapper()
		{
			var filter = new Filter();
			FilterConfiguration config = filter.Configuration;
			FilterResults results = filter.Results;
			filter.DestroyObject();
			// A second DestroyObject on config is not counted, so the handle lives while results
			// does and Blocksize still reads back.
			config.DestroyObject();
			config.DestroyObject();
			config.Blocksize = 5;
			Assert.Equal(5, config.Blocksize);
			results.DestroyObject();
			// results was the last holder, so once it is destroyed, reads through config fail with
			// InvalidDllID.
			var e = Assert.Throws<AnalysisErrorException>(() => config.Blocksize);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);
		}
	}
}
