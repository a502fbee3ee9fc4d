/*
 * Exercises the Spectrum2 measurement wrapper end to end: loading the library by path and version,
 * the checks `StartMeasurement` makes, read-back of every setting, conflict events, run events and
 * input loss, live results versus result sets, capture data, error text, and release of the handle
 * that the object and its parts share. Most tests start from `Ready`, which leaves an object that
 * can run at once, and every result they check echoes the reference level that was set. Each test
 * ends with `DestroyObject`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Components.Common;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class Spectrum2MeasureTests
	{
		/// <summary>
		/// Builds a Spectrum2 that can start at once. It has a digitizer assigned by instance, a
		/// centre of 2 GHz (later read back as the frequency passed to the loss handler and as the
		/// capture centre), and the given reference level, which traces, scalars and samples echo.
		/// All measurements are enabled so that starting does not fail with NoMeasurementsEnabled.
		/// </summary>
		static Spectrum2 Ready(float refLevel)
		{
			var s = new Spectrum2();
			s.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			s.Measurement.CentreFrequency = 2e9;
			s.Measurement.RefLevel = refLevel;
			s.Measurement.SetEnabled(Spectrum2MeasId.All, true);
			return s;
		}

		/// <summary>
		/// Checks both the error code and the message, which is the library name followed by the
		/// numeric code. For example, NoResultAvailable gives "afMeasureSpectrum2Dll error -7".
		/// </summary>
		static void AssertMeasureError(MeasureError code, Action action)
		{
			var e = Assert.Throws<MeasurementErrorException>(action);
			Assert.Equal(code, e.ErrorCode);
			Assert.Equal("afMeasureSpectrum2Dll error " + (int)code, e.Message);
		}

		[Fact]
		public void LoadsFromAPathOnlyAtTheRequiredVersion()
		{
			Isolated.Run(() =>
			{
				Assert.Equal("Measurement Library DLL not loaded", Assert.Throws<MeasurementException>(() => Spectrum2.GetErrorMsg(-7)).Message);
				Assert.StartsWith("Cannot load", Assert.Throws<MeasurementException>(() => new Spectrum2("/nonexistent/afMeasureSpectrum2Dll.dll")).Message);
				var s = new Spectrum2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureSpectrum2Dll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), s.GetVersion());
				s.DestroyObject();
			});
			Isolated.Run(() =>
			{
				var e = Assert.Throws<MeasurementException>(() => new Spectrum2(new Version(1, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.1", e.Message);
			});
		}

		[Fact]
		public void StartingNeedsADigitizerAndAnEnabledMeasurement()
		{
			var s = new Spectrum2();
			// With no digitizer the start fails on the digitizer first. Once one is assigned, the
			// next failure is the empty set of enabled measurements, so that is the order of the
			// checks.
			AssertMeasureError(MeasureError.DigitizerResourceUnavailable, s.StartMeasurement);
			Assert.False(s.RFReferenceLocked);
			s.AssignDigitizerByResource("PXI1::LO", "PXI1::RF", true);
			Assert.True(s.DigitizerReferenceLocked);
			AssertMeasureError(MeasureError.NoMeasurementsEnabled, s.StartMeasurement);
			s.Measurement.SetEnabled(Spectrum2MeasId.OBW, true);
			s.StartMeasurement();
			// Unassigning brings back the digitizer failure. Assigning a bare handle is enough to
			// start again.
			s.UnassignDigitizerByInstance();
			AssertMeasureError(MeasureError.DigitizerResourceUnavailable, s.StartMeasurement);
			s.AssignDigitizerByInstance(new IntPtr(7));
			s.StartMeasurement();
			s.DestroyObject();
		}

		[Fact]
		public void EveryMeasurementSettingReadsBackWhatWasSet()
		{
			var s = new Spectrum2();
			Spectrum2Measurement m = s.Measurement;
			// Exactly 49 read/write properties must exist, so adding or removing one breaks this
			// count. Each property gets a value tied to its index k: a double gets 1000.5 + k (k =
			// 3 gives 1003.5), a float gets k + 0.25, an int gets k + 2, and a bool gets true. Any
			// other type is taken to be an enum and gets its last value.
			var properties = typeof(Spectrum2Measurement).GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			Assert.Equal(49, properties.Length);
			for (int k = 0; k < properties.Length; k++)
			{
				Type t = properties[k].PropertyType;
				object value = t == typeof(double) ? 1000.5 + k : t == typeof(float) ? k + 0.25f : t == typeof(int) ? k + 2
					: t == typeof(bool) ? (object)true : Enum.GetValues(t).Cast<object>().Last();
				properties[k].SetValue(m, value);
				Assert.Equal(value, properties[k].GetValue(m));
			}
			// Setting the attenuations also sets the current attenuations reported back.
			Assert.Equal(m.RFAttenuation, m.RFCurrentAttenuation);
			Assert.Equal(m.IFAttenuation, m.IFCurrentAttenuation);

			// User ACP channels and user mask points read back in the order given.
			m.SetACPUserDefined(new[] { -1e6, 0, 1e6 }, new[] { 1e5, 2e5, 1e5 });
			m.GetACPUserDefined(out double[] freq, out double[] bw);
			Assert.Equal(new[] { -1e6, 0, 1e6 }, freq);
			Assert.Equal(new[] { 1e5, 2e5, 1e5 }, bw);
			var units = new[] { Spectrum2MaskLevelUnit.dBr, Spectrum2MaskLevelUnit.dBm };
			m.SetMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -20f, -30f }, units, new[] { 3e4, 1e5 });
			m.GetMaskUserDefined(out double[] maskFreqs, out float[] levels, out Spectrum2MaskLevelUnit[] maskUnits, out double[] bws);
			Assert.Equal(new[] { 1e6, 2e6 }, maskFreqs);
			Assert.Equal(new[] { -20f, -30f }, levels);
			Assert.Equal(units, maskUnits);
			Assert.Equal(new[] { 3e4, 1e5 }, bws);
			// One frequency against two units is rejected with MeasurementException.
			Assert.Throws<MeasurementException>(() => m.SetMaskUserDefined(new double[1], new float[1], units, new double[1]));

			// Per-measurement switches, result types, iteration limits and statistics options each
			// read back for the id, and the ResultType, they were set with.
			m.SetEnabled(Spectrum2MeasId.Ccdf, true);
			Assert.True(m.GetEnabled(Spectrum2MeasId.Ccdf));
			m.SetResultTypes(Spectrum2MeasId.ACP, ResultType.Live | ResultType.Mean);
			Assert.Equal(ResultType.Live | ResultType.Mean, m.GetResultTypes(Spectrum2MeasId.ACP));
			m.SetMaxIterationCount(Spectrum2MeasId.ACP, ResultType.Mean, 9);
			Assert.Equal(9, m.GetMaxIterationCount(Spectrum2MeasId.ACP, ResultType.Mean));
			m.SetStatisticsOptions(Spectrum2MeasId.ACP, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, m.GetStatisticsOptions(Spectrum2MeasId.ACP, ResultType.Mean));
			// All reaches every id, and a Set reaches each ResultType bit it holds
			m.SetEnabled(Spectrum2MeasId.All, true);
			m.SetMaxIterationCount(Spectrum2MeasId.All, ResultType.Live, 7);
			m.SetMaxIterationCount(Spectrum2MeasId.ACP, ResultType.Live | ResultType.Mean, 5);
			m.SetStatisticsOptions(Spectrum2MeasId.ACP, ResultType.All, StatisticsOptions.Rolling);
			// Expected in order: OBW enabled through All, OBW Live limit 7 through All, ACP Mean
			// limit 5 from the Live|Mean call, and ACP MaxHold set to Rolling by ResultType.All.
			Assert.Equal(new object[] { true, 7, 5, StatisticsOptions.Rolling }, new object[] { m.GetEnabled(Spectrum2MeasId.OBW),
				m.GetMaxIterationCount(Spectrum2MeasId.OBW, ResultType.Live), m.GetMaxIterationCount(Spectrum2MeasId.ACP, ResultType.Mean), m.GetStatisticsOptions(Spectrum2MeasId.ACP, ResultType.MaxHold) });
			m.SetEnabled(Spectrum2MeasId.All, false);
			Assert.False(m.GetEnabled(Spectrum2MeasId.ACP));
			// Valid result types depend on the measurement: ACP allows Live and Mean, while OBW
			// allows only Live.
			Assert.Equal(ResultType.Live | ResultType.Mean, m.GetValidResultTypes(Spectrum2MeasId.ACP));
			Assert.Equal(ResultType.Live, m.GetValidResultTypes(Spectrum2MeasId.OBW));
			s.DestroyObject();
		}

		[Fact]
		public void ACentreFrequencyOutsideTheDeviceConflictsUntilSetBack()
		{
			var s = Ready(-10);
			Spectrum2Measurement m = s.Measurement;
			var all = new List<bool>();
			var centre = new List<bool>();
			var obw = new List<bool>();
			// Three listeners are attached: the general event, a handler for OBW only and a
			// handler for CentreFrequency only. The last two record false if they are ever called
			// with another id.
			m.ParameterConflict += (o, a) => all.Add(a.State);
			m.AddMeasurementConflictHandler(Spectrum2MeasId.OBW, (o, a) => obw.Add(a.MeasurementId == Spectrum2MeasId.OBW && a.State));
			m.AddParameterConflictHandler(Spectrum2ParamId.CentreFrequency, (o, a) => centre.Add(a.ParameterId == Spectrum2ParamId.CentreFrequency && a.State));
			// 7 GHz is out of range. Each listener fires once with State true, conflict number 1
			// ties the parameter to PowerVsFreq, and starting fails with MeasurementConflicts.
			m.CentreFrequency = 7e9;
			Assert.Equal(new[] { true }, centre);
			Assert.Equal(new[] { true }, all);
			Assert.Equal(new[] { true }, obw);
			Assert.False(m.GetParameterValidity(Spectrum2ParamId.CentreFrequency));
			Assert.Equal(new[] { 1 }, m.GetParameterConflicts(Spectrum2ParamId.CentreFrequency));
			Assert.False(m.GetMeasurementValidity(Spectrum2MeasId.PowerVsFreq));
			Assert.Equal(new[] { 1 }, m.GetMeasurementConflicts(Spectrum2MeasId.PowerVsFreq));
			Assert.Equal(new[] { Spectrum2ParamId.CentreFrequency }, m.GetParametersAssociatedWithConflict(1));
			AssertMeasureError(MeasureError.MeasurementConflicts, s.StartMeasurement);

			// Going back in range at 6 GHz fires every listener again with State false, clears the
			// conflict, and lets the start succeed.
			m.CentreFrequency = 6e9;
			Assert.Equal(new[] { true, false }, centre);
			Assert.Equal(new[] { true, false }, all);
			Assert.Equal(new[] { true, false }, obw);
			Assert.True(m.GetParameterValidity(Spectrum2ParamId.CentreFrequency));
			Assert.Empty(m.GetMeasurementConflicts(Spectrum2MeasId.PowerVsFreq));
			s.StartMeasurement();
			s.DestroyObject();
		}

		[Fact]
		public void RunsRaiseTheirEventsAndTheLossLowersThePower()
		{
			var s = Ready(-10);
			int available = 0, aborted = 0;
			var warnings = new List<Enum>();
			double lossFreq = 0;
			s.ResultsSetAvailable += (o, a) => available++;
			s.MeasurementAborted += (o, a) => aborted++;
			// The handler records the frequency it is asked about and returns a 3 dB loss.
			GetLossHandler loss = (o, a) => { lossFreq = a.Frequency; return 3; };
			s.GetInputLoss += loss;
			Spectrum2WarningHandler warning = (o, a) => warnings.Add(a.Warning);
			s.Warning += warning;
			Assert.False(s.ResultsAvailable);

			s.RunMode = RunMode.Continuous;
			Assert.Equal(RunMode.Continuous, s.RunMode);
			// One continuous start raises ResultsSetAvailable once and leaves RunState true. The
			// loss is asked for at the 2 GHz centre, so the average power is -10 - 3 = -13.
			s.StartMeasurement();
			Assert.Equal(1, available);
			Assert.True(s.ResultsAvailable);
			Assert.True(s.NewResultsAvailable);
			Assert.True(s.Measurement.RunState);
			Assert.Equal(CaptureState.Idle, s.Measurement.CaptureState);
			Assert.Equal(2e9, lossFreq);
			Assert.Equal(-13, s.Results.AverageSpectralPower, 3);
			s.Measurement.InputOffset = 1;
			// TotalInputOffset adds the 3 dB loss and the InputOffset of 1 to give 4.
			Assert.Equal(4, s.Measurement.TotalInputOffset, 3);
			s.AbortMeasurement();
			Assert.Equal(1, aborted);
			Assert.False(s.Measurement.RunState);

			// A negative centre raises one ParameterConflicted warning. After unsubscribing, a
			// second conflict adds nothing, and 1 GHz makes the centre valid again before the next
			// start.
			s.Measurement.CentreFrequency = -1;
			Assert.Equal(new Enum[] { MeasureWarning.ParameterConflicted }, warnings);
			s.Warning -= warning;
			s.Measurement.CentreFrequency = -2;
			Assert.Single(warnings);
			s.Measurement.CentreFrequency = 1e9;

			s.GetInputLoss -= loss;
			// With no loss handler and in Single mode, the run ends by itself (RunState false) and
			// the power is back at the plain -10.
			s.RunMode = RunMode.Single;
			s.StartMeasurement();
			Assert.Equal(2, available);
			Assert.False(s.Measurement.RunState);
			Assert.Equal(-10, s.Results.AverageSpectralPower, 3);
			s.DestroyObject();
		}

		[Fact]
		public void ResultsComeFromTheLastCaptureLiveAndAsASet()
		{
			var s = Ready(-20);
			Spectrum2Results live = s.Results;
			// A live Results object taken before any run throws NoResultAvailable on trace and
			// scalar reads alike.
			AssertMeasureError(MeasureError.NoResultAvailable, () => live.GetPowerVsFreqTrace());
			AssertMeasureError(MeasureError.NoResultAvailable, () => { var x = live.OBW; });
			s.StartMeasurement();
			// Every method returning TraceData is called, passing ResultType.Live when it takes a
			// parameter. Each gives 1024 points, with x equal to the index and y at the -20
			// reference level.
			foreach (var method in typeof(Spectrum2Results).GetMethods().Where(x => x.ReturnType == typeof(TraceData)))
			{
				object[] args = method.GetParameters().Length == 0 ? new object[0] : new object[] { ResultType.Live };
				var trace = (TraceData)method.Invoke(live, args);
				Assert.Equal(1024, trace.XData.Length);
				Assert.Equal(5, trace.XData[5]);
				Assert.Equal(-20, trace.YData[5], 3);
			}
			foreach (var p in typeof(Spectrum2Results).GetProperties().Where(x => x.PropertyType == typeof(float) || x.PropertyType == typeof(double)))
				Assert.Equal(-20, Convert.ToDouble(p.GetValue(live)), 3);
			Assert.True(live.MaskPassFail);
			// The peak list also holds 1024 entries, all at -20.
			live.GetNPeaksFoundPeaks(out double[] freqs, out double[] powers);
			Assert.Equal(-20, powers[1023], 3);
			Assert.All(live.GetACP(ResultType.Live).Concat(live.GetACP()), a => Assert.Equal(-20, a, 3));

			Assert.True(s.NewResultsAvailable);
			// Taking a results set clears NewResultsAvailable.
			Spectrum2Results set = s.GetResultsSet();
			Assert.False(s.NewResultsAvailable);
			Spectrum2Results copy = live.GetDuplicateResults();
			Assert.Equal(1, live.GetIterationCount(Spectrum2MeasId.OBW, ResultType.Live));
			s.Measurement.RefLevel = -30;
			s.StartMeasurement();
			// After a second run at -30, the set reads the new run while the duplicate keeps -20.
			// So a set follows later runs, but a duplicate is a snapshot.
			Assert.Equal(-30, set.AverageSpectralPower, 3);
			Assert.Equal(-20, copy.AverageSpectralPower, 3);
			Assert.Equal(2, set.GetIterationCount(Spectrum2MeasId.OBW, ResultType.Live));
			// Resetting one id and type zeroes only that counter: ACP Live stays at 2.
			s.Measurement.ResetIterationCount(Spectrum2MeasId.OBW, ResultType.Live);
			Assert.Equal(0, live.GetIterationCount(Spectrum2MeasId.OBW, ResultType.Live));
			Assert.Equal(2, live.GetIterationCount(Spectrum2MeasId.ACP, ResultType.Live));
			s.Measurement.ResetIterationCount(Spectrum2MeasId.All, ResultType.All);
			s.StartMeasurement();
			Assert.Equal(1, live.GetIterationCount(Spectrum2MeasId.OBW, ResultType.Mean));
			copy.DestroyObject();

			// Reset drops the results held by the live object and by the set taken from it.
			s.Reset();
			Assert.False(s.ResultsAvailable);
			AssertMeasureError(MeasureError.NoResultAvailable, () => { var x = set.AverageSpectralPower; });
			s.DestroyObject();
		}

		[Fact]
		public void CaptureDataHoldsTheSamplesAndTheirSettingsUntilCleared()
		{
			var s = Ready(-6);
			// Span and RBW are set before the run so that the capture records them next to its
			// samples.
			s.Measurement.Span = 5e6;
			s.Measurement.RBW = 1e3;
			s.StartMeasurement();
			Spectrum2CaptureData c = s.Results.CaptureData;
			c.GetIQData(out float[] i, out float[] q);
			Assert.Equal(1024, i.Length);
			// The mean of I² + Q² in dB equals the -6 reference level.
			Assert.Equal(-6, 10 * Math.Log10(i.Zip(q, (a, b) => a * a + b * b).Average()), 3);
			Assert.Equal(2e9, c.CentreFrequency);
			Assert.Equal(5e6, c.Span);
			Assert.Equal(1e3, c.RBW);

			string file = Path.GetTempFileName();
			c.Save(file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			Assert.Equal(1024, lines.Length);
			Assert.Equal(i[0], double.Parse(lines[0].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture), 3);
			// After Clear, even the sample count throws NoResultAvailable.
			c.Clear();
			AssertMeasureError(MeasureError.NoResultAvailable, () => c.GetIQDataLength());
			s.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			// Creating and destroying an object loads the library, so the static `GetErrorMsg`
			// then works for each error enum and for a raw int.
			new Spectrum2().DestroyObject();
			Assert.Equal("afMeasureSpectrum2Dll error -16386", Spectrum2.GetErrorMsg(Spectrum2Error.SpanOutOfRange));
			Assert.Equal("afMeasureSpectrum2Dll error -7", Spectrum2.GetErrorMsg(MeasureError.NoResultAvailable));
			Assert.Equal("afMeasureSpectrum2Dll error 1", Spectrum2.GetErrorMsg(MeasureWarning.ParameterConflicted));
			Assert.Equal("afMeasureSpectrum2Dll error -16", Spectrum2.GetErrorMsg(-16));
			// An exception built directly carries the same code and text as one thrown by the
			// library.
			var e = new Spectrum2ErrorException(Spectrum2Error.IFAttenuationOutOfRange);
			Assert.Equal(Spectrum2Error.IFAttenuationOutOfRange, e.ErrorCode);
			Assert.Equal("afMeasureSpectrum2Dll error -16443", e.Message);
		}

		[Fact]
		public void TheSharedHandleIsReleasedOnce()
		{
			var s = new Spectrum2();
			Spectrum2Measurement m = s.Measurement;
			Spectrum2Results r = s.Results;
			Spectrum2Results set = s.GetResultsSet();
			// The second `DestroyObject` on the same object is not counted again. If it were,
			// destroying `r` and `set` would release the handle before `m.Span` is read back. The
			// handle is freed only when `m`, the last holder, is destroyed, after which access
			// fails with InvalidObject.
			s.DestroyObject();
			s.DestroyObject();
			m.Span = 4;
			r.DestroyObject();
			set.DestroyObject();
			Assert.Equal(4, m.Span);
			m.DestroyObject();
			AssertMeasureError(MeasureError.InvalidObject, () => m.Span = 5);
		}
	}
}
