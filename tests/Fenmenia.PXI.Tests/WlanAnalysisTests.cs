/*
 * xUnit tests for the `Wlan` analyser wrapper, driven by synthetic tones from `Signals.Tone` whose
 * expected results equal the tone power in dB. Most tests build a `Wlan`, run `Analyse`,
 * `AnalyseIQ` or `AnalyseMIMO` with the `All` measurement set, and read values back through
 * `Results` and `Configuration`. Each test calls `DestroyObject` when it finishes. The last test
 * shows that `Configuration` and `Results` share the analyser's handle. Error tests check both the
 * exception type and its code or message text.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class WlanAnalysisTests
	{
		/// <summary>
		/// Measurement set that combines burst power, modulation accuracy and spectral mask, passed
		/// to every analysis call here.
		/// </summary>
		const WlanMeasurement All = WlanMeasurement.BurstPower | WlanMeasurement.ModAccuracy | WlanMeasurement.MeasSpectralMask;

		/// <summary>
		/// Returns an analyser that has already analysed an n-sample tone at the given power, so
		/// its results are readable at once.
		/// </summary>
		static Wlan Analysed(int n, double powerDb)
		{
			Signals.Tone(n, powerDb, out float[] i, out float[] q);
			var analyser = new Wlan();
			analyser.Analyse(All, i, q);
			return analyser;
		}

		/// <summary>200 samples at -20 dB, then n at -10 dB.</summary>
		static void TwoLevels(int n, out float[] i, out float[] q)
		{
			Signals.Tone(200, -20, out float[] i1, out float[] q1);
			Signals.Tone(n, -10, out float[] i2, out float[] q2);
			// The -20 dB block comes first, so offsets below 200 land in quiet samples and offsets
			// from 200 land in loud samples.
			i = i1.Concat(i2).ToArray();
			q = q1.Concat(q2).ToArray();
		}

		[Fact]
		public void LoadsFromAPathWithAMinimumVersion()
		{
			// Loading by path and version runs inside `Isolated.Run`, like the refusal test below.
			Isolated.Run(() =>
			{
				var analyser = new Wlan(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afWlanDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), analyser.GetVersion());
				analyser.DestroyObject();
			});
		}

		[Fact]
		public void RefusesAMissingPathAndAHigherVersion()
		{
			Isolated.Run(() =>
			{
				var missing = Assert.Throws<AnalysisException>(() => new Wlan("/no/such/dir/afWlanDll.dll"));
				Assert.Equal("Cannot load /no/such/dir/afWlanDll.dll", missing.Message);
				var version = Assert.Throws<AnalysisException>(() => new Wlan(new Version(1, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.1", version.Message);
				Assert.Throws<AnalysisException>(() => new Wlan(new Version(2, 0)));
			});
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var analyser = new Wlan();
			WlanConfiguration config = analyser.Configuration;
			int k = 0;
			foreach (var p in typeof(WlanConfiguration).GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				// Enum properties get their last defined value. All others get k + 11 converted to
				// their type, so each property receives a distinct value.
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last() : Convert.ChangeType(k + 11, p.PropertyType);
				p.SetValue(config, value);
				Assert.Equal(value, p.GetValue(config));
				k++;
			}
			// The test expects exactly 53 readable and writable properties on `WlanConfiguration`.
			Assert.Equal(53, k);

			config.SetSpectralFlatnessUpperUserLimits(new[] { -26, 26 }, new[] { 2f, 3f });
			config.GetSpectralFlatnessUpperUserLimits(out int[] carriers, out float[] limits);
			Assert.Equal(new[] { -26, 26 }, carriers);
			Assert.Equal(new[] { 2f, 3f }, limits);
			config.SetSpectralFlatnessLowerUserLimits(new[] { -1 }, new[] { -4f });
			config.GetSpectralFlatnessLowerUserLimits(out carriers, out limits);
			Assert.Equal(-4f, limits.Single());

			config.Capture160MHz = WlanCapture.Upper;
			config.Stitched160MHzMode = true;
			// The reset is expected to restore the 160 MHz capture to Lower and to turn stitched
			// mode off.
			config.Stitched160MHzReset();
			Assert.Equal(WlanCapture.Lower, config.Capture160MHz);
			Assert.False(config.Stitched160MHzMode);

			config.SetSpectralMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -20f, -30f });
			config.CombineSpectrumSegments(new double[3], new double[3], -10, new double[3], new double[3], -12);
			config.SetReferenceFilename("reference.bin");
			// Two frequencies against three levels must be refused before anything is set.
			var e = Assert.Throws<AnalysisException>(() => config.SetSpectralMaskUserDefined(new double[2], new float[3]));
			Assert.Equal("Array size mismatch between maskLevels and maskFreqs", e.Message);
			// Only the fifth array is short (2 against 3), and the message names it against the
			// primary frequencies.
			e = Assert.Throws<AnalysisException>(() => config.CombineSpectrumSegments(new double[3], new double[3], 0, new double[3], new double[2], 0));
			Assert.Equal("Array size mismatch between secondaryPower and primaryFreq", e.Message);
			analyser.DestroyObject();
		}

		[Fact]
		public void SamplingFrequencyAndSpanQueriesFollowTheAnalysedBlock()
		{
			var analyser = new Wlan();
			// Before any analysis, the sampling-frequency queries report NoResultAvailable rather
			// than a value.
			var none = Assert.Throws<AnalysisErrorException>(() => analyser.Configuration.GetMinSamplingFreq(All, out double f));
			Assert.Equal(MeasError.NoResultAvailable, none.ErrorCode);
			Signals.Tone(256, -10, out float[] i, out float[] q);
			analyser.Analyse(All, i, q);
			analyser.Configuration.GetMinSamplingFreq(All, out double min);
			analyser.Configuration.GetRecommendedSamplingFreq(All, out double recommended);
			analyser.Configuration.GetMinMeasurementSpan(All, out double span);
			Assert.Equal(-10, min, 3);
			Assert.Equal(-10, recommended, 3);
			Assert.Equal(-10, span, 3);
			// The expected stitch count equals the 256 analysed samples.
			Assert.Equal(256, analyser.Configuration.SpectrumNumStitches);
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalysesWholeFromAnOffsetAndOverARange()
		{
			TwoLevels(800, out float[] i, out float[] q);
			var analyser = new Wlan();
			analyser.Analyse(All, i, q);
			// Whole-block average: 200 samples at 0.01 and 800 at 0.1 give (2 + 80) / 1000 =
			// 0.082, which is about -10.86 dB.
			Assert.Equal(10 * Math.Log10((2 * 0.01 + 8 * 0.1) / 10), analyser.Results.CWAveragePower, 3);
			// An offset of 200 skips the quiet block, leaving 800 loud samples.
			analyser.Analyse(All, i, q, 200);
			Assert.Equal(800, analyser.Results.NumberOfPsduBits);
			Assert.Equal(-10, analyser.Results.EvmRms, 3);
			analyser.Analyse(All, i, q, 100, 200);
			Assert.Equal(200, analyser.Results.NumberOfPsduSymbols);
			// Offset 100 and length 200 cover samples 100 to 299, which is 100 quiet and 100 loud
			// samples. The mean (0.01 + 0.1) / 2 = 0.055 gives about -12.6 dB.
			Assert.Equal(10 * Math.Log10((0.01 + 0.1) / 2), analyser.Results.FreqError, 3);
			// 900 + 200 runs past the 1000 samples, so the call must fail with
			// InvalidInputParameter.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(All, i, q, 900, 200));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			analyser.DestroyObject();
		}

		[Fact]
		public void ResultsAndTracesComeFromTheAnalysedBlock()
		{
			var analyser = Analysed(64, -10);
			// The sampling frequency is set after analysis, yet the trace spacing below follows
			// it: XData[1] = 1 / 20e6 = 50 ns.
			analyser.Configuration.SamplingFreq = 20e6;
			WlanResults r = analyser.Results;
			Assert.Equal(-10, r.OccupiedBandwidth, 3);
			Assert.Equal(WlanPassFailResult.Pass, r.SpectralMaskPassFail);
			Assert.Equal(Enumerable.Repeat(-10.0, 5), r.GetAcp().Select(v => Math.Round(v, 3)));
			Assert.Equal(WlanPassFailResult.Pass, r.BurstProfilePassFail);
			Assert.Equal(WlanPassFailResult.Pass, r.SpectralFlatnessOverallPassFail);
			Assert.Equal(64, r.HTMCS);
			Assert.False(r.HTShortGIDetected);
			Assert.Equal(64, r.DecodedBitsVhtSigA1);
			Assert.Equal(WlanPassFailResult.Pass, r.StatusVhtSigACrc);
			TraceData trace = r.GetTraceData(WlanTraceData.Spectrum);
			Assert.Equal(64, trace.XData.Length);
			Assert.Equal(1 / 20e6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[63], 3);
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalyseIQTakesTagAndKeyInEachForm()
		{
			TwoLevels(200, out float[] i, out float[] q);
			var analyser = new Wlan();
			// The arguments are offset 200 and length 0, then tag 1 and key 2. The -10 dB result
			// shows that length 0 reads to the end of the 400 samples.
			analyser.AnalyseIQ(All, i, q, 200, 0, 1, 2);
			Assert.Equal(-10, analyser.Results.EvmPeak, 3);
			analyser.AnalyseIQ(All, i, q, 0, 200, new IQDataKey(1, 2));
			Assert.Equal(-20, analyser.Results.EvmPeak, 3);
			// Offset 100 and length 200 straddle both blocks and give the same mixed value of
			// about -12.6 dB as in the previous test.
			analyser.AnalyseIQ(All, new IQData(i, q, 1, 2), 100, 200);
			Assert.Equal(10 * Math.Log10((0.01 + 0.1) / 2), analyser.Results.EvmPeak, 3);
			analyser.DestroyObject();
		}

		[Fact]
		public void KeyHelpersDeriveKeysAndConvertWords()
		{
			Signals.Tone(100, -10, out float[] i, out float[] q);
			var data = new IQData(i, q, 7, 42);
			IQDataKey subset = Wlan.IQ_Subset_Key_Get(data, 10, 20);
			Assert.Equal(7, subset.Tag);
			// A subset key depends only on the data, tag, key and range, so raw arrays give the
			// same result as an `IQData` wrapper.
			Assert.Equal(subset.Key, Wlan.IQ_Subset_Key_Get(i, q, 7, 42, 10, 20).Key);
			// Widening the range from 10..20 to 10..30 must change the derived key.
			Assert.NotEqual(subset.Key, Wlan.IQ_Subset_Key_Get(i, q, data.IQDataKey, 10, 30).Key);
			// A merged key keeps the tag of the first set (7, not 8).
			Assert.Equal(7, Wlan.IQ_MergedSet_Key_Get(i, q, 7, 42, i, q, 8, 43).Tag);
			IQDataKey merged = Wlan.IQ_MergedSet_Key_Get(data, new IQData(i, q, 8, 43));
			Assert.NotEqual(merged.Key, Wlan.IQ_MergedSet_Key_Get(i, q, new IQDataKey(7, 42), i, q, new IQDataKey(8, 44)).Key);
			// The shorts are interleaved I,Q pairs (2,4) and (-6,8), and size 2 counts pairs.
			// Scaling by 0.5 gives I = {1, -3} and Q = {2, 4}.
			IQData c16 = Wlan.IQ_Key_Convert16(new short[] { 2, 4, -6, 8 }, 3, 5, 2, 0.5f);
			Assert.Equal(new[] { 1f, -3f }, c16.IData);
			Assert.Equal(new[] { 2f, 4f }, c16.QData);
			IQData c32 = Wlan.IQ_Key_Convert32(new[] { 100000, -200000 }, new IQDataKey(3, 5), 1, 0.01f);
			// The single pair's Q value is -200000 × 0.01 = -2000.
			Assert.Equal(-2000f, c32.QData[0], 2);
			// A set size of 0 is refused even though the array holds four words.
			var e = Assert.Throws<AnalysisException>(() => Wlan.IQ_Key_Convert32(new int[4], 3, 5, 0, 1));
			Assert.Equal("Invalid value for I-Q data set size (0)", e.Message);
		}

		[Fact]
		public void AnalyseMIMOGivesPerChannelAndPerStreamResults()
		{
			Wlan a0 = Analysed(128, -10), a1 = Analysed(128, -20);
			Wlan.AnalyseMIMO(new[] { a0, a1 });
			a1.Configuration.AntennaNumber = 1;
			a1.Configuration.StreamNumber = 0;
			// Antenna 1 is `a1` itself, at -20 dB. Stream 0 is expected to report the -10 dB level
			// of `a0`.
			Assert.Equal(-20, a1.Results.ChannelEvmRms, 3);
			Assert.Equal(-10, a1.Results.StreamRceRms, 3);
			Assert.Equal(10 * Math.Log10((0.1 + 0.01) / 2), a1.Results.StreamCompositeEvmRms, 3);
			a1.Results.GetMIMOChannelMatrixElementCartesian(out float re, out float im);
			// The matrix element √0.1 ≈ 0.316 is the linear amplitude of a -10 dB tone, with no
			// imaginary part.
			Assert.Equal(Math.Sqrt(0.1), re, 3);
			Assert.Equal(0, im, 3);
			a1.Results.GetMIMOChannelMatrixElementPolar(out float magnitude, out float angle);
			Assert.Equal(Math.Sqrt(0.1), magnitude, 3);
			a1.Configuration.StreamNumber = 2;
			// Only streams 0 and 1 exist for two analysers, so stream 2 is refused with
			// InvalidStream.
			var stream = Assert.Throws<WlanErrorException>(() => a1.Results.StreamEvmRms);
			Assert.Equal(WlanError.InvalidStream, stream.ErrorCode);
			a1.Configuration.MIMOReset();
			// After `MIMOReset`, MIMO results are gone and reading them reports NoResultAvailable.
			var none = Assert.Throws<AnalysisErrorException>(() => a1.Results.ChannelCrossPower);
			Assert.Equal(MeasError.NoResultAvailable, none.ErrorCode);
			var fresh = new Wlan();
			// An analyser that never ran `Analyse` cannot join a MIMO set.
			var missing = Assert.Throws<WlanErrorException>(() => Wlan.AnalyseMIMO(new[] { a0, fresh }));
			Assert.Equal(WlanError.InsufficientMIMOData, missing.ErrorCode);
			Assert.Equal("afWlanDll error -16402", missing.Message);
			a0.DestroyObject();
			a1.DestroyObject();
			fresh.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var analyser = new Wlan();
			// `GetErrorMsg` accepts a WLAN code, a general measurement code or a plain int. Each
			// yields "afWlanDll error " followed by the number.
			Assert.Equal("afWlanDll error -16393", Wlan.GetErrorMsg(WlanError.UseAnalyseIQ));
			Assert.Equal("afWlanDll error -12", Wlan.GetErrorMsg(MeasError.InsufficientIQ));
			Assert.Equal("afWlanDll error -3", Wlan.GetErrorMsg(-3));
			var none = Assert.Throws<AnalysisErrorException>(() => analyser.Results.GetAcp());
			Assert.Equal(MeasError.NoResultAvailable, none.ErrorCode);
			Assert.Equal("afWlanDll error -14", none.Message);
			analyser.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedByItsLastWrapper()
		{
			var analyser = new Wlan();
			WlanConfiguration config = analyser.Configuration;
			WlanResults results = analyser.Results;
			// The analyser and both wrappers hold the same handle. Destroying the analyser and
			// then `config`, even twice, leaves it usable while `results` is still alive.
			analyser.DestroyObject();
			config.DestroyObject();
			config.DestroyObject();
			config.UserDefinedMCS = 5;
			Assert.Equal(5, config.UserDefinedMCS);
			results.DestroyObject();
			// Once the last wrapper is destroyed, the handle is released, and access reports
			// InvalidDllID.
			var e = Assert.Throws<AnalysisErrorException>(() => config.UserDefinedMCS);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);
		}
	}
}
