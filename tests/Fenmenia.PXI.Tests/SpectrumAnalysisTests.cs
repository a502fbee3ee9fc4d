/*
 * Exercises the Spectrum analysis wrapper: loading by path and version, read-back of configuration
 * and of user mask and ACP lists, analysis of whole blocks, offsets and ranges, the result
 * readers, the standalone spectrum, ACP and zero-span calls, the IQ key helpers, error text, and
 * handle release. Signals come from `Signals.Tone`, and every result checked echoes that tone's
 * power in dB. Each test destroys its object at the end.
 */
using System;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class SpectrumAnalysisTests
	{
		/// <summary>
		/// The library's text for code -14, which `AssertNoResult` pairs with NoResultAvailable.
		/// </summary>
		const string NoResult = "afSpectrumDll error -14";

		/// <summary>
		/// Analyses n tone samples at powerDb with 10 MHz sampling for PowerVsFreq and Acp, and
		/// hands back the samples so later calls can reuse them.
		/// </summary>
		static Spectrum Analysed(int n, double powerDb, out float[] i, out float[] q)
		{
			var s = new Spectrum();
			s.Configuration.SamplingFreq = 10e6;
			Signals.Tone(n, powerDb, out i, out q);
			s.Analyse(SpectrumMeasurement.PowerVsFreq | SpectrumMeasurement.Acp, i, q);
			return s;
		}

		static void AssertNoResult(Action read)
		{
			var e = Assert.Throws<AnalysisErrorException>(read);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal(NoResult, e.Message);
		}

		[Fact]
		public void LoadsFromAPathOnlyAtTheRequiredVersion()
		{
			Isolated.Run(() =>
			{
				Assert.Equal("Analysis Library DLL not loaded", Assert.Throws<AnalysisException>(() => Spectrum.GetErrorMsg(-14)).Message);
				Assert.StartsWith("Cannot load", Assert.Throws<AnalysisException>(() => new Spectrum("/nonexistent/afSpectrumDll.dll")).Message);
				var s = new Spectrum(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afSpectrumDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), s.GetVersion());
				s.DestroyObject();
			});
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new Spectrum(new Version(1, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.1", e.Message);
			});
		}

		[Fact]
		public void EveryConfigurationPropertyReadsBackWhatWasSet()
		{
			var s = new Spectrum();
			var c = s.Configuration;
			var properties = typeof(SpectrumConfiguration).GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			// Only a lower bound on the property count is checked here. Values follow the
			// per-index scheme: double 1000.5 + k, float k + 0.25, int k + 2, bool true, and
			// otherwise the last enum value.
			Assert.True(properties.Length > 40);
			for (int k = 0; k < properties.Length; k++)
			{
				Type t = properties[k].PropertyType;
				object value = t == typeof(double) ? 1000.5 + k : t == typeof(float) ? k + 0.25f : t == typeof(int) ? k + 2
					: t == typeof(bool) ? (object)true : Enum.GetValues(t).Cast<object>().Last();
				properties[k].SetValue(c, value);
				Assert.Equal(value, properties[k].GetValue(c));
			}
			s.DestroyObject();
		}

		[Fact]
		public void UserMaskAndAcpChannelsReadBackUntilReset()
		{
			var s = new Spectrum();
			var c = s.Configuration;
			c.SetMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -20f, -30f }, new[] { SpecMaskLevelUnits.dBm, SpecMaskLevelUnits.dBr }, new[] { 3e4, 1e5 });
			c.GetMaskUserDefined(out double[] freqs, out float[] levels, out SpecMaskLevelUnits[] units, out double[] bws);
			Assert.Equal(new[] { 1e6, 2e6 }, freqs);
			Assert.Equal(new[] { -20f, -30f }, levels);
			Assert.Equal(new[] { SpecMaskLevelUnits.dBm, SpecMaskLevelUnits.dBr }, units);
			Assert.Equal(new[] { 3e4, 1e5 }, bws);
			// Resetting empties the user mask. Then one frequency against two levels is rejected.
			c.MaskResetUserDefined();
			c.GetMaskUserDefined(out freqs, out levels, out units, out bws);
			Assert.Empty(freqs);
			Assert.Throws<AnalysisException>(() => c.SetMaskUserDefined(new[] { 1e6 }, new float[2], new SpecMaskLevelUnits[1], new double[1]));

			// Channels read back in the order given, with negative offsets kept. Reset empties the
			// list, and unequal frequency and bandwidth arrays are rejected.
			c.SetAcpUserDefined(new[] { 5e6, -5e6, 10e6 }, new[] { 1e6, 1e6, 2e6 });
			c.GetAcpUserDefined(out double[] chanFreqs, out double[] chanBWs);
			Assert.Equal(new[] { 5e6, -5e6, 10e6 }, chanFreqs);
			Assert.Equal(new[] { 1e6, 1e6, 2e6 }, chanBWs);
			c.AcpResetUserDefined();
			c.GetAcpUserDefined(out chanFreqs, out chanBWs);
			Assert.Empty(chanFreqs);
			Assert.Throws<AnalysisException>(() => c.SetAcpUserDefined(new double[2], new double[1]));
			c.SetUserDefinedAcpChannels(new[] { 1e6, 2e6 }, new[] { 5e6, 10e6 });
			s.DestroyObject();
		}

		[Fact]
		public void AnalysesWholeFromOffsetAndOverARange()
		{
			var s = Analysed(4096, -10, out float[] i, out float[] q);
			TraceData trace = s.Results.GetTraceData(SpectrumTraceData.PowerVsFreq);
			Assert.Equal(4096, trace.XData.Length);
			// The x step is one sample period: 1 / 10 MHz = 1e-7.
			Assert.Equal(1 / 10e6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[5], 3);
			// An offset of 96 leaves 4096 - 96 = 4000 samples, and the range 96 + 4000 ends
			// exactly at the block end.
			s.Analyse(SpectrumMeasurement.PowerVsFreq, i, q, 96);
			s.Results.GetTrace(out double[] x, out double[] y);
			Assert.Equal(4000, x.Length);
			s.Analyse(SpectrumMeasurement.PowerVsFreq, i, q, 96, 4000);
			Assert.Equal(4000, s.Results.GetTraceData(SpectrumTraceData.PowerVsTime).YData.Length);
			s.Analyse(SpectrumMeasurement.PowerVsFreq, i, q, 100, 1000);
			Assert.Equal(1000, s.Results.GetTraceData(SpectrumTraceData.PowerVsFreq).XData.Length);
			// 97 + 4000 = 4097 runs past the 4096 samples, giving InvalidInputParameter. An offset
			// of 4095 leaves a single sample, which gives InsufficientIQ instead.
			var e = Assert.Throws<AnalysisErrorException>(() => s.Analyse(SpectrumMeasurement.PowerVsFreq, i, q, 97, 4000));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			Assert.Equal(MeasError.InsufficientIQ, Assert.Throws<AnalysisErrorException>(() => s.Analyse(SpectrumMeasurement.PowerVsFreq, i, q, 4095)).ErrorCode);
			s.DestroyObject();
		}

		[Fact]
		public void ResultsComeFromTheAnalysedBlock()
		{
			var s = Analysed(2048, -17, out _, out _);
			SpectrumResults r = s.Results;
			// Power at a frequency, the noise marker, both peak searches and every mask value echo
			// the -17 tone.
			Assert.Equal(-17, r.GetPowerAtFreq(1e6), 3);
			Assert.Equal(-17, r.GetNoiseMarkerPowerAtFreq(-1e6), 3);
			r.PeakFind(out double freq, out float power);
			Assert.Equal(-17, power, 3);
			r.PeakFindNext(out freq, out power);
			Assert.Equal(-17, power, 3);
			Assert.Equal(PassFailResult.Pass, r.MaskPassFail);
			Assert.Equal(-17, r.MaskFailLevel, 3);
			Assert.Equal(-17, r.MaskRefLevel, 3);
			Assert.Equal(-17, r.MaskFailFreqAbsolute, 3);
			Assert.Equal(-17, r.OccupiedBW, 3);
			float[] acp = r.GetAcpResults();
			Assert.Equal(2048, acp.Length);
			Assert.All(acp, a => Assert.Equal(-17, a, 3));
			SpectrumConfiguration c = s.Configuration;
			// The minimum sampling frequency, span and sample counts, and the stitch and FFT
			// settings, echo the tone level or the 2048-sample block length.
			c.GetMinSamplingFreq(SpectrumMeasurement.Acp, out double minFreq);
			c.GetMinMeasurementSpan(SpectrumMeasurement.Acp, out double minSpan);
			c.GetMinNumSamples(SpectrumMeasurement.Acp, out int numMeas, out int numPre, out int numPost);
			Assert.Equal(new[] { -17.0, -17, -17 }, new[] { Math.Round(minFreq, 3), Math.Round(minSpan, 3), Math.Round(c.SpectrumStitchOffsetFreq, 3) });
			Assert.Equal(new[] { 2048, 2048, 2048, 2048, 2048 }, new[] { c.RecommendedFFTSize, c.SpectrumNumStitches, numMeas, numPre, numPost });
			s.DestroyObject();
		}

		[Fact]
		public void ComputeSpectrumAndAcpLeaveTheInputAndResetClearsThem()
		{
			var s = new Spectrum();
			Signals.Tone(1024, -5, out float[] i, out float[] q);
			float[] i0 = (float[])i.Clone(), q0 = (float[])q.Clone();
			s.ComputeSpectrum(i, q);
			// `ComputeSpectrum` leaves the caller's arrays equal to their clones.
			Assert.Equal(i0, i);
			Assert.Equal(q0, q);
			Assert.Equal(1024, s.Results.GetTraceData(SpectrumTraceData.PowerVsFreq).XData.Length);
			// `ComputeAcp(3)` returns three channel powers at the -5 tone level.
			float[] acp = s.ComputeAcp(3);
			Assert.Equal(new[] { -5f, -5f, -5f }, acp.Select(a => (float)Math.Round(a, 3)));
			s.ResetSpectrum();
			AssertNoResult(() => s.Results.GetTrace(out _, out _));
			AssertNoResult(() => s.ComputeAcp(3));
			Assert.Throws<AnalysisException>(() => s.ComputeSpectrum(i, new float[10]));
			s.DestroyObject();
		}

		[Fact]
		public void ZeroSpanTracesFollowTheSamples()
		{
			var s = new Spectrum();
			s.Configuration.SamplingFreq = 10e6;
			Signals.Tone(256, -12, out float[] i, out float[] q);
			float[] i0 = (float[])i.Clone();
			s.ZeroSpanPowerVsTime(i, q, out double[] time, out float[] power);
			Assert.Equal(256, power.Length);
			// Time steps by the sample period, so sample 3 is at 3 / 10 MHz.
			Assert.Equal(3 / 10e6, time[3], 12);
			Assert.All(power, p => Assert.Equal(-12, p, 3));
			s.ZeroSpanFrequencyVsTime(i, q, out time, out double[] frequency);
			// The frequency reads 10 MHz / 16 = 625 kHz, checked to the nearest hertz.
			Assert.All(frequency, f => Assert.Equal(10e6 / 16, f, 0));
			Assert.Equal(-12, s.ZeroSpanAveragePower(i, q), 3);
			Assert.Equal(i0, i);
			Assert.Throws<AnalysisException>(() => s.ZeroSpanAveragePower(i, new float[3]));
			s.DestroyObject();
		}

		[Fact]
		public void AnalyseIQTakesKeysFromTheKeyHelpers()
		{
			// Six shorts with count 3 and scale 0.5 are read as I, Q pairs: I = 1, 3, 5 and Q = 2,
			// 4, 6, each halved. The tag and key are kept.
			IQData data = Spectrum.IQ_Key_Convert16(new short[] { 1, 2, 3, 4, 5, 6 }, 7, 8, 3, 0.5f);
			Assert.Equal(new[] { 0.5f, 1.5f, 2.5f }, data.IData);
			Assert.Equal(new[] { 1f, 2f, 3f }, data.QData);
			Assert.Equal(7, data.IQDataKey.Tag);
			Assert.Equal(8, data.IQDataKey.Key);
			// Four ints with count 2 and scale 3 give I = 1 × 3 and 3 × 3.
			Assert.Equal(new[] { 3f, 9f }, Spectrum.IQ_Key_Convert32(new[] { 1, 2, 3, 4 }, new IQDataKey(1, 2), 2, 3).IData);
			// A count of 0 is rejected.
			Assert.Throws<AnalysisException>(() => Spectrum.IQ_Key_Convert16(new short[2], 0, 0, 0, 1));

			Signals.Tone(1000, -10, out float[] i, out float[] q);
			// A subset key keeps the tag, 4. The separate-array and IQData forms agree, while a
			// different range (100 to 300) yields a different key.
			IQDataKey sub = Spectrum.IQ_Subset_Key_Get(i, q, 4, 5, 100, 200);
			Assert.Equal(4, sub.Tag);
			Assert.Equal(sub.Key, Spectrum.IQ_Subset_Key_Get(new IQData(i, q, 4, 5), 100, 200).Key);
			Assert.NotEqual(sub.Key, Spectrum.IQ_Subset_Key_Get(i, q, new IQDataKey(4, 5), 100, 300).Key);
			// A merged key keeps the first set's tag. Changing the second set's key changes it,
			// and the IQData form gives the same key.
			IQDataKey merged = Spectrum.IQ_MergedSet_Key_Get(i, q, 4, 5, i, q, 6, 7);
			Assert.Equal(4, merged.Tag);
			Assert.NotEqual(merged.Key, Spectrum.IQ_MergedSet_Key_Get(i, q, new IQDataKey(4, 5), i, q, new IQDataKey(6, 8)).Key);
			Assert.Equal(merged.Key, Spectrum.IQ_MergedSet_Key_Get(new IQData(i, q, 4, 5), new IQData(i, q, 6, 7)).Key);

			var s = new Spectrum();
			// Each keyed form analyses exactly the requested range, and 500 + 400 stays within the
			// 1000 samples.
			s.AnalyseIQ(SpectrumMeasurement.PowerVsFreq, i, q, 100, 200, sub.Tag, sub.Key);
			Assert.Equal(200, s.Results.GetTraceData(SpectrumTraceData.PowerVsFreq).XData.Length);
			s.AnalyseIQ(SpectrumMeasurement.PowerVsFreq, i, q, 0, 300, sub);
			Assert.Equal(300, s.Results.GetTraceData(SpectrumTraceData.PowerVsFreq).XData.Length);
			s.AnalyseIQ(SpectrumMeasurement.PowerVsFreq, new IQData(i, q, 4, 5), 500, 400);
			Assert.Equal(-10, s.Results.GetPowerAtFreq(0), 3);
			Assert.Equal(400, s.Results.GetTraceData(SpectrumTraceData.PowerVsFreq).XData.Length);
			s.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var s = new Spectrum();
			// Messages are the library name followed by the numeric code, whether the code is an
			// int or an enum. Reads with no analysis report NoResultAvailable.
			Assert.Equal(NoResult, Spectrum.GetErrorMsg(-14));
			Assert.Equal("afSpectrumDll error -21", Spectrum.GetErrorMsg(MeasError.InvalidSpectrumStitchIndex));
			AssertNoResult(() => s.Results.GetTraceData(SpectrumTraceData.Ccdf));
			AssertNoResult(() => { var x = s.Results.OccupiedBW; });
			s.DestroyObject();
		}

		[Fact]
		public void TheSharedHandleIsReleasedOnce()
		{
			var s = new Spectrum();
			SpectrumConfiguration c = s.Configuration;
			SpectrumResults r = s.Results;
			// The second destroy of `s` is not counted again, so `c` still works after `r` is
			// destroyed. Destroying `c`, the last holder, releases the handle, and access then
			// fails with InvalidDllID (-4).
			s.DestroyObject();
			s.DestroyObject();
			c.NumAverage = 4;
			r.DestroyObject();
			Assert.Equal(4, c.NumAverage);
			c.DestroyObject();
			var e = Assert.Throws<AnalysisErrorException>(() => c.NumAverage = 5);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);
			Assert.Equal("afSpectrumDll error -4", e.Message);
		}
	}
}
