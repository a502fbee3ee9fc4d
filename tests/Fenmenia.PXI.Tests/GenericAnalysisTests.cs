/*
 * Covers the Generic analysis wrapper: DLL loading and version checks, and release of the shared
 * handle through DestroyObject or garbage collection. It also covers read-back of configuration,
 * audio and sync-pattern properties, presets and sampling helpers, constellation mappings, and
 * Analyse over a whole array, an offset or a range. Further facts cover results and traces after
 * analysing a tone, the IQ conversion and key helpers used with AnalyseIQ, and error text. Results
 * come from the latest analysis on the same Generic, and reading them before any analysis fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class GenericAnalysisTests
	{
		/// <summary>
		/// Analyses a tone of n samples at powerDb with modulation accuracy and power both
		/// selected, and returns the analyser holding those results.
		/// </summary>
		static Generic Analysed(int n, double powerDb)
		{
			var g = new Generic();
			Signals.Tone(n, powerDb, out float[] i, out float[] q);
			g.Analyse(GenericMeasurement.ModAccuracy | GenericMeasurement.Power, i, q);
			return g;
		}

		[Fact]
		public void LoadRefusesMissingPathAndNewerVersion()
		{
			Isolated.Run(() =>
			{
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "missing", "afGenericDll.dll");
				Assert.Equal("Cannot load " + path, Assert.Throws<AnalysisException>(() => new Generic(path)).Message);
			});
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new Generic(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
		}

		[Fact]
		public void LoadsFromPathAtMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var g = new Generic(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afGenericDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), g.GetVersion());
				g.DestroyObject();
			});
		}

		/// <summary>
		/// NoInlining keeps the new Generic confined to this call. Once the call returns, only its
		/// configuration is still referenced, so the analyser itself can be collected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GenericConfiguration ConfigurationOfADroppedAnalyser()
		{
			return new Generic().Configuration;
		}

		[Fact]
		public void AnalyserDroppedWithoutDestroyObjectIsReleasedByTheCollector()
		{
			GenericConfiguration configuration = ConfigurationOfADroppedAnalyser();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			// The finalized analyser is expected to have given up its share, so destroying the
			// configuration, the last holder, releases the handle.
			configuration.DestroyObject();
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => configuration.SamplingFreq).ErrorCode);
		}

		[Fact]
		public void ReadsVersion()
		{
			Assert.Equal(new Version(1, 0, 0, 0), new Generic().GetVersion());
		}

		[Fact]
		public void EveryPropertyReadsBackWhatWasSet()
		{
			var g = new Generic();
			// Each target has all its values set before any is read back, so a setter that changes
			// another property makes the check fail.
			foreach (object target in new object[] { g.Configuration, g.Configuration.Audio, g.Configuration.SyncPattern })
			{
				var props = target.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
				var set = new Dictionary<PropertyInfo, object>();
				var perEnum = new Dictionary<Type, int>();
				for (int k = 0; k < props.Length; k++)
				{
					Type t = props[k].PropertyType;
					object v;
					if (t.IsEnum)
					{
						Array values = Enum.GetValues(t);
						// perEnum counts properties per enum type. The value index cycles through
						// 1 to Length - 1 and skips index 0, so with a three-value enum,
						// successive properties get indexes 1, 2, 1.
						perEnum[t] = perEnum.TryGetValue(t, out int c) ? c + 1 : 0;
						v = values.GetValue(1 + perEnum[t] % (values.Length - 1));
					}
					else if (t == typeof(bool)) v = true;
					else v = Convert.ChangeType(k + 1.5 + (t == typeof(int) ? 0.5 : 0), t);
					props[k].SetValue(target, v);
					set[props[k]] = v;
				}
				Assert.True(props.Length >= 3);
				foreach (var p in set)
					Assert.Equal(p.Value, p.Key.GetValue(target));
			}
			g.DestroyObject();
		}

		[Fact]
		public void PresetAvailabilityAndBitsPerSymbolReachTheAnalyser()
		{
			var c = new Generic().Configuration;
			c.PresetToStandard(GenericStdPresetType.Gsm);
			// A preset value outside the enum fails with a GenericError code and the DLL text for
			// it.
			var e = Assert.Throws<GenericErrorException>(() => c.PresetToStandard((GenericStdPresetType)99));
			Assert.Equal(GenericError.InvalidPresetToStandard, e.ErrorCode);
			Assert.Equal("afGenericDll error -16391", e.Message);

			c.SymbolRate = 1e6;
			c.SamplingFreq = 8e6;
			c.NumSymbolsToAnalyse = 100;
			// With SymbolRate 1e6, the expected minimum and recommended rates are two and four
			// times the symbol rate. The 800 samples match 100 symbols at 8e6 / 1e6 = 8 samples
			// each.
			Assert.Equal(2e6, c.GetMinSamplingFreq(GenericMeasurement.ModAccuracy));
			Assert.Equal(4e6, c.GetRecommendedSamplingFreq(GenericMeasurement.ModAccuracy));
			Assert.Equal(800, c.GetMinNumSamples(GenericMeasurement.ModAccuracy));
			// Bits per symbol follow the constellation size: 16 points give 4 bits and 8 points
			// give 3.
			Assert.Equal(4, c.NumBitsPerSymbol[GenericModType.ModType_16Qam]);
			Assert.Equal(3, c.NumBitsPerSymbol[GenericModType.ModType_8psk]);
		}

		[Fact]
		public void SyncPatternKeepsUserBits()
		{
			var s = new Generic().Configuration.SyncPattern;
			int[] bits = { 1, 0, 1, 1, 0, 0, 1 };
			s.SetUserDefinedBits(bits);
			Assert.Equal(bits, s.GetUserDefinedBits());
			// The current bits follow Type: the user type returns the stored user bits, while
			// EdgeTsc3 returns none here.
			s.Type = GenericSyncPatternType.SyncPatternUser;
			Assert.Equal(bits, s.GetCurrentBits());
			s.Type = GenericSyncPatternType.SyncPatternEdgeTsc3;
			Assert.Empty(s.GetCurrentBits());
		}

		[Fact]
		public void ConstellationMappingPerModulationType()
		{
			var c = new Generic().Configuration.Constellation;
			var qpsk = c[GenericModType.ModType_Qpsk];
			// The indexer returns the same object for a modulation type, so a mapping set through
			// one lookup is seen through the next.
			Assert.Same(qpsk, c[GenericModType.ModType_Qpsk]);
			Assert.Equal(new[] { 0, 1, 2, 3 }, qpsk.GetSymbolMapping());
			qpsk.SetSymbolMapping(new[] { 3, 1, 0, 2 });
			Assert.Equal(new[] { 3, 1, 0, 2 }, qpsk.GetSymbolMapping());
			// Mappings default to identity order, 0 to 15 for 16-QAM. ResetSymbolMapping returns
			// to it, and a mapping of the wrong length is refused.
			Assert.Equal(Enumerable.Range(0, 16), c[GenericModType.ModType_16Qam].GetSymbolMapping());
			qpsk.ResetSymbolMapping();
			Assert.Equal(new[] { 0, 1, 2, 3 }, qpsk.GetSymbolMapping());
			var e = Assert.Throws<GenericErrorException>(() => qpsk.SetSymbolMapping(new[] { 0, 1 }));
			Assert.Equal(GenericError.InvalidConstellationSymbolMapping, e.ErrorCode);

			qpsk.GetCoordinates(out float[] i, out float[] q);
			Assert.Equal(4, i.Length);
			Assert.Equal(4, q.Length);
			Assert.Equal(1.0, q[1], 5);
		}

		[Fact]
		public void AnalysesWholeFromOffsetAndRange()
		{
			var g = new Generic();
			Signals.Tone(1000, -20, out float[] i, out float[] q);
			// Analysing all 1000 samples gives 1000 bits, and offset 300 leaves 700 symbols.
			// Offset 100 with length 50 puts the peak at 50, while offset 990 with length 20 runs
			// past the end and fails.
			g.Analyse(GenericMeasurement.ModAccuracy, i, q);
			Assert.Equal(1000, g.Results.GetDemodBits().Length);
			Assert.Equal(-20, g.Results.Power, 3);
			g.Analyse(GenericMeasurement.ModAccuracy, i, q, 300);
			Assert.Equal(700, g.Results.GetDemodSymbols().Length);
			g.Analyse(GenericMeasurement.ModAccuracy, i, q, 100, 50);
			Assert.Equal(50, g.Results.EvmPeakPosition);
			var e = Assert.Throws<AnalysisErrorException>(() => g.Analyse(GenericMeasurement.ModAccuracy, i, q, 990, 20));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
		}

		[Fact]
		public void ResultsAndTracesFollowTheAnalysedTone()
		{
			var g = Analysed(512, -10);
			// The configuration changes made after Analyse still leave every float and double of
			// the results and FM at the tone's -10.
			g.Configuration.SamplingFreq = 1e6;
			g.Configuration.SyncPattern.SearchEnabled = true;
			GenericResults r = g.Results;
			foreach (object target in new object[] { r, r.FM })
				foreach (var p in target.GetType().GetProperties().Where(p => p.PropertyType == typeof(float) || p.PropertyType == typeof(double)))
					Assert.Equal(-10, Convert.ToDouble(p.GetValue(target)), 3);
			// The peak position and the bit count both follow the 512-sample input, and each bit
			// reads -10.
			Assert.Equal(512, r.FskErrorPeakPosition);
			Assert.True(r.SyncPatternDetected);
			Assert.Equal(Enumerable.Repeat(-10, 512), r.GetDemodBits());
			foreach (GenericAudioChannel ch in Enum.GetValues(typeof(GenericAudioChannel)))
			{
				GenericAudioResults a = r.Audio;
				foreach (double v in new[] { a.Frequency[ch], a.LevelRms[ch], a.Snr[ch], a.Sinad[ch], a.Thd[ch], a.ThdPlusNoise[ch], a.StereoIsolation[ch] })
					Assert.Equal(-10, v, 3);
			}
			TraceData t = r.GetTraceData(GenericTraceData.EvmVsSymbol);
			Assert.Equal(512, t.XData.Length);
			// EvmVsSymbol has one point per sample, and x at index 3 is 3 × 1 / 1e6, from the
			// SamplingFreq set above.
			Assert.Equal(3e-6, t.XData[3], 12);
			Assert.Equal(-10, t.YData[3], 3);
		}

		[Fact]
		public void AnalyseIQAndKeyHelpers()
		{
			// The shorts are read as interleaved I, Q pairs scaled by 0.5: 100 and 300 become I 50
			// and 150, while -200 and 400 become Q -100 and 200. Tag 7 and key 11 pass into
			// IQDataKey.
			IQData data = Generic.IQ_Key_Convert16(new short[] { 100, -200, 300, 400 }, 7, 11, 2, 0.5f);
			Assert.Equal(new[] { 50f, 150f }, data.IData);
			Assert.Equal(new[] { -100f, 200f }, data.QData);
			Assert.Equal(7, data.IQDataKey.Tag);
			Assert.Equal(11, data.IQDataKey.Key);
			Assert.Equal(new[] { 5f }, Generic.IQ_Key_Convert32(new[] { 10, 20 }, new IQDataKey(1, 2), 1, 0.5f).IData);

			Signals.Tone(400, -6, out float[] i, out float[] q);
			var whole = new IQData(i, q, 3, 42);
			// A subset key keeps the source tag and is the same whichever overload builds it,
			// while changing the length by one sample changes the key.
			IQDataKey sub = Generic.IQ_Subset_Key_Get(whole, 100, 200);
			Assert.Equal(3, sub.Tag);
			Assert.Equal(sub.Key, Generic.IQ_Subset_Key_Get(i, q, 3, 42, 100, 200).Key);
			Assert.NotEqual(sub.Key, Generic.IQ_Subset_Key_Get(i, q, whole.IQDataKey, 100, 201).Key);
			// A merged key takes the first set's tag, and changing the second set's key changes
			// the merged key.
			IQDataKey merged = Generic.IQ_MergedSet_Key_Get(whole, new IQData(i, q, 4, 43));
			Assert.Equal(3, merged.Tag);
			Assert.Equal(merged.Key, Generic.IQ_MergedSet_Key_Get(i, q, 3, 42, i, q, 4, 43).Key);
			Assert.NotEqual(merged.Key, Generic.IQ_MergedSet_Key_Get(i, q, whole.IQDataKey, i, q, new IQDataKey(4, 44)).Key);

			var g = new Generic();
			// AnalyseIQ analyses the given length starting from the offset, so the bit counts are
			// 100, 30 and 350.
			g.AnalyseIQ(GenericMeasurement.Power, i, q, 10, 100, sub.Tag, sub.Key);
			Assert.Equal(100, g.Results.GetDemodBits().Length);
			g.AnalyseIQ(GenericMeasurement.Power, i, q, 0, 30, sub);
			Assert.Equal(30, g.Results.GetDemodBits().Length);
			g.AnalyseIQ(GenericMeasurement.Power, whole, 50, 350);
			Assert.Equal(350, g.Results.GetDemodBits().Length);
			Assert.Equal(-6, g.Results.AveragePower, 3);
		}

		[Fact]
		public void ErrorTextAndNoResultBeforeAnalysis()
		{
			var g = new Generic();
			Assert.Equal("afGenericDll error -16390", Generic.GetErrorMsg(GenericError.InvalidModType));
			Assert.Equal("afGenericDll error -12", Generic.GetErrorMsg(MeasError.InsufficientIQ));
			Assert.Equal("afGenericDll error 3", Generic.GetErrorMsg(3));
			// Before any analysis, both scalar results and traces fail, and the message carries
			// the DLL text for NoResultAvailable.
			var e = Assert.Throws<AnalysisErrorException>(() => g.Results.EvmRms);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afGenericDll error -14", e.Message);
			Assert.Throws<AnalysisErrorException>(() => g.Results.GetTraceData(GenericTraceData.Ccdf));
		}

		[Fact]
		public void DestroyReleasesTheSharedHandleOnce()
		{
			var g = new Generic();
			GenericConfiguration c = g.Configuration;
			GenericResults r = g.Results;
			// The Generic's DestroyObject leaves the handle alive for its configuration and
			// results. Only when both are destroyed do reads fail with InvalidDllID.
			g.DestroyObject();
			c.SymbolRate = 5;
			Assert.Equal(5, c.SymbolRate);
			c.DestroyObject();
			r.DestroyObject();
			var e = Assert.Throws<AnalysisErrorException>(() => c.SymbolRate);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);
		}
	}
}
