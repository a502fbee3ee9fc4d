/*
 * Exercises the Bluetooth measurement wrapper from end to end. It covers DLL loading, digitizer
 * and signal-generator assignment, configuration round-trips, parameter conflicts and their
 * events, and run modes with input and output loss callbacks. It also covers results read live, as
 * a set and as a duplicate, capture data, error text, and release of the handle shared by a
 * Bluetooth object, its Measurement and its Results. Ready gives most tests an object that can
 * start, and Error and Text turn expected failures into a code and an expected message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class BluetoothMeasureTests
	{
		/// <summary>
		/// Power is the one measurement Ready enables, and Centre is the parameter the conflict
		/// test drives out of range.
		/// </summary>
		const BluetoothMeasId Power = BluetoothMeasId.BurstProfileAveragePower;
		const BluetoothParamId Centre = BluetoothParamId.CentreFrequency;

		/// <summary>Digitizer assigned, one measurement, -10 dBm at 2.402 GHz.</summary>
		static Bluetooth Ready()
		{
			var b = new Bluetooth();
			b.AssignDigitizerByInstance(new IntPtr(1));
			b.Measurement.SetEnabled(Power, true);
			b.Measurement.RefLevel = -10;
			b.Measurement.CentreFrequency = 2.402e9;
			return b;
		}

		/// <summary>
		/// Runs the action, requires a MeasurementErrorException and returns its code. Any other
		/// outcome fails the test.
		/// </summary>
		static MeasureError Error(Action a) { return Assert.Throws<MeasurementErrorException>(() => a()).ErrorCode; }

		/// <summary>
		/// Builds the expected message for a code: the DLL name followed by the number.
		/// </summary>
		static string Text(int code) { return "afMeasureBluetoothDll error " + code; }

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				Assert.Equal("Measurement Library DLL not loaded", Assert.Throws<MeasurementException>(() => Bluetooth.GetErrorMsg(-5)).Message);
				var e = Assert.Throws<MeasurementException>(() => new Bluetooth(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				// A relative path that cannot be loaded is quoted verbatim in the message.
				var e = Assert.Throws<MeasurementException>(() => new Bluetooth("nowhere/afMeasureBluetoothDll.dll"));
				Assert.Equal("Cannot load nowhere/afMeasureBluetoothDll.dll", e.Message);
			});
			Isolated.Run(() =>
			{
				var b = new Bluetooth(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureBluetoothDll.dll"), new Version(1, 0));
				Assert.Equal(new Version(1, 0, 0, 0), b.GetVersion());
				b.DestroyObject();
			});
		}

		[Fact]
		public void StartNeedsADigitizerAndAMeasurement()
		{
			var b = new Bluetooth();
			// With neither a digitizer nor a measurement, the digitizer error is the one expected,
			// so that check comes before the enabled-measurement check.
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(b.StartMeasurement));
			Assert.False(b.DigitizerReferenceLocked);
			// After this assignment, both reference-lock flags are expected to read true.
			b.AssignDigitizerByResource("", "PXI::1", true);
			Assert.True(b.RFReferenceLocked && b.DigitizerReferenceLocked);
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Error(b.StartMeasurement));
			b.Measurement.SetEnabled(Power, true);
			b.StartMeasurement();
			// Unassigning brings back the no-digitizer error. Assigning a fresh instance makes the
			// object startable again.
			b.UnassignDigitizerByInstance();
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(b.StartMeasurement));
			b.AssignDigitizerByInstance(new IntPtr(5));
			b.StartMeasurement();
			b.DestroyObject();
		}

		[Fact]
		public void SignalGeneratorLoadsTheArbFileAndTakesTheOutputLoss()
		{
			Bluetooth b = Ready();
			var seen = new List<string>();
			b.ARBFile += (s, e) => seen.Add(e.FilesLoaded + "/" + e.TotalFiles);
			b.Warning += (s, e) => seen.Add(e.Warning.ToString());
			double asked = 0;
			// The output-loss callback is asked for DUTInputFrequency, and its return value 2 is
			// added to OutputOffset: 0.5 + 2 = 2.5.
			b.GetOutputLoss += (s, e) => { asked = e.Frequency; return 2f; };
			b.Measurement.DUTInputFrequency = 2.44e9;
			b.Measurement.OutputOffset = 0.5f;
			Assert.Equal(2.5f, b.Measurement.TotalOutputOffset);
			Assert.Equal(2.44e9, asked);

			// Across the four starts, the expected list holds one MeasurementNotSynchronised
			// warning followed by two 1/1 ARB file reports.
			b.StartMeasurement();
			b.Measurement.TriggerSyncToArbFile = true;
			b.StartMeasurement();
			b.AssignSigGenByResource("PXI::2", "", false);
			b.StartMeasurement();
			b.UnassignSigGenByInstance();
			b.AssignSigGenByInstance(new IntPtr(3));
			b.StartMeasurement();
			Assert.Equal(new[] { "MeasurementNotSynchronised", "1/1", "1/1" }, seen);
			// The burst power reads back the -10 reference level that Ready set. The results test
			// later shows it following RefLevel.
			Assert.Equal(-10, b.Results.BurstProfileAveragePower, 3);
			b.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var b = new Bluetooth();
			BluetoothMeasurement m = b.Measurement;
			// The same round-trip runs over the measurement's 47 read-write properties and over
			// the Bluetooth object's single one.
			foreach (object o in new object[] { m, b })
			{
				var props = o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
				Assert.Equal(o == b ? 1 : 47, props.Length);
				for (int k = 0; k < props.Length; k++)
				{
					Type t = props[k].PropertyType;
					// Enums get the last value Enum.GetValues returns, bools get true, ints get k
					// + 1 and other types get k + 1.5. Each value is read back straight after it
					// is set.
					object v = t.IsEnum ? Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1) : t == typeof(bool) ? true : Convert.ChangeType(k + (t == typeof(int) ? 1 : 1.5), t);
					props[k].SetValue(o, v);
					Assert.Equal(v, props[k].GetValue(o));
				}
			}
			// ChannelNum, CentreFrequency and RefLevel are expected to show through
			// DUTOutputChannel, DUTOutputFrequency and DUTOutputLevel.
			m.ChannelNum = 39;
			m.CentreFrequency = 2.48e9;
			m.RefLevel = -5;
			Assert.Equal(39, m.DUTOutputChannel);
			Assert.Equal(2.48e9, m.DUTOutputFrequency);
			Assert.Equal(-5, m.DUTOutputLevel);

			const BluetoothMeasId devm = BluetoothMeasId.PskPacketDevmMaxRms;
			m.SetEnabled(devm, true);
			Assert.True(m.GetEnabled(devm) && !m.GetEnabled(BluetoothMeasId.DeltaF1Average));
			// Only Live and Mean are valid result types for this measurement. MaxHold was never
			// set and reads an iteration count of 0.
			m.SetResultTypes(devm, ResultType.Mean);
			Assert.Equal(ResultType.Mean, m.GetResultTypes(devm));
			Assert.Equal(ResultType.Live | ResultType.Mean, m.GetValidResultTypes(devm));
			m.SetMaxIterationCount(devm, ResultType.Mean, 20);
			Assert.Equal(20, m.GetMaxIterationCount(devm, ResultType.Mean));
			Assert.Equal(0, m.GetMaxIterationCount(devm, ResultType.MaxHold));
			m.SetStatisticsOptions(devm, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, m.GetStatisticsOptions(devm, ResultType.Mean));
			// All reaches every id, and a Set reaches each ResultType bit it holds
			m.SetEnabled(BluetoothMeasId.All, true);
			m.SetMaxIterationCount(BluetoothMeasId.All, ResultType.Live, 7);
			// This overwrites the 20 set on Mean above, so Mean now reads 9.
			m.SetMaxIterationCount(devm, ResultType.Live | ResultType.Mean, 9);
			m.SetStatisticsOptions(devm, ResultType.All, StatisticsOptions.Rolling);
			Assert.Equal(new object[] { true, 7, 9, StatisticsOptions.Rolling }, new object[] { m.GetEnabled(BluetoothMeasId.DeltaF1Average),
				m.GetMaxIterationCount(BluetoothMeasId.DeltaF1Average, ResultType.Live), m.GetMaxIterationCount(devm, ResultType.Mean), m.GetStatisticsOptions(devm, ResultType.MaxHold) });
			// Disabling All also clears the measurement that was enabled on its own above.
			m.SetEnabled(BluetoothMeasId.All, false);
			Assert.False(m.GetEnabled(devm));
			b.DestroyObject();
		}

		[Fact]
		public void CentreFrequencyOutOfRangeConflictsUntilSetBack()
		{
			Bluetooth b = Ready();
			BluetoothMeasurement m = b.Measurement;
			var seen = new List<string>();
			var warnings = new List<Enum>();
			// The event handler formats the parameter as its int value followed by the state.
			BluetoothParameterConflictHandler all = (s, e) => seen.Add("event " + (int)e.ParameterId + e.State);
			m.ParameterConflict += all;
			m.AddParameterConflictHandler(Centre, (s, e) => seen.Add("handler " + e.State));
			m.AddMeasurementConflictHandler(Power, (s, e) => seen.Add("meas " + e.MeasurementId + e.State));
			b.Warning += (s, e) => warnings.Add(e.Warning);

			// Setting DUTOutputFrequency out of range puts CentreFrequency into conflict. The
			// event, the parameter handler and the measurement handler fire in that order, and one
			// ParameterConflicted warning is raised. Conflict 3 then links the parameter and Power
			// both ways.
			m.DUTOutputFrequency = 6.5e9;
			Assert.Equal(new[] { "event 3True", "handler True", "meas BurstProfileAveragePowerTrue" }, seen);
			Assert.Equal(new Enum[] { MeasureWarning.ParameterConflicted }, warnings);
			Assert.False(m.GetParameterValidity(Centre));
			Assert.Equal(new[] { 3 }, m.GetParameterConflicts(Centre));
			Assert.False(m.GetMeasurementValidity(Power));
			Assert.Equal(new[] { 3 }, m.GetMeasurementConflicts(Power));
			Assert.Equal(new[] { Centre }, m.GetParametersAssociatedWithConflict(3));
			// Starting is refused with MeasurementConflicts while the conflict stands.
			Assert.Equal(MeasureError.MeasurementConflicts, Error(b.StartMeasurement));

			seen.Clear();
			// With the event handler removed, only the per-parameter and per-measurement handlers
			// report the cleared state.
			m.ParameterConflict -= all;
			m.CentreFrequency = 2.402e9;
			Assert.Equal(new[] { "handler False", "meas BurstProfileAveragePowerFalse" }, seen);
			Assert.True(m.GetParameterValidity(Centre) && m.GetMeasurementValidity(Power));
			b.StartMeasurement();
			// Clearing the conflict raises no second warning.
			Assert.Single(warnings);
			b.DestroyObject();
		}

		[Fact]
		public void RunRaisesItsEventsTheInputLossLowersThePowerAndResetForgetsIt()
		{
			Bluetooth b = Ready();
			var seen = new List<string>();
			double asked = 0;
			// The input-loss callback is asked for the centre frequency. Its 3 is taken off the
			// measured power, -10 - 3 = -13, and added to InputOffset, 0.5 + 3 = 3.5.
			GetLossHandler loss = (s, e) => { asked = e.Frequency; return 3f; };
			b.ResultsSetAvailable += (s, e) => seen.Add("results");
			b.MeasurementAborted += (s, e) => seen.Add("aborted");
			b.GetInputLoss += loss;
			Assert.False(b.ResultsAvailable || b.NewResultsAvailable);

			// In Continuous mode, RunState stays true after StartMeasurement returns while
			// CaptureState is already Idle. AbortMeasurement clears RunState and raises
			// MeasurementAborted after ResultsSetAvailable.
			b.RunMode = RunMode.Continuous;
			b.StartMeasurement();
			Assert.True(b.RunState);
			Assert.Equal(CaptureState.Idle, b.CaptureState);
			Assert.True(b.ResultsAvailable && b.NewResultsAvailable);
			Assert.Equal(2.402e9, asked);
			Assert.Equal(-13, b.Results.GfskAveragePower, 3);
			b.Measurement.InputOffset = 0.5f;
			Assert.Equal(3.5f, b.Measurement.TotalInputOffset);
			b.AbortMeasurement();
			Assert.False(b.RunState);
			Assert.Equal(new[] { "results", "aborted" }, seen);

			// Without the loss callback and in Single mode, RunState is false on return and the
			// power is back to -10.
			b.GetInputLoss -= loss;
			b.RunMode = RunMode.Single;
			b.StartMeasurement();
			Assert.False(b.RunState);
			Assert.Equal(-10, b.Results.GfskAveragePower, 3);
			// Reset drops the stored results, so a later read fails with NoResultAvailable.
			b.Reset();
			Assert.False(b.ResultsAvailable);
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => _ = b.Results.GfskAveragePower));
			b.DestroyObject();
		}

		[Fact]
		public void ResultsComeFromTheCaptureLiveAndAsASet()
		{
			Bluetooth b = Ready();
			// Before any start, neither a results set nor a trace is available.
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => b.GetResultsSet()));
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => b.Results.GetBurstSpectrumTrace()));
			// Two starts make the iteration counts and PskCumulativeBlockCount read 2.
			// GetResultsSet then clears NewResultsAvailable.
			b.StartMeasurement();
			b.StartMeasurement();
			Assert.True(b.NewResultsAvailable);
			BluetoothResults set = b.GetResultsSet();
			Assert.False(b.NewResultsAvailable);
			BluetoothResults copy = set.GetDuplicateResults();
			foreach (BluetoothResults r in new[] { b.Results, set, copy })
			{
				// CaptureData is left out here and checked in its own test. Every other property
				// is expected to read 1024 for ints, false for bools and -10 otherwise.
				// PskCumulativeBlockCount is the one int that reads 2.
				var props = typeof(BluetoothResults).GetProperties().Where(p => p.PropertyType != typeof(BluetoothCaptureData)).ToArray();
				Assert.Equal(67, props.Length);
				foreach (var p in props)
				{
					object v = p.GetValue(r);
					if (v is int n) Assert.Equal(p.Name == "PskCumulativeBlockCount" ? 2 : 1024, n);
					else if (v is bool o) Assert.False(o);
					else Assert.Equal(-10, Convert.ToDouble(v), 3);
				}
				Assert.Equal(-10, r.GetPskPacketDevmMaxRms(ResultType.Mean), 3);
				Assert.All(r.GetFrequencyDriftValues().Concat(r.GetDeltaF1MaxValues()).Concat(r.GetDeltaF2MaxValues()), v => Assert.Equal(-10, v, 3));
				Assert.Equal(1024, r.GetDeltaF2MaxValues().Length);
				TraceData trace = r.GetLESpectralEmissionsTrace(ResultType.Live);
				// Element 1023 of the X data is expected to hold 1023.
				Assert.Equal(1023, trace.XData[1023]);
				Assert.All(trace.YData, y => Assert.Equal(-10, y, 3));
			}
			Assert.Equal(2, b.Results.GetIterationCount(Power, ResultType.Live));
			// Only Power's Live count is reset. After one more start, Live reads 1 while Mean
			// counts on to 3, and the PSK block count restarts at 1.
			b.Measurement.ResetIterationCount(Power, ResultType.Live);
			b.Measurement.ResetPskBlockCount();
			// A RefLevel of -20 lets the next results be told apart from the duplicate, which
			// still reads -10.
			b.Measurement.RefLevel = -20;
			b.StartMeasurement();
			Assert.Equal(1, b.Results.GetIterationCount(Power, ResultType.Live));
			Assert.Equal(3, b.Results.GetIterationCount(Power, ResultType.Mean));
			Assert.Equal(1, b.Results.PskCumulativeBlockCount);
			// the duplicate keeps the results it was taken from
			Assert.Equal(new[] { -20.0, -10 }, new[] { Math.Round(b.Results.GfskAveragePower, 3), Math.Round(copy.GfskAveragePower, 3) });
			Assert.Equal(new[] { 2, 2 }, new[] { copy.PskCumulativeBlockCount, copy.GetIterationCount(Power, ResultType.Live) });
			// Resetting all ids and all result types makes even DeltaF1Average's Mean count
			// restart at 1.
			b.Measurement.ResetIterationCount(BluetoothMeasId.All, ResultType.All);
			b.StartMeasurement();
			Assert.Equal(1, b.Results.GetIterationCount(BluetoothMeasId.DeltaF1Average, ResultType.Mean));
			b.DestroyObject();
		}

		[Fact]
		public void CaptureDataHoldsTheCapturedTone()
		{
			Bluetooth b = Ready();
			b.StartMeasurement();
			BluetoothCaptureData c = b.Results.CaptureData;
			// The capture holds 1024 samples at the centre frequency Ready set.
			c.GetIQData(out float[] i, out float[] q);
			Assert.Equal(1024, i.Length);
			Assert.Equal(2.402e9, c.CentreFrequency);
			Assert.Equal(-10, c.SamplingFrequency, 3);
			string file = Path.GetTempFileName();
			// Save writes one I,Q line per sample. The file is deleted right after reading, so the
			// asserts below can fail without leaving it behind.
			c.Save(file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			Assert.Equal(1024, lines.Length);
			Assert.Equal("0.316228,0", lines[0]);
			// Clear empties the capture, after which Save fails with NoResultAvailable.
			c.Clear();
			Assert.Equal(0, c.GetIQDataLength());
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => c.Save(file)));
			b.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var b = new Bluetooth();
			// BluetoothError, MeasureError, BluetoothWarning, MeasureWarning and raw ints all map
			// to the DLL name plus the numeric code. The warnings carry positive codes.
			Assert.Equal(Text(-16413), Bluetooth.GetErrorMsg(BluetoothError.NoResultAvailable));
			Assert.Equal(Text(-8), Bluetooth.GetErrorMsg(MeasureError.MeasurementConflicts));
			Assert.Equal(Text(16384), Bluetooth.GetErrorMsg(BluetoothWarning.MeasurementNotSynchronised));
			Assert.Equal(Text(2), Bluetooth.GetErrorMsg(MeasureWarning.ADCOverload));
			Assert.Equal(Text(-3), Bluetooth.GetErrorMsg(-3));
			var typed = new BluetoothErrorException(BluetoothError.InvalidPacketType);
			Assert.Equal(BluetoothError.InvalidPacketType, typed.ErrorCode);
			Assert.Equal(Text(-16403), typed.Message);
			// MeasureError.NoResultAvailable carries -7 here, unlike
			// BluetoothError.NoResultAvailable above.
			var e = Assert.Throws<MeasurementErrorException>(() => b.Results.DeltaFRatio);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			Assert.Equal(Text(-7), e.Message);
			b.DestroyObject();
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			// Measurement and Results share the Bluetooth object's handle. The two DestroyObject
			// calls on m count once, so m keeps working until r, the last holder, releases.
			var b = new Bluetooth();
			BluetoothMeasurement m = b.Measurement;
			BluetoothResults r = b.Results;
			b.DestroyObject();
			m.DestroyObject();
			m.DestroyObject();
			m.HeadroomLevel = 4;
			Assert.Equal(4, m.HeadroomLevel);
			r.DestroyObject();
			Assert.Equal(MeasureError.InvalidObject, Error(() => _ = m.HeadroomLevel));

			var u = new Bluetooth();
			BluetoothMeasurement um = u.Measurement;
			// DestroyObject(true) invalidates the handle for every holder at once. A later
			// DestroyObject on such a holder does not throw.
			u.DestroyObject(true);
			Assert.Equal(MeasureError.InvalidObject, Error(() => _ = um.PacketType));
			um.DestroyObject();
		}
	}
}
