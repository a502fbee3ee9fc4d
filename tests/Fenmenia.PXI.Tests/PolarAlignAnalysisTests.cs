/*
 * Drives the PolarAlign wrapper around the native afPolarAlignDll: loading by path and minimum
 * version, configuration round trips, and Analyse and AnalyseIQ over sample windows. Further tests
 * cover per-step result arrays, IQ key helpers and sample conversion, error text, and release of
 * the shared native handle. Stepped builds a two-level tone and an analyser with 200-sample steps.
 * AssertPowers compares the step count and each step's power to three decimals. Most tests that
 * create an analyser end with DestroyObject; the loading tests run inside Isolated.Run.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class PolarAlignAnalysisTests
	{
		const PolarAlignMeasurement All = PolarAlignMeasurement.Power | PolarAlignMeasurement.Phase | PolarAlignMeasurement.FreqError;

		/// <summary>200 samples at -20 dB, then 800 at -10 dB; steps of 200 samples.</summary>
		static PolarAlign Stepped(int stepTotal, out float[] i, out float[] q)
		{
			Signals.Tone(200, -20, out float[] i1, out float[] q1);
			Signals.Tone(800, -10, out float[] i2, out float[] q2);
			i = i1.Concat(i2).ToArray();
			q = q1.Concat(q2).ToArray();
			var analyser = new PolarAlign();
			// StepTotal caps the step count; fewer steps are reported when the analysed samples
			// run out.
			analyser.Configuration.StepTotal = stepTotal;
			analyser.Configuration.StepLength = 200;
			return analyser;
		}

		static void AssertPowers(PolarAlign analyser, params double[] expected)
		{
			Assert.Equal(expected.Length, analyser.Results.NoOfSteps);
			float[] power = analyser.Results.GetPower();
			Assert.Equal(expected.Length, power.Length);
			for (int k = 0; k < expected.Length; k++)
				Assert.Equal(expected[k], power[k], 3);
		}

		[Fact]
		public void LoadsFromAPathWithAMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var analyser = new PolarAlign(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afPolarAlignDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), analyser.GetVersion());
				analyser.DestroyObject();
			});
		}

		[Fact]
		public void RefusesAMissingPathAndAHigherVersion()
		{
			Isolated.Run(() =>
			{
				var missing = Assert.Throws<AnalysisException>(() => new PolarAlign("/no/such/dir/afPolarAlignDll.dll"));
				Assert.Equal("Cannot load /no/such/dir/afPolarAlignDll.dll", missing.Message);
				var version = Assert.Throws<AnalysisException>(() => new PolarAlign(new Version(1, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.1", version.Message);
				Assert.Throws<AnalysisException>(() => new PolarAlign(new Version(2, 0)));
			});
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var analyser = new PolarAlign();
			PolarAlignConfiguration config = analyser.Configuration;
			int k = 1;
			// Each readable and writable property gets the enum's last member or k + 10 converted
			// to its type, and must read back equal.
			foreach (var p in typeof(PolarAlignConfiguration).GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last() : Convert.ChangeType(k + 10, p.PropertyType);
				p.SetValue(config, value);
				Assert.Equal(value, p.GetValue(config));
				k++;
			}
			// k starts at 1 and grows once per property, so 10 means exactly nine such properties.
			Assert.Equal(10, k);
			config.SetRfLevelCalArray(new float[] { 0.5f, 1.5f });
			config.StepTotal = 6;
			config.StepLength = 250;
			// Equals StepTotal times StepLength here: 6 × 250 = 1500.
			Assert.Equal(1500, config.MinNumberOfSamples);
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalysesWholeFromAnOffsetAndOverARange()
		{
			var analyser = Stepped(4, out float[] i, out float[] q);
			analyser.Analyse(All, i, q);
			AssertPowers(analyser, -20, -10, -10, -10);
			analyser.Analyse(All, i, q, 200);
			AssertPowers(analyser, -10, -10, -10, -10);
			// Two steps fit. Step 0 spans samples 100 to 299, half at 0.01 and half at 0.1 linear
			// power, so its mean is 10·log10(0.055) ≈ -12.596 dB.
			analyser.Analyse(All, i, q, 100, 400);
			AssertPowers(analyser, 10 * Math.Log10((0.01 + 0.1) / 2), -10);
			// Offset 900 plus 200 samples passes the 1000-sample end.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(All, i, q, 900, 200));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			analyser.DestroyObject();
		}

		[Fact]
		public void StepArraysCoverTheStepsThatFitInTheBlock()
		{
			var analyser = Stepped(10, out float[] i, out float[] q);
			// From offset 400 only 600 samples remain, so three of the ten requested steps fit.
			analyser.Analyse(All, i, q, 400);
			Assert.Equal(3, analyser.Results.NoOfSteps);
			Assert.Equal(new[] { -10f, -10f, -10f }, analyser.Results.GetFreqError().Select(v => (float)Math.Round(v, 3)));
			Assert.Equal(new[] { -10f, -10f, -10f }, analyser.Results.GetPhase().Select(v => (float)Math.Round(v, 3)));
			Assert.Equal(new[] { -10f, -10f, -10f }, analyser.Results.GetPhaseWrapped().Select(v => (float)Math.Round(v, 3)));
			Assert.Equal(-10, analyser.Results.PhaseOrigin, 3);
			analyser.DestroyObject();
		}

		[Fact]
		public void AnalyseIQTakesTagAndKeyInEachForm()
		{
			var analyser = Stepped(4, out float[] i, out float[] q);
			// Length 0 runs to the end: the 800 samples after offset 200 give four -10 dB steps.
			analyser.AnalyseIQ(All, i, q, 200, 0, 1, 2);
			AssertPowers(analyser, -10, -10, -10, -10);
			analyser.AnalyseIQ(All, i, q, 0, 400, new IQDataKey(1, 2));
			AssertPowers(analyser, -20, -10);
			analyser.AnalyseIQ(All, new IQData(i, q, 1, 2), 100, 400);
			AssertPowers(analyser, 10 * Math.Log10((0.01 + 0.1) / 2), -10);
			analyser.DestroyObject();
		}

		[Fact]
		public void KeyHelpersDeriveKeysAndConvertWords()
		{
			Signals.Tone(100, -10, out float[] i, out float[] q);
			var data = new IQData(i, q, 7, 42);
			// A subset key keeps the source tag; its Key depends on the window, so length 30
			// differs while length 0 equals the full 100.
			IQDataKey subset = PolarAlign.IQ_Subset_Key_Get(data, 10, 20);
			Assert.Equal(7, subset.Tag);
			Assert.Equal(subset.Key, PolarAlign.IQ_Subset_Key_Get(i, q, 7, 42, 10, 20).Key);
			Assert.NotEqual(subset.Key, PolarAlign.IQ_Subset_Key_Get(i, q, data.IQDataKey, 10, 30).Key);
			Assert.Equal(PolarAlign.IQ_Subset_Key_Get(data, 0, 100).Key, PolarAlign.IQ_Subset_Key_Get(data, 0, 0).Key);
			// A merged key takes the first set's tag and depends on both keys: 43 versus 44
			// changes it.
			IQDataKey merged = PolarAlign.IQ_MergedSet_Key_Get(data, new IQData(i, q, 8, 43));
			Assert.Equal(7, merged.Tag);
			Assert.Equal(merged.Key, PolarAlign.IQ_MergedSet_Key_Get(i, q, 7, 42, i, q, 8, 43).Key);
			Assert.NotEqual(merged.Key, PolarAlign.IQ_MergedSet_Key_Get(i, q, new IQDataKey(7, 42), i, q, new IQDataKey(8, 44)).Key);

			IQData c16 = PolarAlign.IQ_Key_Convert16(new short[] { 2, 4, -6, 8 }, 3, 5, 2, 0.5f);
			Assert.Equal(new[] { 1f, -3f }, c16.IData);
			Assert.Equal(new[] { 2f, 4f }, c16.QData);
			Assert.Equal(3, c16.IQDataKey.Tag);
			Assert.Equal(5, c16.IQDataKey.Key);
			// One 32-bit pair scaled by 0.01: 100000 becomes 1000 and -200000 becomes -2000.
			IQData c32 = PolarAlign.IQ_Key_Convert32(new[] { 100000, -200000 }, new IQDataKey(3, 5), 1, 0.01f);
			Assert.Equal(1000f, c32.IData[0], 2);
			Assert.Equal(-2000f, c32.QData[0], 2);
			var e = Assert.Throws<AnalysisException>(() => PolarAlign.IQ_Key_Convert16(new short[4], 3, 5, 0, 1));
			Assert.Equal("Invalid value for I-Q data set size (0)", e.Message);
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var analyser = new PolarAlign();
			// Text is "afPolarAlignDll error " plus the numeric code, whether given as a
			// PolarAlign error, a MeasError or an int.
			Assert.Equal("afPolarAlignDll error -16387", PolarAlign.GetErrorMsg(PolarAlignError.RfLevelCalArraySizeMismatch));
			Assert.Equal("afPolarAlignDll error -12", PolarAlign.GetErrorMsg(MeasError.InsufficientIQ));
			Assert.Equal("afPolarAlignDll error -3", PolarAlign.GetErrorMsg(-3));
			var typed = new PolarAlignErrorException(PolarAlignError.InValidMeasurementSettings);
			Assert.Equal(PolarAlignError.InValidMeasurementSettings, typed.ErrorCode);
			Assert.Equal("afPolarAlignDll error -16386", typed.Message);
			// Reading results before any analysis fails with NoResultAvailable.
			var none = Assert.Throws<AnalysisErrorException>(() => analyser.Results.GetPower());
			Assert.Equal(MeasError.NoResultAvailable, none.ErrorCode);
			Assert.Equal("afPolarAlignDll error -14", none.Message);
			analyser.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedByItsLastWrapper()
		{
			// Analyser, configuration and results share one native handle. Repeating DestroyObject
			// on config does not release it, and config keeps working while results holds the
			// handle. Only after results lets go does config fail with InvalidDllID.
			var analyser = new PolarAlign();
			PolarAlignConfiguration config = analyser.Configuration;
			PolarAlignResults results = analyser.Results;
			analyser.DestroyObject();
			config.DestroyObject();
			config.DestroyObject();
			config.StepTotal = 5;
			Assert.Equal(5, config.StepTotal);
			results.DestroyObject();
			var e = Assert.Throws<AnalysisErrorException>(() => config.StepTotal);
			Assert.Equal(MeasError.InvalidDllID, e.ErrorCode);
		}
	}
}
