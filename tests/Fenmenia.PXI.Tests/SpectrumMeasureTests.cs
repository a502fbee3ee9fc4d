/*
 * Tests drive the Spectrum wrapper over afMeasureSpectrumDll through its measurement settings,
 * conflict events, results, capture data, error texts and object lifetime. Most tests start from
 * Ready, whose reference level comes back as the measured power, so a -20 setting makes every
 * trace and scalar result read -20. Error codes are checked through Fails. The DLL-load test runs
 * each case in Isolated.Run, because the path and version check happen once per AppDomain and any
 * earlier Spectrum in the test process would already have fixed them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Xunit;
using Id = Fenmenia.PXI.Measure.SpectrumMeasId;

namespace Fenmenia.PXI.Tests
{
	public class SpectrumMeasureTests
	{
		/// <summary>
		/// Builds a Spectrum that StartMeasurement accepts: a digitizer is assigned, every
		/// measurement is enabled and the centre frequency of 1e9 lies inside the device range (7e9
		/// does not).
		/// </summary>
		static Spectrum Ready(float refLevel)
		{
			var spectrum = new Spectrum();
			spectrum.AssignDigitizerByResource("LO", "RF", true);
			spectrum.Measurement.SetEnabled(Id.All, true);
			spectrum.Measurement.CentreFrequency = 1e9;
			// Results echo this level, so Ready(-5) gives -5 from GetAverageSpectralPower and the
			// traces.
			spectrum.Measurement.RefLevel = refLevel;
			return spectrum;
		}

		/// <summary>
		/// Assert.Throws matches the exact type, so a SpectrumErrorException or a plain
		/// MeasurementException fails the assertion instead of yielding a code.
		/// </summary>
		static MeasureError Fails(Action action) => Assert.Throws<MeasurementErrorException>(action).ErrorCode;

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				Assert.Equal("Version 1.0.0.0 is less than required: 2.0", Assert.Throws<MeasurementException>(() => new Spectrum(new Version(2, 0))).Message);
				// The second construction in the same domain throws again, so a failed load is not
				// replaced by a working one.
				Assert.Throws<MeasurementException>(() => new Spectrum(new Version(2, 0)));
			});
			Isolated.Run(() => Assert.StartsWith("Cannot load", Assert.Throws<MeasurementException>(() => new Spectrum("nowhere/afMeasureSpectrumDll.dll")).Message));
			Isolated.Run(() => Assert.Equal(new Version(1, 0, 0, 0),
				new Spectrum(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureSpectrumDll.dll"), new Version(1, 0, 0, 0)).GetVersion()));
		}

		[Fact]
		public void StartsOnlyWithADigitizerAndAMeasurementEnabled()
		{
			var spectrum = new Spectrum();
			spectrum.Measurement.SetEnabled(Id.ACP, true);
			// With no digitizer the digitizer error comes first, even though ACP is enabled.
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Fails(spectrum.StartMeasurement));
			spectrum.AssignDigitizerByResource("LO", "RF", false);
			// The lock reads true here although false was passed as the third argument.
			Assert.True(spectrum.RFReferenceLocked);
			spectrum.StartMeasurement();
			spectrum.UnassignDigitizerByInstance();
			Assert.False(spectrum.RFReferenceLocked);
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Fails(spectrum.StartMeasurement));
			// Any non-zero handle counts as assigned, so the next failure can only come from
			// having no measurement enabled.
			spectrum.AssignDigitizerByInstance(new IntPtr(1));
			spectrum.Measurement.SetEnabled(Id.ACP, false);
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Fails(spectrum.StartMeasurement));
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var spectrum = new Spectrum();
			SpectrumMeasurement m = spectrum.Measurement;
			int k = 0;
			// Sets every read-write property and reads it back: enums take their last value, bools
			// true, ints the running count k and other numbers k + 0.5; the fifth property, if a
			// double, gets 5.5.
			foreach (var p in m.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				k++;
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
					: p.PropertyType == typeof(bool) ? true : Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
				p.SetValue(m, value);
				Assert.Equal(value, p.GetValue(m));
			}
			// The count of read-write properties is pinned at 34, so adding or removing one
			// changes this test.
			Assert.Equal(34, k);
			Assert.Equal(m.InputOffset, m.TotalInputOffset);
			Assert.Equal(m.RFAttenuation, m.RFCurrentAttenuation);
			m.AveragingMaxHoldReset();
			spectrum.RunMode = RunMode.Continuous;
			Assert.Equal(RunMode.Continuous, spectrum.RunMode);
			spectrum.Results.PeakSearchStop = 2.5f;
			Assert.Equal(2.5f, spectrum.Results.PeakSearchStop);
			// Only the setter is exercised; nothing reads the value back.
			spectrum.FenmeniaPrivateData = new IntPtr(5);

			m.SetACPUserDefinedChannels(new[] { 1e6, 2e6, 3e6 }, new[] { 5e6, 0, 5e6 });
			Assert.Equal(3, m.ACPNumUserDefinedChannels);
			m.GetACPUserDefinedChannels(out double[] bandwidths, out double[] spacings);
			// Getting returns the three bandwidths and the three spacings in separate arrays, in
			// the order they were set.
			Assert.Equal(new[] { 1e6, 2e6, 3e6, 5e6, 0, 5e6 }, bandwidths.Concat(spacings));
			// Arrays of unequal length raise a MeasurementException, not a coded error.
			Assert.Throws<MeasurementException>(() => m.SetACPUserDefinedChannels(new double[2], new double[3]));
		}

		[Fact]
		public void PerMeasurementSettingsAreKeptPerIdAndResultType()
		{
			SpectrumMeasurement m = new Spectrum().Measurement;
			const ResultType both = ResultType.Live | ResultType.MaxHold;
			m.SetEnabled(Id.All, true);
			m.SetEnabled(Id.OBW, false);
			Assert.Equal(new[] { true, false }, new[] { m.GetEnabled(Id.NPeaks), m.GetEnabled(Id.OBW) });
			m.SetResultTypes(Id.ACP, both);
			Assert.Equal(new[] { both, both }, new[] { m.GetResultTypes(Id.ACP), m.GetValidResultTypes(Id.ACP) });
			m.SetMaxIterationCount(Id.ACP, both, 7);
			// Setting both result types at once stores 7 for Live and MaxHold only; MinHold and
			// other measurements stay at 0.
			Assert.Equal(new[] { 7, 0, 0 }, new[] { m.GetMaxIterationCount(Id.ACP, ResultType.MaxHold),
				m.GetMaxIterationCount(Id.ACP, ResultType.MinHold), m.GetMaxIterationCount(Id.OBW, ResultType.Live) });
			// Id.All applies the option to every measurement, which is checked here through
			// PhaseVsTime.
			m.SetStatisticsOptions(Id.All, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, m.GetStatisticsOptions(Id.PhaseVsTime, ResultType.Mean));
			m.ResetIterationCount(Id.ACP, ResultType.All);
		}

		[Fact]
		public void CentreFrequencyOutsideTheDeviceRaisesAndClearsAConflict()
		{
			Spectrum spectrum = Ready(-10);
			SpectrumMeasurement m = spectrum.Measurement;
			var seen = new List<string>();
			SpectrumParameterConflictHandler onAny = (s, e) => seen.Add(e.ParameterId + " " + e.State);
			SpectrumParameterConflictHandler onCentre = (s, e) => seen.Add("centre " + e.State);
			SpectrumWarningHandler onWarning = (s, e) => seen.Add(e.Warning.ToString());
			m.ParameterConflict += onAny;
			m.AddParameterConflictHandler(SpectrumParamId.CentreFrequency, onCentre);
			m.AddMeasurementConflictHandler(Id.OBW, (s, e) => seen.Add(e.MeasurementId + " " + e.State));
			spectrum.Warning += onWarning;

			m.CentreFrequency = 7e9;
			// The order is fixed: the general ParameterConflict event, then the per-parameter
			// handler, then the OBW measurement handler, then the Spectrum warning.
			Assert.Equal(new[] { "CentreFrequency True", "centre True", "OBW True", "ParameterConflicted" }, seen);
			Assert.False(m.GetParameterValidity(SpectrumParamId.CentreFrequency));
			Assert.True(m.GetParameterValidity(SpectrumParamId.Span));
			// Conflict number 2 links the parameter and the measurement both ways.
			Assert.Equal(new[] { 2 }, m.GetParameterConflicts(SpectrumParamId.CentreFrequency));
			Assert.Equal(new[] { SpectrumParamId.CentreFrequency }, m.GetParametersAssociatedWithConflict(2));
			Assert.False(m.GetMeasurementValidity(Id.OBW));
			Assert.Equal(new[] { 2 }, m.GetMeasurementConflicts(Id.OBW));
			Assert.Equal(MeasureError.MeasurementConflicts, Fails(spectrum.StartMeasurement));

			seen.Clear();
			m.RemoveParameterConflictHandler(SpectrumParamId.CentreFrequency, onCentre);
			spectrum.Warning -= onWarning;
			m.CentreFrequency = 2e9;
			// Removed handlers no longer fire, so only the general event and the OBW handler
			// report the cleared state.
			Assert.Equal(new[] { "CentreFrequency False", "OBW False" }, seen);
			Assert.True(m.GetParameterValidity(SpectrumParamId.CentreFrequency));
			Assert.Empty(m.GetMeasurementConflicts(Id.OBW));
			spectrum.StartMeasurement();
			m.ParameterConflict -= onAny;
		}

		[Fact]
		public void RunsAndRaisesItsEvents()
		{
			Spectrum spectrum = Ready(-10);
			int available = 0, aborted = 0;
			double lossFrequency = 0;
			spectrum.ResultsSetAvailable += (s, e) => available++;
			spectrum.MeasurementAborted += (s, e) => aborted++;
			// The handler receives the centre frequency and returns a loss of 3 dB, so the -10
			// reference reads -10 - 3 = -13.
			GetLossHandler loss = (s, e) => { lossFrequency = e.Frequency; return 3; };
			spectrum.GetInputLoss += loss;
			Assert.False(spectrum.ResultsAvailable);

			spectrum.StartMeasurement();
			Assert.Equal(new[] { 1, 1e9 }, new[] { available, lossFrequency });
			Assert.Equal(-13, spectrum.Results.GetAverageSpectralPower(ResultType.Live), 3);
			Assert.Equal(new[] { true, true }, new[] { spectrum.ResultsAvailable, spectrum.NewResultsAvailable });
			spectrum.GetResultsSet();
			// GetResultsSet clears the new-results flag, and after the single run the measurement
			// is stopped and the capture idle.
			Assert.Equal(new[] { false, false }, new[] { spectrum.NewResultsAvailable, spectrum.Measurement.RunState });
			Assert.Equal(CaptureState.Idle, spectrum.Measurement.CaptureState);
			// Aborting after the run has finished still raises MeasurementAborted once.
			spectrum.AbortMeasurement();
			Assert.Equal(1, aborted);

			spectrum.GetInputLoss -= loss;
			spectrum.StartMeasurement();
			// Without the loss handler the power is back to the plain reference of -10.
			Assert.Equal(-10, spectrum.Results.GetAverageSpectralPower(ResultType.Live), 3);
			// Reset drops the results, so any later read fails with NoResultAvailable.
			spectrum.Reset();
			Assert.False(spectrum.ResultsAvailable);
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => spectrum.Results.GetAverageSpectralPower(ResultType.Live)));
		}

		[Fact]
		public void ReadsTheSpectrumResults()
		{
			Spectrum spectrum = Ready(-20);
			spectrum.Measurement.NPeaksNumPeaks = 3;
			spectrum.StartMeasurement();
			SpectrumResults r = spectrum.Results;
			TraceData trace = r.GetPowerVsFreqTrace(out int averages);
			// Traces hold 1024 points whose x value is their index, so XData[5] is 5.
			Assert.Equal(new[] { 1024, 1024, 5 }, new[] { trace.XData.Length, averages, (int)trace.XData[5] });
			Assert.Equal(-20, trace.YData[5], 3);
			Assert.Equal(-20, r.GetPowerVsFreqTrace(ResultType.Live).YData[1023], 3);
			Assert.Equal(1024, r.GetACP(out averages).Length);
			Assert.Equal(-20, r.GetACP(ResultType.MaxHold)[1023], 3);
			Assert.Equal(-20, r.GetAverageSpectralPower(out averages), 3);
			Assert.Equal(-20, r.GetOBW(out double lower, out double upper, out averages), 3);
			Assert.Equal(new[] { lower, upper, lower }, new[] { r.OBWLowerFreq, r.OBWUpperFreq, r.GetOBW(ResultType.Live) });
			// The peak count set before the run is the count found, and every peak lies at the
			// centre frequency.
			Assert.Equal(3, r.NPeaksNumPeaksFound);
			r.GetNPeaksFoundPeaks(out double[] freqs, out double[] powers, out averages);
			Assert.Equal(new[] { 1e9, 1e9, 1e9 }, freqs);
			Assert.Equal(-20, powers[2], 3);
			foreach (TraceData t in new[] { r.GetZeroSpanPowerVsTimeTrace(), r.GetZeroSpanPowerVsTimeTrace(ResultType.Live), r.GetZeroSpanFreqVsTimeTrace(),
				r.GetZeroSpanFreqVsTimeTrace(ResultType.Live), r.GetZeroSpanPhaseVsTimeTrace(), r.GetZeroSpanPhaseVsTimeTrace(ResultType.Live) })
				Assert.Equal(-20, t.YData[1023], 3);
			Assert.Equal(-20, r.GetPowerAtFreq(1e6), 3);
			r.PeakFind(out double peakFreq, out double peakLevel);
			r.PeakFindNext(out double nextFreq, out double nextLevel);
			// Values are rounded to three places because the DLL computes in float.
			Assert.Equal(new[] { 1e9, -20, 1e9, -20 }, new[] { peakFreq, peakLevel, nextFreq, nextLevel }.Select(v => Math.Round(v, 3)));
			Assert.False(r.ADCOverloaded);
		}

		[Fact]
		public void ResultsSetsAndDuplicatesHoldTheLastMeasurement()
		{
			// A Spectrum that never ran has no results to read.
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => new Spectrum().Results.GetIterationCount(Id.ACP, ResultType.Live)));
			Spectrum spectrum = Ready(-5);
			spectrum.StartMeasurement();
			SpectrumResults set = spectrum.GetResultsSet();
			Assert.Equal(-5, set.GetAverageSpectralPower(ResultType.Live), 3);
			Assert.Equal(-5, set.GetDuplicateResults().GetZeroSpanPowerVsTimeTrace().YData[0], 3);
			// After one run, a duplicate of the live results reports an iteration count of 1.
			Assert.Equal(1, spectrum.Results.GetDuplicateResults().GetIterationCount(Id.ACP, ResultType.Live));
		}

		[Fact]
		public void CaptureDataHandsOutClearsAndSavesTheCapturedIQ()
		{
			// A 0 dB reference gives unit amplitude, so i[1023] rounds to 1 and q[0] is 0.
			Spectrum spectrum = Ready(0);
			spectrum.StartMeasurement();
			SpectrumCaptureData data = spectrum.Results.CaptureData;
			data.GetIQData(out float[] i, out float[] q);
			Assert.Equal(new[] { 1024.0, 1, 0 }, new[] { i.Length, Math.Round(i[1023], 5), q[0] });
			Assert.Equal(new[] { 1e9, 0, 0 }, new[] { data.CentreFrequency, data.SamplingFrequency, data.CorrectionFactor });
			string file = Path.GetTempFileName();
			data.Save(file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			// Save writes one "i,q" line per sample: 1024 lines, the first "1,0".
			Assert.Equal(new[] { "1024", "1,0" }, new[] { lines.Length.ToString(), lines[0] });
			data.Clear();
			Assert.Equal(0, data.GetIQDataLength());
			// After Clear the length is 0 and even the centre frequency can no longer be read.
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = data.CentreFrequency));
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var e = Assert.Throws<MeasurementErrorException>(() => new Spectrum().StartMeasurement());
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, e.ErrorCode);
			// Messages take the form "afMeasureSpectrumDll error <code>", with
			// DigitizerResourceUnavailable as -16.
			Assert.Equal("afMeasureSpectrumDll error -16", e.Message);
			Assert.Equal("afMeasureSpectrumDll error -7", Spectrum.GetErrorMsg(-7));
			Assert.Equal("afMeasureSpectrumDll error -24", Spectrum.GetErrorMsg(MeasureError.NoMeasurementsEnabled));
			// GetErrorMsg accepts raw ints, MeasureError, MeasureWarning and SpectrumError; the
			// warning code is positive.
			Assert.Equal("afMeasureSpectrumDll error 1", Spectrum.GetErrorMsg(MeasureWarning.ParameterConflicted));
			Assert.Equal("afMeasureSpectrumDll error -16385", Spectrum.GetErrorMsg(SpectrumError.CentreFreqOutOfRange));
			// An exception built directly from a SpectrumError carries the same code and message
			// text.
			var typed = new SpectrumErrorException(SpectrumError.InvalidIQDataMode);
			Assert.Equal(SpectrumError.InvalidIQDataMode, typed.ErrorCode);
			Assert.Equal("afMeasureSpectrumDll error -16438", typed.Message);
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			var spectrum = new Spectrum();
			SpectrumMeasurement m = spectrum.Measurement;
			SpectrumResults r = spectrum.Results;
			// Destroying the Spectrum and its Results leaves the handle the Measurement uses
			// alive, so RBW still reads back.
			spectrum.DestroyObject();
			r.DestroyObject();
			m.RBW = 30e3;
			Assert.Equal(30e3, m.RBW);
			m.DestroyObject();
			// A second DestroyObject does not throw, and afterwards reads fail with InvalidObject.
			m.DestroyObject();
			Assert.Equal(MeasureError.InvalidObject, Fails(() => _ = m.RBW));
		}
	}
}
