/*
 * Exercises the _1xEvdoR analysis wrapper, which analyses I/Q arrays passed to it. The areas
 * covered are DLL loading by path and version, the read-write configuration, analysis over whole,
 * offset and ranged spans, result and trace values, keyed I/Q helpers, error text, and release of
 * a handle shared by the analyser, its Configuration and its Results. Points reads the length of
 * the code-domain-power trace, which the span tests compare with the number of samples analysed.
 * Signals.Tone supplies the input, and the results echo its -10 level and its sample count.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class EvdoRAnalysisTests
	{
		/// <summary>
		/// The three measurements are OR'd together so that each analysis call runs all of them.
		/// </summary>
		const _1xEvdoRMeasurement All = _1xEvdoRMeasurement.ModAccuracy | _1xEvdoRMeasurement.AveragePower | _1xEvdoRMeasurement.CompareSpectrumToMask;

		static int Points(_1xEvdoR analyser)
		{
			return analyser.Results.GetTraceData(_1xEvdoRTraceData.CodeDomainPower).XData.Length;
		}

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new _1xEvdoR(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new _1xEvdoR("nowhere/af1xEvdoRDll.dll"));
				Assert.Equal("Cannot load nowhere/af1xEvdoRDll.dll", e.Message);
			});
			Isolated.Run(() =>
			{
				// The two-part minimum 1.0 is met by 1.0.0.0.
				var analyser = new _1xEvdoR(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "af1xEvdoRDll.dll"), new Version(1, 0));
				Assert.Equal(new Version(1, 0, 0, 0), analyser.GetVersion());
				analyser.DestroyObject();
			});
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var analyser = new _1xEvdoR();
			var config = analyser.Configuration;
			int k = 0;
			// Reflection round trip: the k-th property gets k if it is an int, k + 0.5 otherwise,
			// or the last value if it is an enum. Eighteen read-write properties are expected.
			foreach (var p in config.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				k++;
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
					: Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
				p.SetValue(config, value);
				Assert.Equal(value, p.GetValue(config));
			}
			Assert.Equal(18, k);

			// Slot number and modulation type set on the configuration read back through Results,
			// before any analysis.
			config.SlotNumber = 7;
			config.ModulationType = _1xEvdoRModulation.Q4Q2;
			Assert.Equal(7, analyser.Results.SlotNumber);
			Assert.Equal(_1xEvdoRModulation.Q4Q2, analyser.Results.ModulationType);

			// Setting three carrier frequencies sets NumCarriers to 3.
			config.SetCarrierFrequencies(new[] { 824.7e6, 826e6, 827.25e6 });
			Assert.Equal(3, config.NumCarriers);
			Assert.Equal(new[] { 824.7e6, 826e6, 827.25e6 }, config.GetCarrierFrequencies());

			// The masks go in as integers and come back as doubles. 0x3FF00000001 needs 42 bits,
			// within a double's 53-bit mantissa, so it reads back exactly.
			config.SetLongCodeMasks(0x3FF00000001, 0x3FF00000002);
			config.GetLongCodeMasks(out double imask, out double qmask);
			Assert.Equal(0x3FF00000001, imask);
			Assert.Equal(0x3FF00000002, qmask);

			config.SetAcprFreqs(new[] { 885e3, 1.25e6, 1.98e6, 2.25e6, 3e6 });
			config.SetUserMaskPoints(new[] { 1e6, 2e6 }, new[] { -30f, -40f });
			// Mask points need one level per frequency; a mismatch throws AnalysisException.
			Assert.Throws<AnalysisException>(() => config.SetUserMaskPoints(new[] { 1e6 }, new[] { -30f, -40f }));
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalysesWholeFromOffsetAndOverARange()
		{
			var analyser = new _1xEvdoR();
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			analyser.Configuration.SamplingFreq = 4e6;

			// From 1000 samples, a whole run gives 1000 points, an offset of 200 leaves 1000 - 200
			// = 800, and offset 200 with length 300 gives 300.
			analyser.Analyse(All, i, q);
			Assert.Equal(1000, Points(analyser));
			analyser.Analyse(All, i, q, 200);
			Assert.Equal(800, Points(analyser));
			analyser.Analyse(All, i, q, 200, 300);
			Assert.Equal(300, Points(analyser));

			// 900 + 200 runs past the end of 1000 samples, an invalid parameter. An offset of 999
			// leaves one sample, which is too few to analyse.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(All, i, q, 900, 200));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(All, i, q, 999));
			Assert.Equal(MeasError.InsufficientIQ, e.ErrorCode);
			analyser.DestroyObject();
		}

		[Fact]
		public void ReadsModulationPowerAndMaskResultsAndTraces()
		{
			var analyser = new _1xEvdoR();
			Signals.Tone(512, -10, out float[] i, out float[] q);
			analyser.Configuration.SamplingFreq = 4e6;
			analyser.Analyse(All, i, q);

			var results = analyser.Results;
			// Float and double results equal -10 and int results equal the 512 samples. SlotNumber
			// is skipped because it comes from the configuration.
			foreach (var p in results.GetType().GetProperties())
			{
				if (p.PropertyType == typeof(float) || p.PropertyType == typeof(double))
					Assert.Equal(-10, Convert.ToDouble(p.GetValue(results)), 3);
				else if (p.PropertyType == typeof(int) && p.Name != "SlotNumber")
					Assert.Equal(512, p.GetValue(results));
			}
			Assert.Equal(PassFailResult.Pass, results.MaskResult);

			TraceData trace = results.GetTraceData(_1xEvdoRTraceData.SpectrumForMask);
			Assert.Equal(512, trace.YData.Length);
			// Trace x steps by the sample period: 1 / 4e6 = 0.25e-6.
			Assert.Equal(0.25e-6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[3], 3);
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalysesKeyedIQAndDerivesKeys()
		{
			var analyser = new _1xEvdoR();
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			// AnalyseIQ takes an offset and a length, plus the two key numbers as separate ints,
			// as an IQDataKey or inside IQData. Each form gives as many points as the length, and
			// running past the end still throws.
			analyser.AnalyseIQ(All, i, q, 100, 400, 1, 2);
			Assert.Equal(400, Points(analyser));
			analyser.AnalyseIQ(All, i, q, 0, 300, new IQDataKey(1, 2));
			Assert.Equal(300, Points(analyser));
			analyser.AnalyseIQ(All, new IQData(i, q, 1, 2), 500, 200);
			Assert.Equal(200, Points(analyser));
			Assert.Throws<AnalysisErrorException>(() => analyser.AnalyseIQ(All, i, q, 900, 200, 1, 2));

			// A subset key takes its Tag from the first key number and is equal for equal inputs
			// in either form. Changing the length from 400 to 401 changes the key.
			IQDataKey sub = _1xEvdoR.IQ_Subset_Key_Get(i, q, 5, 6, 100, 400);
			Assert.Equal(5, sub.Tag);
			Assert.Equal(sub.Key, _1xEvdoR.IQ_Subset_Key_Get(new IQData(i, q, 5, 6), 100, 400).Key);
			Assert.NotEqual(sub.Key, _1xEvdoR.IQ_Subset_Key_Get(i, q, new IQDataKey(5, 6), 100, 401).Key);

			// A merged key takes the first set's Tag and changes when the second set's key goes
			// from 8 to 9.
			IQDataKey merged = _1xEvdoR.IQ_MergedSet_Key_Get(i, q, 5, 6, i, q, 7, 8);
			Assert.Equal(5, merged.Tag);
			Assert.NotEqual(merged.Key, _1xEvdoR.IQ_MergedSet_Key_Get(i, q, 5, 6, i, q, 7, 9).Key);
			Assert.Equal(merged.Key, _1xEvdoR.IQ_MergedSet_Key_Get(new IQData(i, q, 5, 6), new IQData(i, q, 7, 8)).Key);

			// Convert16 reads the shorts as interleaved I,Q pairs, so with 2 and 0.5, 100 and 300
			// become I 50 and 150, and -200 and 400 become Q -100 and 200. The key's Key is the
			// second number, 4.
			IQData d16 = _1xEvdoR.IQ_Key_Convert16(new short[] { 100, -200, 300, 400 }, 3, 4, 2, 0.5f);
			Assert.Equal(new[] { 50f, 150f }, d16.IData);
			Assert.Equal(new[] { -100f, 200f }, d16.QData);
			Assert.Equal(4, d16.IQDataKey.Key);
			// Convert32 works the same way on ints: one pair times 2 gives I 2000 and Q 4000.
			IQData d32 = _1xEvdoR.IQ_Key_Convert32(new[] { 1000, 2000 }, new IQDataKey(3, 4), 1, 2f);
			Assert.Equal(2000f, d32.IData[0]);
			Assert.Equal(4000f, d32.QData[0]);
			// A zero in the pair-count position throws AnalysisException.
			Assert.Throws<AnalysisException>(() => _1xEvdoR.IQ_Key_Convert16(new short[2], 3, 4, 0, 1f));
			analyser.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var analyser = new _1xEvdoR();
			// Analysis codes differ from measurement codes: here NoResultAvailable is -14.
			Assert.Equal("af1xEvdoRDll error -12", _1xEvdoR.GetErrorMsg(-12));
			Assert.Equal("af1xEvdoRDll error -14", _1xEvdoR.GetErrorMsg(MeasError.NoResultAvailable));
			Assert.Equal("af1xEvdoRDll error -16387", _1xEvdoR.GetErrorMsg(_1xEvdoRError.InvalidCarrierIndex));

			var typed = new _1xEvdoRErrorException(_1xEvdoRError.PilotNotFound);
			Assert.Equal(_1xEvdoRError.PilotNotFound, typed.ErrorCode);
			Assert.Equal("af1xEvdoRDll error -16385", typed.Message);

			// Reading a result before any analysis throws NoResultAvailable with that DLL text.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Results.EVMrms);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("af1xEvdoRDll error -14", e.Message);
			analyser.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			var analyser = new _1xEvdoR();
			var config = analyser.Configuration;
			var results = analyser.Results;
			// A second DestroyObject on the analyser counts only once. Configuration and Results
			// each hold the handle until they release it.
			analyser.DestroyObject();
			analyser.DestroyObject();
			config.SamplingFreq = 1e6;
			config.DestroyObject();
			Assert.Equal(1e6, analyser.Configuration.SamplingFreq);
			results.DestroyObject();
			// After the last holder releases, access throws InvalidDllID.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Configuration.SamplingFreq);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);

			var forced = new _1xEvdoR();
			var kept = forced.Configuration;
			// Passing true releases the handle at once, even though kept still refers to it.
			forced.DestroyObject(true);
			Assert.Throws<AnalysisErrorException>(() => kept.SamplingFreq = 1);
		}
	}
}
