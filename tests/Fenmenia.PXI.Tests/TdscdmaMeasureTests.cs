/*
 * Drives the TD-SCDMA measurement object Tdscdma through its public API. It covers library loading
 * by path and version, starting with and without an assigned digitizer or signal generator, and
 * round-tripping configuration. It also checks conflict notifications, run modes with loss
 * callbacks, result sets and their duplicates, capture data, error texts and release of the native
 * handle. Ready builds an instance that can start, Error pulls the code out of a thrown
 * MeasurementErrorException, and RoundTrip checks an object's read/write properties by reflection.
 * Tests that need the library not yet loaded run inside Isolated.Run.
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
	public class TdscdmaMeasureTests
	{
		/// <summary>
		/// These are short names for the measurement and parameter that most tests use.
		/// </summary>
		const TdscdmaMeasId Power = TdscdmaMeasId.TotalPower;
		const TdscdmaParamId Centre = TdscdmaParamId.CentreFrequency;

		/// <summary>
		/// Builds the library path under the test base directory. With no arguments, Path.Combine
		/// of an empty array is empty, so the path points into the base directory itself;
		/// Dll("missing") points into a missing subfolder.
		/// </summary>
		static string Dll(params string[] dirs) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(dirs), "afMeasureTdscdmaDll.dll"); }

		/// <summary>The stand-in digitizer (as IDigitizerHandle), one measurement, -10 dBm at 2.01 GHz.</summary>
		static Tdscdma Ready()
		{
			var t = new Tdscdma();
			t.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			t.Measurement.SetEnabled(Power, true);
			t.Measurement.UplinkLevel = -10;
			t.Measurement.CentreFrequency = 2.01e9;
			return t;
		}

		/// <summary>
		/// Runs a, requires a MeasurementErrorException and returns its code, so a test can compare
		/// codes in one line.
		/// </summary>
		static MeasureError Error(Action a) { return Assert.Throws<MeasurementErrorException>(() => a()).ErrorCode; }

		/// <summary>
		/// This is the expected message for a library code: the library name followed by the
		/// number.
		/// </summary>
		static string Text(int code) { return "afMeasureTdscdmaDll error " + code; }

		/// <summary>Sets a distinct value on each read/write property of o and reads it back.</summary>
		static void RoundTrip(object o, int count)
		{
			// Only properties with both a getter and a setter are counted, so adding or removing
			// one on the type makes the count check fail.
			var props = o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			Assert.Equal(count, props.Length);
			for (int k = 0; k < props.Length; k++)
			{
				Type t = props[k].PropertyType;
				// Enums take their last declared value and bools take true. Numbers get k + 1 when
				// int and k + 1.5 otherwise, converted to the property type, so index 0 gets 1 or
				// 1.5 and index 3 gets 4 or 4.5. Each property gets a distinct value, which
				// exposes two properties sharing storage.
				object v = t.IsEnum ? Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1) : t == typeof(bool) ? true : Convert.ChangeType(k + (t == typeof(int) ? 1 : 1.5), t);
				props[k].SetValue(o, v);
				Assert.Equal(v, props[k].GetValue(o));
			}
		}

		[Fact]
		public void ConstructorsLoadTheDllByPathAndVersion()
		{
			Isolated.Run(() =>
			{
				// Before any constructor has run in this fresh domain, GetErrorMsg has no library
				// to ask and throws.
				Assert.Equal("Measurement Library DLL not loaded", Assert.Throws<MeasurementException>(() => Tdscdma.GetErrorMsg(-5)).Message);
				new Tdscdma().DestroyObject();
			});
			Isolated.Run(() => new Tdscdma(new Version(1, 0)).DestroyObject());
			Isolated.Run(() => new Tdscdma(Dll()).DestroyObject());
			Isolated.Run(() => new Tdscdma(Dll(), new Version(1, 0, 0, 0)).DestroyObject());
		}

		[Fact]
		public void LoadRefusesAHigherVersionAndAMissingDll()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<MeasurementException>(() => new Tdscdma(new Version(1, 0, 0, 1)));
				// The message gives the loaded version first and the required one second.
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				// With a null minimum and a missing path, the load itself fails, and the message
				// carries the full path.
				var e = Assert.Throws<MeasurementException>(() => new Tdscdma(Dll("missing"), null));
				Assert.Equal("Cannot load " + Dll("missing"), e.Message);
			});
		}

		[Fact]
		public void StartNeedsADigitizerAndAMeasurement()
		{
			var t = new Tdscdma();
			Assert.Equal(new Version(1, 0, 0, 0), t.GetVersion());
			// Starting with no digitizer fails before the check for enabled measurements is
			// reached.
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(t.StartMeasurement));
			Assert.False(t.DigitizerReferenceLocked);
			// Assigning by resource sets both reference-locked flags, which were false before.
			t.AssignDigitizerByResource("", "PXI::1", true);
			Assert.True(t.RFReferenceLocked && t.DigitizerReferenceLocked);
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Error(t.StartMeasurement));
			t.Measurement.SetEnabled(Power, true);
			t.StartMeasurement();
			t.UnassignDigitizerByInstance();
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(t.StartMeasurement));
			// The IntPtr overload assigns a digitizer, as the Digitizer-wrapper overload used by
			// Ready does.
			t.AssignDigitizerByInstance(new IntPtr(5));
			t.StartMeasurement();
			t.DestroyObject();
		}

		[Fact]
		public void ARBFileLoadsOnTheAssignedSignalGenerator()
		{
			Tdscdma t = Ready();
			var loads = new List<string>();
			t.ARBFile += (s, e) => loads.Add(e.FilesLoaded + "/" + e.TotalFiles);
			t.ARBFilePath = "tdscdma.arb";
			Assert.Equal("tdscdma.arb", t.ARBFilePath);
			// The five starts run as follows: no signal generator gives no load; assigned by
			// resource gives a load; unassigned gives none; assigned by instance gives a load; an
			// empty path gives none. That leaves two entries of 1/1.
			t.StartMeasurement();
			t.AssignSigGenByResource("PXI::2", "", false);
			t.StartMeasurement();
			t.UnassignSigGenByInstance();
			t.StartMeasurement();
			t.AssignSigGenByInstance(new SigGen(new IntPtr(3)));
			t.StartMeasurement();
			t.ARBFilePath = "";
			t.StartMeasurement();
			Assert.Equal(new[] { "1/1", "1/1" }, loads);
			t.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var t = new Tdscdma();
			TdscdmaMeasurement m = t.Measurement;
			// 48, 2 and 4 are the read/write property counts of the measurement, the Tdscdma
			// object and one channel.
			RoundTrip(m, 48);
			RoundTrip(t, 2);
			RoundTrip(m.Channel[3], 4);
			// The values set on channel 3 did not reach channel 2, whose Code stays 0.
			Assert.Equal(0, (int)m.Channel[2].Code);
			// SlotMaxUsersK is indexed per time slot, and a slot never set reads 0.
			m.SlotMaxUsersK[TdscdmaTimeSlot.TimeSlot_UpPts] = 16;
			Assert.Equal(16, m.SlotMaxUsersK[TdscdmaTimeSlot.TimeSlot_UpPts]);
			Assert.Equal(0, m.SlotMaxUsersK[TdscdmaTimeSlot.TimeSlot_2]);
			// The ACLR user frequency list starts empty and reads back exactly what was set.
			Assert.Empty(m.GetAclrUserFreqs());
			m.SetAclrUserFreqs(new[] { 0.8e6, 1.6e6, 3.2e6 });
			Assert.Equal(new[] { 0.8e6, 1.6e6, 3.2e6 }, m.GetAclrUserFreqs());

			const TdscdmaMeasId aclr = TdscdmaMeasId.Aclr;
			m.SetEnabled(aclr, true);
			Assert.True(m.GetEnabled(aclr) && !m.GetEnabled(TdscdmaMeasId.Ber));
			m.SetResultTypes(aclr, ResultType.Mean);
			Assert.Equal(ResultType.Mean, m.GetResultTypes(aclr));
			// Only Live and Mean are valid result types for ACLR.
			Assert.Equal(ResultType.Live | ResultType.Mean, m.GetValidResultTypes(aclr));
			m.SetMaxIterationCount(aclr, ResultType.Mean, 20);
			Assert.Equal(20, m.GetMaxIterationCount(aclr, ResultType.Mean));
			// Iteration counts are kept per result type; MaxHold was never set and reads 0.
			Assert.Equal(0, m.GetMaxIterationCount(aclr, ResultType.MaxHold));
			m.SetStatisticsOptions(aclr, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, m.GetStatisticsOptions(aclr, ResultType.Mean));
			// All reaches every id, and a Set reaches each ResultType bit it holds
			m.SetEnabled(TdscdmaMeasId.All, true);
			m.SetMaxIterationCount(TdscdmaMeasId.All, ResultType.Live, 7);
			m.SetMaxIterationCount(aclr, ResultType.Live | ResultType.Mean, 9);
			m.SetStatisticsOptions(aclr, ResultType.All, StatisticsOptions.Rolling);
			// Ber was reached only through All, for both its enable and its Live count. ACLR Mean
			// got 9 from the combined flags, and ACLR MaxHold got Rolling from ResultType.All.
			Assert.Equal(new object[] { true, 7, 9, StatisticsOptions.Rolling }, new object[] { m.GetEnabled(TdscdmaMeasId.Ber),
				m.GetMaxIterationCount(TdscdmaMeasId.Ber, ResultType.Live), m.GetMaxIterationCount(aclr, ResultType.Mean), m.GetStatisticsOptions(aclr, ResultType.MaxHold) });
			m.SetEnabled(TdscdmaMeasId.All, false);
			// Disabling through All also clears ids that were enabled singly.
			Assert.False(m.GetEnabled(aclr));
			t.DestroyObject();
		}

		[Fact]
		public void CentreFrequencyOutOfRangeConflictsUntilSetBack()
		{
			Tdscdma t = Ready();
			TdscdmaMeasurement m = t.Measurement;
			var seen = new List<string>();
			var warnings = new List<Enum>();
			// These are three listeners of different scope: the measurement-wide event, a handler
			// for the centre frequency only and a handler for TotalPower only.
			m.ParameterConflict += (s, e) => seen.Add("event " + e.ParameterId + e.State);
			m.AddParameterConflictHandler(Centre, (s, e) => seen.Add("handler " + e.State));
			m.AddMeasurementConflictHandler(Power, (s, e) => seen.Add("meas " + e.MeasurementId + e.State));
			t.Warning += (s, e) => warnings.Add(e.Warning);

			// 6.5 GHz puts the centre frequency out of range. The listeners fire in the order wide
			// event, parameter handler, measurement handler, and Warning carries
			// ParameterConflicted.
			m.CentreFrequency = 6.5e9;
			Assert.Equal(new[] { "event CentreFrequencyTrue", "handler True", "meas TotalPowerTrue" }, seen);
			Assert.Equal(new Enum[] { MeasureWarning.ParameterConflicted }, warnings);
			Assert.False(m.GetParameterValidity(Centre));
			// The conflict is reported under id 7 for both the parameter and the dependent
			// measurement, and the reverse lookup names only the centre frequency.
			Assert.Equal(new[] { 7 }, m.GetParameterConflicts(Centre));
			Assert.False(m.GetMeasurementValidity(Power));
			Assert.Equal(new[] { 7 }, m.GetMeasurementConflicts(Power));
			Assert.Equal(new[] { Centre }, m.GetParametersAssociatedWithConflict(7));
			// A start is refused while a conflict is active.
			Assert.Equal(MeasureError.MeasurementConflicts, Error(t.StartMeasurement));

			seen.Clear();
			// Setting a valid value clears the conflict and raises the same three notifications
			// with State false.
			m.CentreFrequency = 2e9;
			Assert.Equal(new[] { "event CentreFrequencyFalse", "handler False", "meas TotalPowerFalse" }, seen);
			Assert.True(m.GetParameterValidity(Centre) && m.GetMeasurementValidity(Power));
			t.StartMeasurement();
			// Clearing the conflict and the successful start raise no further warning.
			Assert.Single(warnings);
			t.DestroyObject();
		}

		[Fact]
		public void RunRaisesItsEventsTheInputLossLowersThePowerAndResetForgetsIt()
		{
			Tdscdma t = Ready();
			var seen = new List<string>();
			double asked = 0;
			// The input-loss handler records the frequency it is asked for and returns 3 dB; the
			// output-loss handler returns 1.5 dB.
			GetLossHandler loss = (s, e) => { asked = e.Frequency; return 3f; };
			GetLossHandler output = (s, e) => 1.5f;
			t.ResultsSetAvailable += (s, e) => seen.Add("results");
			t.MeasurementAborted += (s, e) => seen.Add("aborted");
			t.GetInputLoss += loss;
			t.GetOutputLoss += output;
			Assert.False(t.ResultsAvailable || t.NewResultsAvailable);

			// In Continuous mode, RunState is still true after StartMeasurement returns, until the
			// run is aborted.
			t.RunMode = RunMode.Continuous;
			t.StartMeasurement();
			Assert.True(t.Measurement.RunState);
			Assert.Equal(CaptureState.Idle, t.Measurement.CaptureState);
			Assert.True(t.ResultsAvailable && t.NewResultsAvailable);
			Assert.Equal(2.01e9, asked);
			// -10 less the 3 dB input loss gives -13, and the loss was requested at the configured
			// 2.01 GHz.
			Assert.Equal(-13, t.Results.TotalPower, 3);
			t.Measurement.InputOffset = 0.5f;
			t.Measurement.OutputOffset = 0.25f;
			// Each total adds the handler loss and the user offset: 3 + 0.5 = 3.5 and 1.5 + 0.25 =
			// 1.75.
			Assert.Equal(3.5f, t.Measurement.TotalInputOffset);
			Assert.Equal(1.75f, t.Measurement.TotalOutputOffset);
			t.AbortMeasurement();
			Assert.False(t.Measurement.RunState);
			// ResultsSetAvailable was raised before MeasurementAborted.
			Assert.Equal(new[] { "results", "aborted" }, seen);

			t.GetInputLoss -= loss;
			t.RunMode = RunMode.Single;
			// A Single run ends with RunState false, and with the 3 dB handler removed the power
			// reads -10 again.
			t.StartMeasurement();
			Assert.False(t.Measurement.RunState);
			Assert.Equal(-10, t.Results.TotalPower, 3);
			// Reset drops the stored results, so any later result read fails with
			// NoResultAvailable.
			t.Reset();
			Assert.False(t.ResultsAvailable);
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => _ = t.Results.TotalPower));
			t.DestroyObject();
		}

		[Fact]
		public void ResultsComeFromTheCaptureLiveAndAsASet()
		{
			Tdscdma t = Ready();
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => t.GetResultsSet()));
			t.StartMeasurement();
			// Two starts make two Live iterations, which is checked further down.
			t.StartMeasurement();
			Assert.True(t.NewResultsAvailable);
			TdscdmaResults set = t.GetResultsSet();
			// Taking the results set clears NewResultsAvailable.
			Assert.False(t.NewResultsAvailable);
			TdscdmaResults copy = set.GetDuplicateResults();
			foreach (TdscdmaResults r in new[] { t.Results, set, copy })
			{
				// With CaptureData excluded, each of the 62 remaining properties must hold the
				// value expected for its type. That is 1024 for ints, true for bools except
				// ADCOverloaded, None for the CLPC fail reason and -10 for the rest.
				var props = typeof(TdscdmaResults).GetProperties().Where(p => p.PropertyType != typeof(TdscdmaCaptureData)).ToArray();
				Assert.Equal(62, props.Length);
				foreach (var p in props)
				{
					object v = p.GetValue(r);
					if (v is int n) Assert.Equal(1024, n);
					else if (v is bool b) Assert.Equal(p.Name != "ADCOverloaded", b);
					else if (v is TdscdmaClpcFailReason reason) Assert.Equal(TdscdmaClpcFailReason.None, reason);
					else Assert.Equal(-10, Convert.ToDouble(v), 3);
				}
				Assert.Equal(-10, r.GetDataEvmRms(ResultType.Mean), 3);
				Assert.All(r.GetAclr(), v => Assert.Equal(-10, v, 3));
				Assert.Equal(Enumerable.Repeat(1024, 1024), r.GetMidambleMidShifts());
				TraceData trace = r.GetEvmVsChipTrace(ResultType.Live);
				// The EVM-vs-chip trace uses the chip index as its x value.
				Assert.Equal(1023, trace.XData[1023]);
				Assert.All(trace.YData, y => Assert.Equal(-10, y, 3));
			}
			Assert.Equal(2, t.Results.GetIterationCount(Power, ResultType.Live));
			// Only the Live count of TotalPower is reset, so Mean keeps counting.
			t.Measurement.ResetIterationCount(Power, ResultType.Live);
			t.Measurement.UplinkLevel = -20;
			t.StartMeasurement();
			// After the reset and one more start, Live is 1 while Mean counts all three starts.
			Assert.Equal(1, t.Results.GetIterationCount(Power, ResultType.Live));
			Assert.Equal(3, t.Results.GetIterationCount(Power, ResultType.Mean));
			// the duplicate keeps the results it was taken from
			Assert.Equal(new[] { -20.0, -10 }, new[] { Math.Round(t.Results.TotalPower, 3), Math.Round(copy.TotalPower, 3) });
			// Resetting every id and result type makes the next start the first Mean iteration,
			// ACLR included.
			t.Measurement.ResetIterationCount(TdscdmaMeasId.All, ResultType.All);
			t.StartMeasurement();
			Assert.Equal(1, t.Results.GetIterationCount(TdscdmaMeasId.Aclr, ResultType.Mean));
			t.DestroyObject();
		}

		[Fact]
		public void CaptureDataHoldsTheCapturedTone()
		{
			Tdscdma t = Ready();
			t.StartMeasurement();
			TdscdmaCaptureData c = t.Results.CaptureData;
			c.GetIQData(out float[] i, out float[] q);
			Assert.Equal(1024, i.Length);
			Assert.Equal(2.01e9, c.CentreFrequency);
			Assert.Equal(-10, c.SamplingFrequency, 3);
			string file = Path.GetTempFileName();
			c.Save(file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			Assert.Equal(1024, lines.Length);
			// Save writes one I,Q line per sample. The first line, 0.316228,0, equals
			// sqrt(10^(-10/10)) and zero, which is a -10 dB tone at zero phase.
			Assert.Equal("0.316228,0", lines[0]);
			// After Clear the capture holds no samples, and Save fails with NoResultAvailable.
			c.Clear();
			Assert.Equal(0, c.GetIQDataLength());
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => c.Save(file)));
			t.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var t = new Tdscdma();
			// TD-SCDMA errors map to negative codes and both warning kinds to positive ones; a raw
			// int is formatted the same way.
			Assert.Equal(Text(-16426), Tdscdma.GetErrorMsg(TdscdmaError.InvalidTimeSlot));
			Assert.Equal(Text(-8), Tdscdma.GetErrorMsg(MeasureError.MeasurementConflicts));
			Assert.Equal(Text(16388), Tdscdma.GetErrorMsg(TdscdmaWarning.PowerControlDisabled));
			Assert.Equal(Text(2), Tdscdma.GetErrorMsg(MeasureWarning.ADCOverload));
			Assert.Equal(Text(-3), Tdscdma.GetErrorMsg(-3));
			var typed = new TdscdmaErrorException(TdscdmaError.NoChannelsDetected);
			Assert.Equal(TdscdmaError.NoChannelsDetected, typed.ErrorCode);
			Assert.Equal(Text(-16459), typed.Message);
			// Reading a result before any run fails with NoResultAvailable, whose code is -7 in
			// this library.
			var e = Assert.Throws<MeasurementErrorException>(() => t.Results.DataRho);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			Assert.Equal(Text(-7), e.Message);
			t.DestroyObject();
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			var t = new Tdscdma();
			TdscdmaMeasurement m = t.Measurement;
			TdscdmaResults r = t.Results;
			// The Tdscdma object, its Measurement and its Results share one native handle. A
			// second DestroyObject on the same Measurement does not count again, so the handle
			// stays usable until Results is destroyed too.
			t.DestroyObject();
			m.DestroyObject();
			m.DestroyObject();
			m.HeadroomLevel = 4;
			Assert.Equal(4, m.HeadroomLevel);
			r.DestroyObject();
			Assert.Equal(MeasureError.InvalidObject, Error(() => _ = m.HeadroomLevel));

			var u = new Tdscdma();
			TdscdmaMeasurement um = u.Measurement;
			// DestroyObject(true) invalidates the handle at once, even though the Measurement
			// wrapper has not been destroyed.
			u.DestroyObject(true);
			Assert.Equal(MeasureError.InvalidObject, Error(() => _ = um.SlotThreshold));
			// Destroying that wrapper afterwards does not throw.
			um.DestroyObject();
		}
	}
}
