/*
 * Exercises the LteTdd analyser wrapper around afLteTddDll. It covers loading by path and minimum
 * version, reading back configuration, and allocating PUSCH and PUCCH slots. It also analyses a
 * test tone over whole, offset and ranged spans, and checks results, traces, IQ data keys, error
 * text and release of the handle the analyser shares with its Configuration and Results. Most
 * tests build a fresh analyser and end with DestroyObject. Expected numbers follow the length and
 * level given to Signals.Tone: a 512-sample tone at -10 gives int results of 512 and float results
 * of -10.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class LteTddAnalysisTests
	{
		/// <summary>
		/// Combines the four measurement flags so each analysis call in these tests asks for all of
		/// them at once.
		/// </summary>
		const LteMeasurement All = LteMeasurement.MeasModAccuracy | LteMeasurement.MeasPower | LteMeasurement.MeasSpectrumMask | LteMeasurement.MeasAclr;

		/// <summary>
		/// Counts constellation trace points, which these tests use as the number of samples
		/// analysed: 1000 samples from offset 200 give 800, and a 300-sample range gives 300.
		/// </summary>
		static int Points(LteTdd analyser)
		{
			return analyser.Results.GetTraceData(LteTraceData.TraceConstellation).XData.Length;
		}

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new LteTdd(new Version(1, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new LteTdd("nowhere/afLteTddDll.dll"));
				Assert.Equal("Cannot load nowhere/afLteTddDll.dll", e.Message);
			});
			Isolated.Run(() =>
			{
				var analyser = new LteTdd(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afLteTddDll.dll"), new Version(1, 0));
				Assert.Equal(new Version(1, 0, 0, 0), analyser.GetVersion());
				analyser.DestroyObject();
			});
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var analyser = new LteTdd();
			var config = analyser.Configuration;
			int k = 0;
			// Gives each read-write property a distinct value and reads it back. Enums take their
			// last member, int properties take the running count k and other types take k + 0.5,
			// so a double in third place gets 3.5.
			foreach (var p in config.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				k++;
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
					: Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
				p.SetValue(config, value);
				Assert.Equal(value, p.GetValue(config));
			}
			// Pins the number of read-write properties, so adding or removing one fails here until
			// this count is changed.
			Assert.Equal(53, k);

			// Bandwidths, frequency offsets and alphas are parallel arrays with one entry per ACLR
			// channel, so the lengths 1, 2 and 1 below are rejected.
			config.SetAclrConfig(new[] { 4.5e6, 3.84e6 }, new[] { 0, -5e6 }, new[] { 0.25f, 0.5f });
			config.GetAclrConfig(out double[] bws, out double[] freqs, out float[] alphas);
			Assert.Equal(new[] { 4.5e6, 3.84e6 }, bws);
			Assert.Equal(new[] { 0, -5e6 }, freqs);
			Assert.Equal(new[] { 0.25f, 0.5f }, alphas);
			Assert.Throws<AnalysisException>(() => config.SetAclrConfig(new[] { 1e6 }, new[] { 0.0, 1 }, new[] { 0f }));

			config.SetSpectrumMaskUserDefined(new[] { 2.5e6, 5e6 }, new[] { -30f, -40f }, new[] { 30e3, 1e6 });
			config.GetSpectrumMaskUserDefined(out double[] maskFreqs, out float[] maskLevels, out double[] maskBWs);
			Assert.Equal(new[] { 2.5e6, 5e6 }, maskFreqs);
			Assert.Equal(new[] { -30f, -40f }, maskLevels);
			Assert.Equal(new[] { 30e3, 1e6 }, maskBWs);
			config.SpectrumMaskResetUserDefined();
			config.GetSpectrumMaskUserDefined(out maskFreqs, out _, out _);
			Assert.Empty(maskFreqs);
			analyser.DestroyObject();
		}

		[Fact]
		public void AddsConfiguresAndDeletesPuschAndPucchPerSlot()
		{
			var analyser = new LteTdd();
			var config = analyser.Configuration;
			// Arguments are slot 2, resource block offset 10, 25 resource blocks, 16QAM and Dmrs2
			// 3, as the readback below confirms.
			config.AddPuschWithParams(2, 10, 25, LteModType.LteModType_16Qam, 3);
			config.AddPusch(4);
			// Slot 4 was added without parameters and is configured afterwards through the
			// indexer.
			config.Pusch[4].NumResourceBlocks = 6;
			LteTddPusch p2 = config.Pusch[2];
			Assert.Equal(new[] { 10, 25, 3, 6 }, new[] { p2.ResourceBlockOffset, p2.NumResourceBlocks, p2.Dmrs2, config.Pusch[4].NumResourceBlocks });
			Assert.Equal(LteModType.LteModType_16Qam, p2.ModulationType);

			config.AddPucch(5);
			config.Pucch[5].Format = LteTddPucchFormat.PucchFormat2a;
			config.Pucch[5].ResourceIndex1 = 7;
			Assert.Equal(LteTddPucchFormat.PucchFormat2a, config.Pucch[5].Format);
			Assert.Equal(7, config.Pucch[5].ResourceIndex1);

			// p2 still refers to slot 2, so after the delete its reads fail with SlotNotAllocated,
			// code -16386, instead of returning old values.
			config.DeletePusch(2);
			var e = Assert.Throws<LteTddErrorException>(() => p2.NumResourceBlocks);
			Assert.Equal(LteTddError.SlotNotAllocated, e.ErrorCode);
			Assert.Equal("afLteTddDll error -16386", e.Message);
			config.DeletePucch(5);
			Assert.Throws<LteTddErrorException>(() => config.Pucch[5].Format = LteTddPucchFormat.PucchFormat1);
			analyser.DestroyObject();
		}

		[Fact]
		public void SetsFlatnessLimitsAndAnalysesTheTransmitMask()
		{
			var analyser = new LteTdd();
			var config = analyser.Configuration;
			// Upper limits have three carrier points and lower limits two, and the lower count is
			// read back through UplinkSpectrumFlatnessLowerNumUserPoints.
			config.SetUplinkSpectrumFlatnessUpperUserLimits(new[] { -300, 0, 300 }, new[] { 4f, 3f, 4f });
			config.SetUplinkSpectrumFlatnessLowerUserLimits(new[] { -300, 300 }, new[] { -8f, -8f });
			config.GetUplinkSpectrumFlatnessUpperUserLimits(out int[] carriers, out float[] limits);
			Assert.Equal(new[] { -300, 0, 300 }, carriers);
			Assert.Equal(new[] { 4f, 3f, 4f }, limits);
			Assert.Equal(2, config.UplinkSpectrumFlatnessLowerNumUserPoints);

			Signals.Tone(600, -20, out float[] i, out float[] q);
			// The first I/Q pair is empty and the tone is passed as the second pair, after which
			// the mask sample index reads 600, the tone length, and the on power reads -20, its
			// level.
			config.AnalyseTransmitMask(new float[0], new float[0], 0, 0, 0, i, q, 0, 1, 2);
			Assert.Equal(600, analyser.Results.TimeMaskSampleIndex);
			Assert.Equal(-20, analyser.Results.TimeMaskOnPower, 3);
			Assert.Throws<AnalysisException>(() => config.AnalyseTransmitMask(i, new float[1], 0, 0, 0, i, q, 0, 1, 2));
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalysesWholeFromOffsetAndOverARange()
		{
			var analyser = new LteTdd();
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			analyser.Analyse(All, i, q);
			Assert.Equal(1000, Points(analyser));
			analyser.Analyse(All, i, q, 200);
			Assert.Equal(800, Points(analyser));
			analyser.Analyse(All, i, q, 200, 300);
			Assert.Equal(300, Points(analyser));

			// Offset 900 plus 200 samples runs past the 1000-sample tone, giving
			// InvalidInputParameter. Offset 999 leaves a single sample, giving InsufficientIQ.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(All, i, q, 900, 200));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(All, i, q, 999));
			Assert.Equal(MeasError.InsufficientIQ, e.ErrorCode);
			analyser.DestroyObject();
		}

		[Fact]
		public void ReadsPowerChannelAclrMaskSlotAndTraceResults()
		{
			var analyser = new LteTdd();
			var config = analyser.Configuration;
			config.SamplingFreq = 15.36e6;
			// Two ACLR channels are configured, which is why GetAclrResults returns two values
			// while every other array result has one entry per tone sample.
			config.SetAclrConfig(new[] { 4.5e6, 4.5e6 }, new[] { 0, 5e6 }, new[] { 0f, 0f });
			Signals.Tone(512, -10, out float[] i, out float[] q);
			analyser.Analyse(All, i, q);

			var results = analyser.Results;
			// Every scalar result is checked against the tone: float and double properties must
			// read -10 and int properties 512.
			foreach (var p in results.GetType().GetProperties())
			{
				if (p.PropertyType == typeof(float) || p.PropertyType == typeof(double))
					Assert.Equal(-10, Convert.ToDouble(p.GetValue(results)), 3);
				else if (p.PropertyType == typeof(int))
					Assert.Equal(512, p.GetValue(results));
			}
			foreach (var m in results.GetType().GetMethods().Where(m => m.ReturnType.IsArray && m.GetParameters().Length == 0))
			{
				var values = ((Array)m.Invoke(results, null)).Cast<object>().ToArray();
				Assert.Equal(m.Name == "GetAclrResults" ? 2 : 512, values.Length);
				// Array elements follow the same rule: floats -10, ints 512 and anything else 0.
				Assert.All(values, v => Assert.Equal(v is float f ? -10 : v is int n ? 512 : 0, Convert.ToDouble(v), 3));
			}
			Assert.Equal(PassFailResult.Pass, results.SpectrumMaskPassFail);
			Assert.Equal(PassFailResult.Pass, results.UplinkInBandEmissionsOverallPassFail);
			Assert.Equal(-10, results.ChannelPower[LteSubCarrierContentType.Pusch], 3);
			Assert.True(results.ChannelResultsValid[LteTddChannelType.Pucch]);
			Assert.Equal(-10, results.ChannelEvmRms[LteTddChannelType.Srs], 3);
			results.GetUplinkSubCarrierAllocation(out var content, out var mod, out int[] index, out int[] count);
			Assert.Equal(512, count[511]);

			TraceData trace = results.GetTraceData(LteTraceData.TraceSpectrumFlatness);
			// The flatness trace's X spacing is one sample period, 1 / 15.36e6 seconds, taken from
			// the SamplingFreq set above.
			Assert.Equal(1 / 15.36e6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[3], 3);
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalysesKeyedIQAndDerivesKeys()
		{
			var analyser = new LteTdd();
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			// The last two arguments are the data's tag and key, while 100 and 400 are offset and
			// length, so 400 points result.
			analyser.AnalyseIQ(All, i, q, 100, 400, 1, 2);
			Assert.Equal(400, Points(analyser));
			analyser.AnalyseIQ(All, i, q, 0, 300, new IQDataKey(1, 2));
			Assert.Equal(300, Points(analyser));
			analyser.AnalyseIQ(All, new IQData(i, q, 1, 2), 500, 200);
			Assert.Equal(200, Points(analyser));

			// A subset key carries the source tag, 5, and depends on the subset bounds. The same
			// span gives the same key whether passed as arrays or as IQData, while a length of 401
			// instead of 400 gives a different key.
			IQDataKey sub = LteTdd.IQ_Subset_Key_Get(i, q, 5, 6, 100, 400);
			Assert.Equal(5, sub.Tag);
			Assert.Equal(sub.Key, LteTdd.IQ_Subset_Key_Get(new IQData(i, q, 5, 6), 100, 400).Key);
			Assert.NotEqual(sub.Key, LteTdd.IQ_Subset_Key_Get(i, q, new IQDataKey(5, 6), 100, 401).Key);

			// A merged key takes the first set's tag and changes when either set's key changes,
			// here from 8 to 9.
			IQDataKey merged = LteTdd.IQ_MergedSet_Key_Get(i, q, 5, 6, i, q, 7, 8);
			Assert.Equal(5, merged.Tag);
			Assert.NotEqual(merged.Key, LteTdd.IQ_MergedSet_Key_Get(i, q, new IQDataKey(5, 6), i, q, new IQDataKey(7, 9)).Key);
			Assert.Equal(merged.Key, LteTdd.IQ_MergedSet_Key_Get(new IQData(i, q, 5, 6), new IQData(i, q, 7, 8)).Key);

			IQData d16 = LteTdd.IQ_Key_Convert16(new short[] { 100, -200, 300, 400 }, 3, 4, 2, 0.5f);
			Assert.Equal(new[] { 50f, 150f }, d16.IData);
			Assert.Equal(new[] { -100f, 200f }, d16.QData);
			Assert.Equal(4, d16.IQDataKey.Key);
			// One pair 1000, 2000 scaled by 2 gives I 2000 and Q 4000, and a pair count of 0 is
			// rejected.
			IQData d32 = LteTdd.IQ_Key_Convert32(new[] { 1000, 2000 }, new IQDataKey(3, 4), 1, 2f);
			Assert.Equal(new[] { 2000f, 4000f }, new[] { d32.IData[0], d32.QData[0] });
			Assert.Throws<AnalysisException>(() => LteTdd.IQ_Key_Convert32(new int[2], 3, 4, 0, 1f));
			analyser.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var analyser = new LteTdd();
			// GetErrorMsg takes a raw code or either error enum and formats the same text. In this
			// library NoResultAvailable is -14 and InvalidSyncSlot is -16500.
			Assert.Equal("afLteTddDll error -12", LteTdd.GetErrorMsg(-12));
			Assert.Equal("afLteTddDll error -14", LteTdd.GetErrorMsg(MeasError.NoResultAvailable));
			Assert.Equal("afLteTddDll error -16500", LteTdd.GetErrorMsg(LteTddError.InvalidSyncSlot));

			var typed = new LteTddErrorException(LteTddError.UnsupportedTrace);
			Assert.Equal(LteTddError.UnsupportedTrace, typed.ErrorCode);
			Assert.Equal("afLteTddDll error -16409", typed.Message);

			// Reading a result before any analysis fails with NoResultAvailable.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Results.EvmRms);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afLteTddDll error -14", e.Message);
			analyser.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			var analyser = new LteTdd();
			var config = analyser.Configuration;
			var results = analyser.Results;
			// The analyser, its Configuration and its Results share one handle, released only once
			// each of the three has called DestroyObject. The analyser's second call adds nothing,
			// so the handle survives config's destroy and fails only after results is destroyed.
			analyser.DestroyObject();
			analyser.DestroyObject();
			config.SamplingFreq = 1e6;
			config.DestroyObject();
			Assert.Equal(1e6, analyser.Configuration.SamplingFreq);
			results.DestroyObject();
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Configuration.SamplingFreq);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);

			var forced = new LteTdd();
			var kept = forced.Configuration;
			// Passing true releases the handle at once, so the Configuration kept earlier fails on
			// its next use.
			forced.DestroyObject(true);
			Assert.Throws<AnalysisErrorException>(() => kept.SamplingFreq = 1);
		}
	}
}
