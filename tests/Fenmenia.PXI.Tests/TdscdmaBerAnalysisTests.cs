/*
 * Exercises the TD-SCDMA BER analyser wrapper through its public API. It covers loading the native
 * library by path and minimum version, passing configuration through, analysing whole, offset and
 * ranged IQ buffers, deriving IQ data keys, and formatting library error codes. It also checks the
 * native handle that the analyser shares with its Configuration and Results objects. Load checks
 * run inside Isolated.Run, so each starts in a fresh AppDomain where the one-time load has not yet
 * happened.
 */
using System;
using System.IO;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class TdscdmaBerAnalysisTests
	{
		[Fact]
		public void LoadsTheDllOnceWithPathAndVersionChecks()
		{
			Isolated.Run(() =>
			{
				// A path that does not exist is refused with a "Cannot load" message. A later
				// construction in the same domain with the real path still succeeds, so the failed
				// load is not remembered.
				var e = Assert.Throws<AnalysisException>(() => new TdscdmaBer("/nowhere/afTdscdmaBerDll.dll"));
				Assert.StartsWith("Cannot load", e.Message);
				var analyser = new TdscdmaBer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afTdscdmaBerDll.dll"), new Version(0, 9));
				Assert.Equal(new Version(1, 0, 0, 0), analyser.GetVersion());
			});
			Isolated.Run(() => Assert.NotNull(new TdscdmaBer(new Version(1, 0))));
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new TdscdmaBer(new Version(1, 0, 0, 1)));
				Assert.Contains("less than required", e.Message);
			});
		}

		[Fact]
		public void ConfigurationReachesTheNativeObject()
		{
			var c = new TdscdmaBer().Configuration;
			c.SamplingFreq = 7.68e6;
			c.BasicMidambleCode = 5;
			c.RefDataPatternType = BitPattern.BitPatternPN9;
			c.NumBitsToAnalyse = 1000;
			c.BurstRisingEdgeThreshold = -20;
			c.BurstFallingEdgeThreshold = -25;
			Assert.Equal(7.68e6, c.SamplingFreq);
			Assert.Equal(5, c.BasicMidambleCode);
			Assert.Equal(BitPattern.BitPatternPN9, c.RefDataPatternType);
			Assert.Equal(1000, c.NumBitsToAnalyse);
			// The edge thresholds are floats, so the checks compare against -20f and -25f.
			Assert.Equal(-20f, c.BurstRisingEdgeThreshold);
			Assert.Equal(-25f, c.BurstFallingEdgeThreshold);
		}

		[Fact]
		public void AnalysesWholeFromOffsetAndOverARange()
		{
			var analyser = new TdscdmaBer();
			// This is a 1000-sample tone at -10 dB; counts taken over the whole buffer read 1000
			// and rate values read -10.
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			analyser.Analyse(TdscdmaBerMeasurement.BitErrorRate, i, q);
			Assert.Equal(1000, analyser.Results.NumBitsAnalysed);
			Assert.Equal(-10, analyser.Results.BitErrorRate, 3);
			analyser.Configuration.GetMinSamplingFreq(TdscdmaBerMeasurement.BitErrorRate, out double min);
			Assert.Equal(-10, min, 3);
			Assert.Equal(1000, analyser.Configuration.RecommendedIQCaptureSize);
			// Offset 100 leaves 1000 - 100 = 900 samples, and the block count follows that
			// remaining length.
			analyser.Analyse(TdscdmaBerMeasurement.BitErrorRate, i, q, 100);
			Assert.Equal(900, analyser.Results.NumBlocksAnalysed);
			analyser.Analyse(TdscdmaBerMeasurement.BitErrorRate, i, q, 100, 500);
			Assert.Equal(500, analyser.Results.NumErrorBits);
			Assert.Equal(500, analyser.Results.NumErrorBlocks);
			Assert.Equal(-10, analyser.Results.BlockErrorRate, 3);
			// Offset 600 plus length 500 reaches 1100, past the 1000 samples, so the range is an
			// invalid parameter rather than insufficient IQ.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(TdscdmaBerMeasurement.BitErrorRate, i, q, 600, 500));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			// Offset 999 with no length leaves one sample, which is reported as InsufficientIQ.
			e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(TdscdmaBerMeasurement.BitErrorRate, i, q, 999));
			Assert.Equal(MeasError.InsufficientIQ, e.ErrorCode);
		}

		[Fact]
		public void AnalysesKeyedIQAndDerivesKeys()
		{
			var analyser = new TdscdmaBer();
			// The shorts are read as interleaved I,Q pairs scaled by 0.5, so (3,4),(6,8),(3,4)
			// become (1.5,2),(3,4),(1.5,2); 7 is the tag, 11 the key and 3 the sample count.
			IQData data = TdscdmaBer.IQ_Key_Convert16(new short[] { 3, 4, 6, 8, 3, 4 }, 7, 11, 3, 0.5f);
			Assert.Equal(new float[] { 1.5f, 3, 1.5f }, data.IData);
			Assert.Equal(new float[] { 2, 4, 2 }, data.QData);
			Assert.Equal(11, data.IQDataKey.Key);
			Assert.Equal(new float[] { 6, 0 }, TdscdmaBer.IQ_Key_Convert32(new[] { 6, 0 }, data.IQDataKey, 2, 1).IData);
			// A two-element buffer with zero tag, key and count is refused with AnalysisException.
			Assert.Throws<AnalysisException>(() => TdscdmaBer.IQ_Key_Convert16(new short[2], 0, 0, 0, 1));

			// A subset key taken from the IQData and one built from its arrays with the same tag 7
			// and key 11 over samples 0..1 must be equal.
			IQDataKey a = TdscdmaBer.IQ_Subset_Key_Get(data, 0, 2), b = TdscdmaBer.IQ_Subset_Key_Get(data.IData, data.QData, 7, 11, 0, 2);
			Assert.Equal(7, a.Tag);
			Assert.Equal(a.Key, b.Key);
			// Moving the subset start from 0 to 1 changes the derived key.
			Assert.NotEqual(a.Key, TdscdmaBer.IQ_Subset_Key_Get(data.IData, data.QData, data.IQDataKey, 1, 2).Key);
			// The merged-set key from the IQData overload equals the one from the
			// explicit-argument overload for the same data, tags and keys.
			Assert.Equal(TdscdmaBer.IQ_MergedSet_Key_Get(data, data).Key, TdscdmaBer.IQ_MergedSet_Key_Get(data.IData, data.QData, 7, 11, data.IData, data.QData, 7, 11).Key);

			// Offset 1 and length 2 pick the samples (3,4) and (1.5,2), whose powers are 25 and
			// 6.25.
			analyser.AnalyseIQ(TdscdmaBerMeasurement.BitErrorRate, data, 1, 2);
			Assert.Equal(2, analyser.Results.NumBitsAnalysed);
			// The mean power is (25 + 6.25) / 2 = 15.625, which in dB is 10·log10(15.625) ≈ 11.94.
			Assert.Equal(10 * Math.Log10((25 + 6.25) / 2), analyser.Results.BitErrorRate, 3);
			analyser.AnalyseIQ(TdscdmaBerMeasurement.BitErrorRate, data.IData, data.QData, 0, 3, a);
			analyser.AnalyseIQ(TdscdmaBerMeasurement.BitErrorRate, data.IData, data.QData, 0, 2, 7, 11);
			// The keyed overloads run without error, and the last call's two-sample range sets
			// NumBitsAnalysed.
			Assert.Equal(2, analyser.Results.NumBitsAnalysed);
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var analyser = new TdscdmaBer();
			// The message is the library name followed by the raw code; MeasError.InsufficientIQ
			// formats as -12.
			Assert.Equal("afTdscdmaBerDll error -5", TdscdmaBer.GetErrorMsg(-5));
			Assert.Equal("afTdscdmaBerDll error -12", TdscdmaBer.GetErrorMsg(MeasError.InsufficientIQ));
			var typed = new TdscdmaBerErrorException(TdscdmaBerError.InvalidBitPattern);
			Assert.Equal(TdscdmaBerError.InvalidBitPattern, typed.ErrorCode);
			Assert.Equal("afTdscdmaBerDll error -17386", typed.Message);
			// Reading a result before any analysis throws NoResultAvailable, and its code -14
			// appears in the message.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Results.NumBitsAnalysed);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afTdscdmaBerDll error -14", e.Message);
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			// Configuration and Results share the analyser's native handle. It stays usable after
			// the analyser and the configuration are destroyed, and it becomes invalid only once
			// Results, the third holder, is destroyed too.
			var analyser = new TdscdmaBer();
			TdscdmaBerConfiguration c = analyser.Configuration;
			TdscdmaBerResults r = analyser.Results;
			analyser.DestroyObject();
			c.DestroyObject();
			c.SamplingFreq = 1e6;
			Assert.Equal(1e6, analyser.Configuration.SamplingFreq);
			r.DestroyObject();
			// After all three releases, property access fails with InvalidDllID.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Configuration.SamplingFreq);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);
		}
	}
}
