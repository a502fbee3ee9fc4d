/*
 * Exercises the _1xEvdoR measurement wrapper from DLL load to handle release. The areas covered
 * are loading by path and minimum version, and the two preconditions for a start: an assigned
 * digitizer and at least one enabled measurement. Further tests round-trip every read-write
 * setting including carrier offsets, check the order of conflict notifications, and check that run
 * events, results, traces, per-carrier sets, capture data and error text follow the settings.
 * Tests that start from Ready get results that echo the -10 reference level, less any input loss a
 * handler returns. The last test checks that the owner, its Measurement and its Results share one
 * native handle, released only after every holder lets go.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Xunit;
using MeasId = Fenmenia.PXI.Measure.Cdma2000RMeasID;

namespace Fenmenia.PXI.Tests
{
	public class Cdma2000RMeasureTests
	{
		/// <summary>Digitizer assigned, average power enabled, -10 dB at 1 GHz.</summary>
		static Cdma2000R Ready()
		{
			var m = new Cdma2000R();
			m.AssignDigitizerByInstance(new IntPtr(1));
			m.Measurement.SetEnabled(MeasId.AveragePower, true);
			m.Measurement.RefLevel = -10;
			m.Measurement.CentreFrequency = 1e9;
			return m;
		}

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<MeasurementException>(() => new Cdma2000R(new Version(1, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				// A path that cannot be loaded throws, quoting the path as given.
				var e = Assert.Throws<MeasurementException>(() => new Cdma2000R("nowhere/afMeasureCdma2000RDll.dll"));
				Assert.Equal("Cannot load nowhere/afMeasureCdma2000RDll.dll", e.Message);
			});
			Isolated.Run(() =>
			{
				// An explicit path with a minimum equal to the DLL's own version succeeds, and
				// GetVersion then reports that version.
				var m = new Cdma2000R(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureCdma2000RDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), m.GetVersion());
				m.DestroyObject();
			});
		}

		[Fact]
		public void StartsOnlyWithADigitizerAssigned()
		{
			// Acpr is enabled so that the failed start comes from the missing digitizer alone. The
			// message is the DLL name, "error" and the numeric code.
			var m = new Cdma2000R();
			m.Measurement.SetEnabled(MeasId.Acpr, true);
			var e = Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, e.ErrorCode);
			Assert.Equal("afMeasureCdma2000RDll error -16", e.Message);
			Assert.False(m.DigitizerReferenceLocked);

			// Assigning by resource with true locks both the RF and the digitizer references.
			m.AssignDigitizerByResource("LO", "RF", true);
			Assert.True(m.RFReferenceLocked && m.DigitizerReferenceLocked);
			m.StartMeasurement();
			// After unassigning, a start fails again, and assigning by instance makes starts work
			// once more.
			m.UnassignDigitizerByInstance();
			Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			m.AssignDigitizerByInstance(new IntPtr(1));
			m.StartMeasurement();
			m.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var m = new Cdma2000R();
			var setup = m.Measurement;
			int k = 0;
			// Round-trips every read-write property of Measurement by reflection. An enum property
			// gets its last value, and the k-th property gets k if it is an int, otherwise k +
			// 0.5. So a double in third place gets 3.5, and a bool gets true because the value is
			// non-zero.
			foreach (var p in setup.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				k++;
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
					: Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
				p.SetValue(setup, value);
				Assert.Equal(value, p.GetValue(setup));
			}
			// The count pins the number of read-write settings, so adding or removing one breaks
			// this assertion.
			Assert.Equal(26, k);
			m.RunMode = RunMode.RepeatNTimes;
			Assert.Equal(RunMode.RepeatNTimes, m.RunMode);

			// Only ModAccRho is enabled here, so Ccdf still reads disabled.
			const MeasId id = MeasId.ModAccRho;
			setup.SetEnabled(id, true);
			Assert.True(setup.GetEnabled(id));
			Assert.False(setup.GetEnabled(MeasId.Ccdf));
			const ResultType types = ResultType.Live | ResultType.Mean;
			setup.SetResultTypes(id, types);
			Assert.Equal(types, setup.GetResultTypes(id));
			// With Live and Mean requested, the valid result types equal the requested ones.
			Assert.Equal(types, setup.GetValidResultTypes(id));
			setup.SetMaxIterationCount(id, ResultType.Mean, 5);
			Assert.Equal(5, setup.GetMaxIterationCount(id, ResultType.Mean));
			setup.SetStatisticsOptions(id, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, setup.GetStatisticsOptions(id, ResultType.Mean));
			setup.ResetIterationCount(id, ResultType.Mean);
			// All reaches every id, and a Set reaches each ResultType bit it holds
			setup.SetEnabled(MeasId.All, true);
			setup.SetMaxIterationCount(MeasId.All, ResultType.Live, 7);
			setup.SetMaxIterationCount(id, ResultType.Live | ResultType.Mean, 9);
			setup.SetStatisticsOptions(id, ResultType.All, StatisticsOptions.Rolling);
			// Ccdf was never set directly, yet reads enabled with a Live limit of 7. The Live|Mean
			// set of 9 reaches Mean, and the All set of Rolling reaches MaxHold.
			Assert.Equal(new object[] { true, 7, 9, StatisticsOptions.Rolling }, new object[] { setup.GetEnabled(MeasId.Ccdf),
				setup.GetMaxIterationCount(MeasId.Ccdf, ResultType.Live), setup.GetMaxIterationCount(id, ResultType.Mean), setup.GetStatisticsOptions(id, ResultType.MaxHold) });
			// Disabling All also turns off ModAccRho, which was enabled by id.
			setup.SetEnabled(MeasId.All, false);
			Assert.False(setup.GetEnabled(id));

			// A user mask needs one level per frequency. One frequency against two levels throws
			// MeasurementException.
			setup.SetSpectralMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -30f, -40f });
			setup.GetSpectralMaskUserDefined(out double[] freqs, out float[] levels);
			Assert.Equal(new[] { 1e6, 2e6 }, freqs);
			Assert.Equal(new[] { -30f, -40f }, levels);
			Assert.Throws<MeasurementException>(() => setup.SetSpectralMaskUserDefined(new[] { 1e6 }, new[] { -30f, -40f }));
			setup.SetAcprSpecUserDefined(new[] { 885e3, 1.98e6 });
			Assert.Equal(new[] { 885e3, 1.98e6 }, setup.GetAcprSpecUserDefined());
			m.DestroyObject();
		}

		[Fact]
		public void CentreFrequencyOutsideTheDeviceConflictsUntilSetBack()
		{
			var m = Ready();
			var setup = m.Measurement;
			var seen = new List<string>();
			// Every notification appends to one list, so the assertions check both which
			// notifications fire and in what order.
			setup.ParameterConflict += (s, a) => seen.Add("event " + a.ParameterId + " " + a.State);
			setup.AddParameterConflictHandler(Cdma2000RParamId.CentreFrequency, (s, a) => seen.Add("handler " + a.State));
			setup.AddMeasurementConflictHandler(MeasId.AveragePower, (s, a) => seen.Add("meas " + a.MeasurementId + " " + a.State));
			m.Warning += (s, a) => seen.Add("warning " + a.Warning);

			// 7 GHz lies outside the device. The parameter event, the CentreFrequency handler, the
			// AveragePower handler and then the Warning event each fire once, in that order, with
			// State true.
			setup.CentreFrequency = 7e9;
			Assert.Equal(new[] { "event CentreFrequency True", "handler True", "meas AveragePower True", "warning ParameterConflicted" }, seen);
			Assert.False(setup.GetParameterValidity(Cdma2000RParamId.CentreFrequency));
			// The conflict is numbered 2 and is linked both ways: the parameter lists conflict 2,
			// and conflict 2 lists the parameter. AveragePower, which depends on it, turns invalid
			// and lists the same conflict.
			Assert.Equal(new[] { 2 }, setup.GetParameterConflicts(Cdma2000RParamId.CentreFrequency));
			Assert.Equal(new[] { Cdma2000RParamId.CentreFrequency }, setup.GetParametersAssociatedWithConflict(2));
			Assert.False(setup.GetMeasurementValidity(MeasId.AveragePower));
			Assert.Equal(new[] { 2 }, setup.GetMeasurementConflicts(MeasId.AveragePower));
			// While a conflict stands, a start throws MeasurementConflicts.
			var e = Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			Assert.Equal(MeasureError.MeasurementConflicts, e.ErrorCode);

			seen.Clear();
			// Moving back into range clears the conflict with the same three notifications, now
			// with State false, and raises no warning.
			setup.CentreFrequency = 2e9;
			Assert.Equal(new[] { "event CentreFrequency False", "handler False", "meas AveragePower False" }, seen);
			Assert.True(setup.GetMeasurementValidity(MeasId.AveragePower));
			Assert.Empty(setup.GetParameterConflicts(Cdma2000RParamId.CentreFrequency));
			m.StartMeasurement();

			// Reset ends a standing conflict for the measurements too
			setup.CentreFrequency = 7e9;
			// The list is cleared after the new conflict is raised, so only the notifications
			// caused by Reset are checked.
			seen.Clear();
			m.Reset();
			Assert.Equal(new[] { "event CentreFrequency False", "handler False", "meas AveragePower False" }, seen);
			m.DestroyObject();
		}

		[Fact]
		public void RunsReportsThroughTheEventsAndResets()
		{
			var m = Ready();
			int available = 0, aborted = 0;
			double asked = 0;
			MeasurementResultsAvailableHandler onResults = (s, a) => available++;
			m.ResultsSetAvailable += onResults;
			m.MeasurementAborted += (s, a) => aborted++;
			// The loss handler records the frequency it is asked for and returns 3 dB.
			m.GetInputLoss += (s, a) => { asked = a.Frequency; return 3; };
			Assert.False(m.ResultsAvailable);

			// The run finishes before StartMeasurement returns. The results event has fired once,
			// the loss was asked at 1e9, and average power is the reference level less the loss:
			// -10 - 3 = -13.
			m.StartMeasurement();
			Assert.Equal(1, available);
			Assert.Equal(1e9, asked);
			Assert.Equal(-13, m.Results.AveragePower, 3);
			Assert.True(m.ResultsAvailable && m.NewResultsAvailable);
			// Reading the set clears NewResultsAvailable while ResultsAvailable stays true, and
			// the run and capture states are back at rest.
			m.GetResultsSet();
			Assert.False(m.NewResultsAvailable);
			Assert.Equal(CaptureState.Idle, m.Measurement.CaptureState);
			Assert.False(m.Measurement.RunState);
			// Abort after a finished run still raises MeasurementAborted once.
			m.AbortMeasurement();
			Assert.Equal(1, aborted);

			// With the handler removed, a further run leaves the count at 1.
			m.ResultsSetAvailable -= onResults;
			m.StartMeasurement();
			Assert.Equal(1, available);
			// Reset drops all results and returns RefLevel to 0, so any later result read throws
			// NoResultAvailable.
			m.Reset();
			Assert.False(m.ResultsAvailable);
			Assert.Equal(0, m.Measurement.RefLevel);
			var e = Assert.Throws<MeasurementErrorException>(() => m.Results.AveragePower);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			m.DestroyObject();
		}

		[Fact]
		public void ReadsResultsLiveAsASetAndAsTraces()
		{
			var m = Ready();
			// Before the first run, reading any result throws NoResultAvailable.
			var e = Assert.Throws<MeasurementErrorException>(() => m.Results.ChannelPower);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			m.StartMeasurement();

			var results = m.GetResultsSet();
			// With no loss handler, every float or double result equals the -10 reference level
			// and every int result equals 1024, the trace length.
			foreach (var p in results.GetType().GetProperties())
			{
				if (p.PropertyType == typeof(float) || p.PropertyType == typeof(double))
					Assert.Equal(-10, Convert.ToDouble(p.GetValue(results)), 3);
				else if (p.PropertyType == typeof(int))
					Assert.Equal(1024, p.GetValue(results));
			}
			Assert.Equal(-10, results.GetModAccTransmitTimeError(ResultType.MaxHold), 3);
			Assert.True(results.SpectralMaskPassFail);
			Assert.False(results.ADCOverloaded);
			Assert.Equal(1, results.GetIterationCount(MeasId.AveragePower, ResultType.Live));
			// Every parameterless method that returns TraceData yields 1024 points.
			foreach (var t in results.GetType().GetMethods().Where(t => t.ReturnType == typeof(TraceData) && t.GetParameters().Length == 0))
				Assert.Equal(1024, ((TraceData)t.Invoke(results, null)).YData.Length);
			// X values are point indexes: point 3 sits at x = 3 with y at -10.
			TraceData trace = results.GetAcprTrace(ResultType.Live);
			Assert.Equal(3, trace.XData[3]);
			Assert.Equal(-10, trace.YData[3], 3);
			m.Measurement.GetSpectralMaskPreDefined(out double[] maskFreqs, out float[] maskLevels);
			Assert.Equal(-10, maskLevels[1023], 3);

			// A duplicate is a snapshot. After a rerun at -20 the live results read -20, while the
			// copy keeps -10 and its capture centre frequency.
			var copy = m.Results.GetDuplicateResults();
			m.Measurement.RefLevel = -20;
			m.StartMeasurement();
			Assert.Equal(-20, m.Results.AveragePower, 3);
			Assert.Equal(-10, copy.AveragePower, 3);
			Assert.Equal(1e9, copy.CaptureData.CentreFrequency);
			// Three runs have been counted for Mean. Resetting Live and running once more gives
			// Live 1 and Mean 3, and the set read earlier reports these current counts.
			m.Measurement.ResetIterationCount(MeasId.AveragePower, ResultType.Live);
			m.StartMeasurement();
			Assert.Equal(new[] { 3, 1 }, new[] { results.GetIterationCount(MeasId.AveragePower, ResultType.Mean), results.GetIterationCount(MeasId.AveragePower, ResultType.Live) });
			// Resetting every id and type, then running once, gives a count of 1 even for Ccdf
			// Mean.
			m.Measurement.ResetIterationCount(MeasId.All, ResultType.All);
			m.StartMeasurement();
			Assert.Equal(1, m.Results.GetIterationCount(MeasId.Ccdf, ResultType.Mean));
			m.DestroyObject();
		}

		[Fact]
		public void CaptureDataHandsOutSavesAndClearsTheSamples()
		{
			var m = Ready();
			m.StartMeasurement();
			var capture = m.Results.CaptureData;
			capture.GetIQData(out float[] i, out float[] q);
			Assert.Equal(Math.Sqrt(0.1), i[7], 5);
			Assert.Equal(1e9, capture.CentreFrequency);

			string file = Path.GetTempFileName();
			// Save writes one "I,Q" line per sample: 1024 lines of six-decimal values.
			capture.Save(file);
			Assert.Equal(Enumerable.Repeat("0.316228,0", 1024), File.ReadAllLines(file));
			File.Delete(file);
			// Clear empties the samples, leaving a length of 0.
			capture.Clear();
			Assert.Equal(0, capture.GetIQDataLength());
			m.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			const string text = "afMeasureCdma2000RDll error ";
			var m = new Cdma2000R();
			// GetErrorMsg accepts a raw int or each enum type shown and returns the DLL name,
			// "error" and the code. Here errors carry negative codes and warnings positive ones.
			Assert.Equal(text + "-8", Cdma2000R.GetErrorMsg(-8));
			Assert.Equal(text + "-7", Cdma2000R.GetErrorMsg(MeasureError.NoResultAvailable));
			Assert.Equal(text + "-16403", Cdma2000R.GetErrorMsg(Cdma2000RError.InvalidRadioConfig));
			Assert.Equal(text + "16384", Cdma2000R.GetErrorMsg(Cdma2000RWarning.MEASURE_WARN_CDMA2000R_BASE));
			Assert.Equal(text + "2", Cdma2000R.GetErrorMsg(MeasureWarning.ADCOverload));

			// The typed exception keeps its enum and builds the same text: -16412 for
			// PilotNotFound.
			var typed = new Cdma2000RErrorException(Cdma2000RError.PilotNotFound);
			Assert.Equal(Cdma2000RError.PilotNotFound, typed.ErrorCode);
			Assert.Equal(text + "-16412", typed.Message);
			m.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			// The owner, its Measurement and its Results share one native handle, which is
			// released only once each of them has called DestroyObject.
			var m = new Cdma2000R();
			var setup = m.Measurement;
			var results = m.Results;
			m.DestroyObject();
			// A repeated DestroyObject on the owner counts only once, so setup can still write.
			m.DestroyObject();
			setup.RefLevel = -5;
			setup.DestroyObject();
			// Results still holds the handle, so a fresh Measurement from the owner reads the -5
			// written through setup.
			Assert.Equal(-5, m.Measurement.RefLevel);
			// Results is the last holder. After it releases, any access throws InvalidObject.
			results.DestroyObject();
			var e = Assert.Throws<MeasurementErrorException>(() => setup.RefLevel);
			Assert.Equal(MeasureError.InvalidObject, e.ErrorCode);

			var forced = new Cdma2000R();
			var kept = forced.Measurement;
			// Passing true releases the handle at once, even though kept still refers to it.
			forced.DestroyObject(true);
			Assert.Throws<MeasurementErrorException>(() => kept.RefLevel = 1);
		}
	}
}
