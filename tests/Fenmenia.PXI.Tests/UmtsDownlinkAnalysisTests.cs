/*
 * Covers the UMTS downlink analyser wrapper through its public API. It checks library loading by
 * path and minimum version, round-tripping configuration scalars and the parallel channel, ACLR
 * and spectrum-mask arrays, and analysing IQ ranges through the array, IQData and key overloads.
 * It also checks how per-slot and per-region result arrays are sized, channel autodetection, IQ
 * key derivation, error texts, and release of the handle shared by the analyser, Configuration and
 * Results. Analysed is the common starting point: it analyses a -10 dB tone of n samples under tag
 * 1 and key 2 for the three measurements in All.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class UmtsDownlinkAnalysisTests
	{
		/// <summary>
		/// These flags are combined so one call runs modulation accuracy, average power and
		/// spectrum mask.
		/// </summary>
		const UmtsDownlinkMeasurement All = UmtsDownlinkMeasurement.MeasModAccuracy | UmtsDownlinkMeasurement.MeasAveragePower | UmtsDownlinkMeasurement.MeasSpectrumMask;

		static UmtsDownlink Analysed(int n, out float[] i, out float[] q)
		{
			var analyser = new UmtsDownlink();
			Signals.Tone(n, -10, out i, out q);
			analyser.AnalyseIQ(All, i, q, 0, n, 1, 2);
			return analyser;
		}

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new UmtsDownlink(new Version(2, 0)));
				// The required version appears as given, 2.0, while the loaded one has four parts.
				Assert.Equal("Version 1.0.0.0 is less than required: 2.0", e.Message);
			});
			Isolated.Run(() => Assert.StartsWith("Cannot load", Assert.Throws<AnalysisException>(() => new UmtsDownlink("nowhere/afUmtsDownlinkDll.dll")).Message));
			Isolated.Run(() =>
			{
				var analyser = new UmtsDownlink(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afUmtsDownlinkDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), analyser.GetVersion());
			});
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var config = new UmtsDownlink().Configuration;
			int k = 0;
			foreach (var p in config.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				k++;
				// Enums take their last value and bools take true. Ints get k and other numbers k
				// + 0.5, with k counting from 1, so every property gets a different value.
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
					: p.PropertyType == typeof(bool) ? true : Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
				p.SetValue(config, value);
				Assert.Equal(value, p.GetValue(config));
			}
			// 29 read/write properties were visited.
			Assert.Equal(29, k);

			// These are five parallel arrays with one entry per channel; the second channel type
			// is given by its numeric value 2.
			config.SetChannelConfig(new[] { UmtsDownlinkChannelType.ChannelDpch, (UmtsDownlinkChannelType)2 }, new[] { 128, 256 }, new[] { 3, 4 }, new[] { 0, 5 }, new[] { UmtsDownlinkModType.ModType_16Qam, UmtsDownlinkModType.ModType_Qpsk });
			config.GetChannelConfig(out var types, out var sfs, out var codes, out var offsets, out var mods);
			Assert.Equal(new[] { 128, 256 }, sfs);
			Assert.Equal(new[] { 0, 5 }, offsets);
			Assert.Equal(UmtsDownlinkModType.ModType_16Qam, mods[0]);
			// A spread-factor array of length 1 against arrays of length 2 is rejected.
			Assert.Throws<AnalysisException>(() => config.SetChannelConfig(types, new int[1], codes, offsets, mods));

			config.SetAclrFrequencies(new[] { -5e6, 5e6, 10e6 });
			Assert.Equal(new[] { -5e6, 5e6, 10e6 }, config.GetAclrFrequencies());
			// The user mask's frequencies, levels and bandwidths are parallel arrays and read back
			// unchanged.
			config.SetSpectrumMaskUserDefined(new[] { 2.5e6, 3.5e6 }, new[] { -14f, -26f }, new[] { 30e3, 1e6 });
			config.GetSpectrumMaskUserDefined(out double[] freqs, out float[] levels, out double[] bws);
			Assert.Equal(new[] { 2.5e6, 3.5e6 }, freqs);
			Assert.Equal(new[] { -14f, -26f }, levels);
			Assert.Equal(new[] { 30e3, 1e6 }, bws);
		}

		[Fact]
		public void AnalysesIQOverARangeAndReadsResults()
		{
			var analyser = Analysed(1000, out float[] i, out float[] q);
			UmtsDownlinkResults r = analyser.Results;
			Assert.Equal(1000, r.NumSlotsAnalysed);
			Assert.Equal(-10, r.EvmRms, 3);
			Assert.Equal(-10, r.PowerMean, 3);
			Assert.Equal(PassFailResult.Pass, r.SpectrumMaskPassFail);
			analyser.Configuration.SamplingFreq = 3.84e6;
			Assert.Equal(-10, analyser.Configuration.GetMinSamplingFreq(All), 3);
			TraceData trace = r.GetTraceData(UmtsDownlinkTraceData.MeasuredChannelSymbolIQ);
			Assert.Equal(1000, trace.XData.Length);
			// The x values are sample times at the 3.84 MHz set just above, so index 2 gives 2 /
			// 3.84e6 ≈ 0.52 µs, compared to 12 decimals.
			Assert.Equal(2 / 3.84e6, trace.XData[2], 12);
			Assert.Equal(-10, trace.YData[999], 3);

			analyser.AnalyseIQ(All, new IQData(i, q, 1, 2), 100, 500);
			// r still refers to the same results object and now reports the 500-sample range.
			Assert.Equal(500, r.NumSlotsAnalysed);
			// Offset 500 with length 500 ends exactly at sample 1000 and is accepted.
			analyser.AnalyseIQ(All, i, q, 500, 500, new IQDataKey(1, 2));
			Assert.Equal(500, analyser.Configuration.GetMinNumSamples(All));
			// 600 + 500 = 1100 runs past the end, so the range is an invalid parameter.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.AnalyseIQ(All, i, q, 600, 500, 1, 2));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
		}

		[Fact]
		public void SlotAndRegionArraysHoldNoMoreThanTheSlotsAnalysed()
		{
			// With only 8 samples, 8 slots are analysed.
			UmtsDownlink analyser = Analysed(8, out _, out _);
			analyser.Configuration.SetAclrFrequencies(new[] { -5e6, 5e6 });
			UmtsDownlinkResults r = analyser.Results;
			// Asking for 100 values returns 8, one per slot analysed.
			Assert.Equal(new float[] { -10, -10, -10, -10, -10, -10, -10, -10 }, r.GetEvmRmsSlotResults(100).Select(v => (float)Math.Round(v, 3)));
			// Asking for 2 returns an array of 8, in which only the first two are filled and the
			// rest are 0.
			Assert.Equal(new[] { -10.0, -10, 0, 0, 0, 0, 0, 0 }, r.GetFreqErrorSlotResults(2).Select(v => Math.Round(v, 3)));
			Assert.Equal(8, r.GetChannelSlotResultsValidity(1000).Length);
			Assert.Equal(8, r.SpectrumMaskNumRegions);
			Assert.All(r.GetSpectrumMaskRegionPassFail(8), v => Assert.Equal(PassFailResult.Pass, v));
			// Three values were requested with two ACLR frequencies set, so two are filled and the
			// third is 0.
			Assert.Equal(new float[] { -10, -10, 0 }, r.GetAclrRelativeResults(3).Select(v => (float)Math.Round(v, 3)));
		}

		[Fact]
		public void AutodetectionReportsTheConfiguredChannels()
		{
			var analyser = new UmtsDownlink();
			// This configures one DPCH channel with spread factor 64, code 9, offset 2 and 64-QAM.
			analyser.Configuration.SetChannelConfig(new[] { UmtsDownlinkChannelType.ChannelDpch }, new[] { 64 }, new[] { 9 }, new[] { 2 }, new[] { UmtsDownlinkModType.ModType_64Qam });
			Assert.Equal(MeasError.NoResultAvailable, Assert.Throws<AnalysisErrorException>(() => analyser.Results.ChannelAutodetectionOverallNumChannels).ErrorCode);
			Signals.Tone(100, 0, out float[] i, out float[] q);
			analyser.AnalyseIQ(UmtsDownlinkMeasurement.MeasModAccuracy, i, q, 0, 100, 0, 0);
			// After a 100-sample 0 dB tone, slot 3 reports one channel, and both the slot and the
			// overall configurations echo the channel configured above.
			Assert.Equal(1, analyser.Results.GetChannelAutodetectionNumChannels(3));
			analyser.Results.GetChannelAutodetectionSlotConfig(3, out _, out int[] sfs, out int[] codes, out _, out var mods);
			Assert.Equal(new[] { 64 }, sfs);
			Assert.Equal(new[] { 9 }, codes);
			analyser.Results.GetChannelAutodetectionOverallConfig(out _, out _, out _, out int[] offsets, out mods);
			Assert.Equal(new[] { 2 }, offsets);
			Assert.Equal(UmtsDownlinkModType.ModType_64Qam, mods[0]);
		}

		[Fact]
		public void DerivesAndConvertsKeys()
		{
			// The interleaved pairs (1,2),(3,4) scaled by 2 give I {2,6} and Q {4,8}; 5 is the
			// tag, 6 the key and 2 the sample count.
			IQData data = UmtsDownlink.IQ_Key_Convert16(new short[] { 1, 2, 3, 4 }, 5, 6, 2, 2f);
			Assert.Equal(new float[] { 2, 6 }, data.IData);
			Assert.Equal(new float[] { 4, 8 }, data.QData);
			Assert.Equal(6, data.IQDataKey.Key);
			// The 32-bit variant applies the same interleaving and scaling.
			Assert.Equal(new float[] { 4, 8 }, UmtsDownlink.IQ_Key_Convert32(new[] { 1, 2, 3, 4 }, new IQDataKey(5, 6), 2, 2f).QData);
			IQDataKey sub = UmtsDownlink.IQ_Subset_Key_Get(data, 0, 1);
			Assert.Equal(5, sub.Tag);
			Assert.Equal(sub.Key, UmtsDownlink.IQ_Subset_Key_Get(data.IData, data.QData, 5, 6, 0, 1).Key);
			// Starting the subset at 1 instead of 0 changes the key.
			Assert.NotEqual(sub.Key, UmtsDownlink.IQ_Subset_Key_Get(data.IData, data.QData, data.IQDataKey, 1, 1).Key);
			// A merged key differs from its input's key, and both overloads give the same merged
			// key.
			Assert.NotEqual(UmtsDownlink.IQ_MergedSet_Key_Get(data, data).Key, data.IQDataKey.Key);
			Assert.Equal(UmtsDownlink.IQ_MergedSet_Key_Get(data, data).Key, UmtsDownlink.IQ_MergedSet_Key_Get(data.IData, data.QData, 5, 6, data.IData, data.QData, 5, 6).Key);
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var analyser = new UmtsDownlink();
			Assert.Equal("afUmtsDownlinkDll error -7", UmtsDownlink.GetErrorMsg(-7));
			Assert.Equal("afUmtsDownlinkDll error -12", UmtsDownlink.GetErrorMsg(MeasError.InsufficientIQ));
			// The first declared UmtsDownlinkError is used, so the check does not rely on any
			// particular member.
			UmtsDownlinkError code = Enum.GetValues(typeof(UmtsDownlinkError)).Cast<UmtsDownlinkError>().First();
			var typed = new UmtsDownlinkErrorException(code);
			Assert.Equal(code, typed.ErrorCode);
			Assert.Equal("afUmtsDownlinkDll error " + (int)code, typed.Message);
			// GetErrorMsg with the enum gives the same text as the typed exception.
			Assert.Equal(typed.Message, UmtsDownlink.GetErrorMsg(code));
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Results.EvmRms);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afUmtsDownlinkDll error -14", e.Message);
			Signals.Tone(1, 0, out float[] i, out float[] q);
			// One sample is too few for average power, which gives InsufficientIQ.
			Assert.Equal(MeasError.InsufficientIQ, Assert.Throws<AnalysisErrorException>(() => analyser.AnalyseIQ(UmtsDownlinkMeasurement.MeasAveragePower, i, q, 0, 1, 0, 0)).ErrorCode);
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			var analyser = new UmtsDownlink();
			UmtsDownlinkConfiguration c = analyser.Configuration;
			UmtsDownlinkResults r = analyser.Results;
			// The analyser and Results are destroyed first, and Configuration keeps working. Once
			// Configuration is destroyed as the last holder, access fails with InvalidDllID.
			analyser.DestroyObject();
			r.DestroyObject();
			c.ScramblingCode = 16;
			Assert.Equal(16, c.ScramblingCode);
			c.DestroyObject();
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => c.ScramblingCode).ErrorCode);
		}
	}
}
