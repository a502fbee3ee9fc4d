/*
 * Exercises the FST measurement wrapper with xUnit facts. It covers loading the native library by
 * path and minimum version, the preconditions of Start, configuration read-back and copying, and a
 * three-step run with loss offsets and DUT callbacks. It also covers IQ and capture data, kept and
 * indexed results sets, sequences, abort and warning events, error text, and release of the handle
 * that FST shares with its Measurement, Results and Sequence wrappers. Most facts begin from
 * Ready, call Start and then read the results through the same FST.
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
	public class FSTMeasureTests
	{
		/// <summary>
		/// Samples per step in the IQ data. The capture holds one block of N per step, so three
		/// steps give 3 * N.
		/// </summary>
		const int N = 1024;

		/// <summary>Both instruments, all measurements, three steps at -10, -20, -30 dBm.</summary>
		static FST Ready()
		{
			var fst = new FST();
			// Start refuses to run until both a digitizer and a signal generator are assigned, so
			// Ready assigns one of each.
			fst.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			fst.AssignSigGenByInstance(new SigGen(new IntPtr(2)));
			FSTMeasurement m = fst.Measurement;
			m.SetRxFrequencies(new[] { 1e9, 2e9, 3e9 });
			m.SetTxFrequencies(new[] { 1.1e9, 2.1e9, 3.1e9 });
			m.SetRxLevels(new[] { -10f, -20f, -30f });
			m.SetEnabled(FSTMeasId.All, true);
			return fst;
		}

		/// <summary>
		/// Runs the action, requires a MeasurementErrorException and returns its code, so a fact
		/// can compare codes in one line.
		/// </summary>
		static MeasureError Fails(Action action) => Assert.Throws<MeasurementErrorException>(action).ErrorCode;

		[Fact]
		public void LoadsOnFirstUseRefusingAHigherVersionOrAPathWithoutTheDll()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<MeasurementException>(() => new FST(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				// Before any FST has loaded the library, even the static GetErrorMsg throws. A
				// path whose directory lacks the DLL fails with that full path in the message.
				Assert.Equal("Measurement Library DLL not loaded", Assert.Throws<MeasurementException>(() => FST.GetErrorMsg(-5)).Message);
				Assert.Equal("Cannot load /nowhere/afMeasureFSTDll.dll", Assert.Throws<MeasurementException>(() => new FST("/nowhere/afMeasureFSTDll.dll")).Message);
				var fst = new FST(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureFSTDll.dll"), new Version(1, 0));
				Assert.Equal(new Version(1, 0, 0, 0), fst.GetVersion());
			});
		}

		[Fact]
		public void StartsOnlyWithADigitizerASigGenAndAnEnabledMeasurement()
		{
			// Start checks its preconditions in a fixed order: digitizer, then signal generator,
			// then at least one enabled measurement. Each assignment moves the failure on to the
			// next check.
			var fst = new FST();
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Fails(fst.Measurement.Start));
			fst.AssignDigitizerByResource("LO", "RF", true);
			Assert.Equal(MeasureError.SigGenResourceUnavailable, Fails(fst.Measurement.Start));
			fst.AssignSigGenByResource("LO", "RF", false);
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Fails(fst.Measurement.Start));
			fst.Measurement.SetEnabled(FSTMeasId.All, true);
			Assert.True(fst.Measurement.GetEnabled(FSTMeasId.Phase));
			fst.Measurement.Start();
			// Unassigning either instrument brings back its own error, and reassigning by raw
			// handle lets Start pass again.
			fst.UnassignDigitizerByInstance();
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Fails(fst.Measurement.Start));
			fst.AssignDigitizerByInstance(new IntPtr(3));
			fst.UnassignSigGenByInstance();
			Assert.Equal(MeasureError.SigGenResourceUnavailable, Fails(fst.Measurement.Start));
			fst.AssignSigGenByInstance(new IntPtr(4));
			fst.Measurement.Start();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSetAndIsCopiedToNewMeasurements()
		{
			FST fst = Ready();
			FSTMeasurement m = fst.Measurement;
			int k = 0;
			foreach (var p in m.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
			{
				k++;
				// Enums take their last value, bools true, ints k and floating types k + 0.5. For
				// example, a float property reached with k = 3 gets 3.5.
				object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
					: p.PropertyType == typeof(bool) ? true : Convert.ChangeType(k + (p.PropertyType == typeof(int) ? 0 : 0.5), p.PropertyType);
				p.SetValue(m, value);
				Assert.Equal(value, p.GetValue(m));
			}
			// Guards the count of read-write properties, so adding or removing one on
			// FSTMeasurement means changing this number.
			Assert.Equal(33, k);
			m.SetTxLevels(new[] { 1f, 2f, 3f, 4f });
			m.SetAIQFilename("tone.aiq");
			m.SetUserData("dut 7");
			Assert.Equal("dut 7", m.UserData);
			Assert.Equal(4, m.OptimizedSigGenChannels);
			// The new measurement starts from the current one's arrays, AIQ file name and enabled
			// set, and it is independent: its HeadroomLevel change leaves m unchanged.
			FSTMeasurement copy = fst.CreateMeasurementObject();
			Assert.Equal(new[] { 1.1e9, 2.1e9, 3.1e9 }, copy.GetTxFrequencies());
			Assert.Equal(new[] { -10f, -20f, -30f }, copy.GetRxLevels());
			Assert.Equal(new[] { 1f, 2f, 3f, 4f }, copy.GetTxLevels());
			Assert.Equal("tone.aiq", copy.GetAIQFilename());
			Assert.True(copy.GetEnabled(FSTMeasId.Power));
			copy.HeadroomLevel = 99;
			Assert.NotEqual(99, m.HeadroomLevel);
		}

		[Fact]
		public void RunsEachStepAtItsLevelLessTheLossesAndCallsTheDut()
		{
			FST fst = Ready();
			var modes = new List<FSTDUTControlMode>();
			var heard = new List<string>();
			// The input-loss handler returns the frequency in GHz, and the offsets 1.1, 2.1, 3.1
			// show it is asked at the Tx frequencies. The total output offset is the handler's 2
			// plus OutputOffset 1, giving 3.
			fst.GetInputLoss += (s, e) => (float)(e.Frequency / 1e9);
			fst.GetOutputLoss += (s, e) => 2;
			fst.DUTControl += (s, e) => { modes.Add(e.Mode); return 0; };
			fst.ResultsSetAvailable += (s, e) => heard.Add("set");
			fst.MeasurementResultsSetAvailable += (s, e) => heard.Add("measurement");
			FSTMeasurement m = fst.Measurement;
			Assert.Equal(new[] { 1.1f, 2.1f, 3.1f }, m.GetTotalInputOffsets());
			m.OutputOffset = 1;
			Assert.Equal(new[] { 3f, 3f, 3f }, m.GetTotalOutputOffsets());

			m.Start();
			m.WaitArmed(100);
			m.WaitComplete(100);
			// The per-measurement event comes before the results-set event.
			Assert.Equal(new[] { "measurement", "set" }, heard);
			// The DUT is called with Setup and Start, then once per step with Running, then with
			// Complete.
			Assert.Equal("Setup Start Running Running Running Complete", string.Join(" ", modes));
			Assert.True(m.ResultsAvailable);
			Assert.False(m.RunState || fst.RunState);
			Assert.Equal(CaptureState.Idle, fst.CaptureState);
			FSTResults r = m.GetResultsSet();
			// Each step power is its Rx level less its input offset and the output offset: -10 -
			// 1.1 - 3 = -14.1, -20 - 2.1 - 3 = -25.1 and -30 - 3.1 - 3 = -36.1. Phase and
			// frequency error are expected to carry the same values.
			double[] expected = { -14.1, -25.1, -36.1 };
			Assert.Equal(3, r.NumberOfSteps);
			Assert.Equal(expected[1], r.GetPowerAtStep(1), 3);
			Assert.Equal(expected[2], r.GetPhaseAtStep(2), 3);
			Assert.Equal(expected[0], r.GetFreqErrorAtStep(0), 3);
			// GetPower(n) and GetPhase(n) return the first n steps.
			Assert.Equal(expected, r.GetPower(3).Select(p => Math.Round(p, 3)));
			Assert.Equal(expected.Take(2), r.GetPhase(2).Select(p => Math.Round(p, 3)));
			// PhaseOrigin is expected to equal the mean of the step powers taken in linear terms
			// and converted back to dB.
			Assert.Equal(10 * Math.Log10(expected.Average(p => Math.Pow(10, p / 10))), r.PhaseOrigin, 3);
			Assert.False(r.ADCOverloaded);
			Assert.Equal(MeasureError.InvalidIndex, Fails(() => r.GetPowerAtStep(3)));
		}

		[Fact]
		public void HandsOutEachStepsIQAndTheCaptureData()
		{
			FST fst = Ready();
			var steps = new List<int>();
			fst.IQDataAvailable += (s, e) => steps.Add(((FST)s).GetIQData().GetStep());
			fst.Measurement.Start();
			FSTResults r = fst.Results;
			// With the default IQDataMode, no IQDataAvailable fires and asking for a step's IQ
			// data fails with an FSTError code.
			Assert.Empty(steps);
			Assert.Equal(FSTError.IQDataNotAvailable, Assert.Throws<FSTErrorException>(() => r.GetIQDataAtStep(0)).ErrorCode);

			// Always mode raises one IQDataAvailable per step, in step order 0, 1, 2.
			fst.Measurement.IQDataMode = FSTIQDataMode.Always;
			fst.Measurement.SamplingFrequency = 2e6;
			fst.Measurement.Start();
			Assert.Equal(new[] { 0, 1, 2 }, steps);
			FSTIQData iq = r.GetIQDataAtStep(1);
			iq.GetBuffer(out float[] i, out float[] q);
			Assert.Equal((N, 1, -20.0), (i.Length, iq.GetStep(), Math.Round(iq.GetPower(), 3)));
			iq.DestroyObject();
			r.ClearIQData();
			Assert.Throws<FSTErrorException>(() => r.GetIQDataAtStep(1));

			FSTCaptureData capture = r.CaptureData;
			// The capture concatenates the steps. Sample 2 * N is the first of step 2, and its
			// power 10 log10(i² + q²) is that step's -30.
			Assert.Equal(3 * N, capture.GetIQDataLength());
			capture.GetIQData(out i, out q);
			Assert.Equal(-30, 10 * Math.Log10(i[2 * N] * i[2 * N] + q[2 * N] * q[2 * N]), 3);
			Assert.Equal(2e6, capture.SamplingFrequency);
			string file = Path.GetTempFileName();
			capture.Save(file);
			Assert.Equal(3 * N, File.ReadAllLines(file).Length);
			File.Delete(file);
			capture.Clear();
			Assert.Equal(0, capture.GetIQDataLength());
		}

		[Fact]
		public void KeepsNewDuplicateAndIndexedResultsSets()
		{
			FST fst = Ready();
			FSTMeasurement m = fst.Measurement;
			// Reading a results property before the first Start fails; the discard forces the
			// getter to run.
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = fst.Results.NumberOfSteps));
			m.Start();
			Assert.True(m.NewResultsAvailable);
			FSTResults first = m.GetResultsSet();
			Assert.False(m.NewResultsAvailable);
			// The duplicate is a separate set that later runs do not change, unlike first.
			FSTResults duplicate = first.GetDuplicateResults();
			Assert.Equal(0, first.GetNumberOfIndexedResultsSets());

			m.SetRxLevels(new[] { -1f, -2f });
			m.Start();
			// first follows the latest run, so its step 1 now reads the new -2. The duplicate
			// still reads -20 after first is destroyed.
			Assert.Equal(-2, first.GetPowerAtStep(1), 3);
			first.DestroyObject();
			Assert.Equal(-20, duplicate.GetPowerAtStep(1), 3);
			// A count of 1 still allows indexes 0 and 1: index 0 is the latest run and index 1 the
			// run before it, so 2 is out of range.
			Assert.Equal(1, fst.Results.GetNumberOfIndexedResultsSets());
			Assert.Equal(-20, fst.Results.GetIndexedResultsSet(1).GetPowerAtStep(1), 3);
			Assert.Equal(-1, fst.Results.GetIndexedResultsSet(0).GetPowerAtStep(0), 3);
			Assert.Equal(MeasureError.InvalidIndex, Fails(() => fst.Results.GetIndexedResultsSet(2)));
		}

		[Fact]
		public void RunsASequenceOfMeasurementsInTurnUntilReset()
		{
			FST fst = Ready();
			FSTSequence sequence = fst.Sequence;
			Assert.Same(fst.Measurement, sequence.GetSequence().Single());
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => sequence.GetResultsSet()));
			FSTMeasurement a = fst.CreateMeasurementObject(), b = fst.CreateMeasurementObject();
			b.SetRxLevels(new[] { -40f, -50f, -60f });
			sequence.SetSequence(new[] { a, b });
			Assert.Equal(new[] { a, b }, sequence.GetSequence());
			int sets = 0;
			fst.ResultsSetAvailable += (s, e) => sets++;
			sequence.Start();
			// A sequence run raises ResultsSetAvailable once, not once per member, and its results
			// list a's three steps followed by b's.
			Assert.Equal(1, sets);
			Assert.True(sequence.ResultsAvailable && sequence.NewResultsAvailable);
			FSTResults r = sequence.GetResultsSet();
			Assert.False(sequence.NewResultsAvailable);
			Assert.Equal(new[] { -10f, -20f, -30f, -40f, -50f, -60f }, r.GetPower(r.NumberOfSteps));
			Assert.Equal(-40, b.GetResultsSet().GetPowerAtStep(0), 3);
			b.SetEnabled(FSTMeasId.All, false);
			// A member with nothing enabled stops the whole sequence from starting, although a is
			// still enabled.
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Fails(sequence.Start));

			fst.Measurement.Start();
			// Reset restores the one-member sequence, empties the Rx levels, disables the
			// measurements and drops the results of the run just made.
			fst.Reset();
			Assert.Same(fst.Measurement, sequence.GetSequence().Single());
			Assert.Empty(fst.Measurement.GetRxLevels());
			Assert.False(fst.Measurement.GetEnabled(FSTMeasId.Power));
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = fst.Results.NumberOfSteps));
		}

		[Fact]
		public void RaisesAbortAndWarningEvents()
		{
			FST fst = Ready();
			int aborted = 0;
			var warnings = new List<Enum>();
			MeasurementAbortedHandler onAbort = (s, e) => aborted++;
			fst.MeasurementAborted += onAbort;
			// Abort and AbortMeasurement each raise MeasurementAborted once. The third call, made
			// after the handler is removed, is not counted, giving 2.
			fst.Abort();
			fst.AbortMeasurement();
			fst.MeasurementAborted -= onAbort;
			fst.Abort();
			Assert.Equal(2, aborted);
			fst.Warning += (s, e) => warnings.Add(e.Warning);
			// Tx levels of -15 lead to one ADCOverload warning and set the overloaded flag on the
			// results. With HeadroomLevel 6, the next run adds none.
			fst.Measurement.SetTxLevels(new[] { -15f, -15f, -15f });
			fst.Measurement.Start();
			Assert.Equal(new Enum[] { MeasureWarning.ADCOverload }, warnings);
			Assert.True(fst.Results.ADCOverloaded);
			fst.Measurement.HeadroomLevel = 6;
			fst.Measurement.Start();
			fst.WaitComplete(100);
			Assert.Single(warnings);
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			new FST();
			// The text is the DLL name, "error" and the numeric code, whether the code is an int,
			// a warning enum or an error enum. The constructor above loads the library so that the
			// static call can work.
			Assert.Equal("afMeasureFSTDll error -5", FST.GetErrorMsg(-5));
			Assert.Equal("afMeasureFSTDll error 2", FST.GetErrorMsg(MeasureWarning.ADCOverload));
			Assert.Equal("afMeasureFSTDll error -16403", FST.GetErrorMsg(FSTError.TxLevelOutOfRange));
			var typed = Assert.Throws<FSTErrorException>(() => Ready().GetIQData());
			Assert.Equal((FSTError.IQDataNotAvailable, "afMeasureFSTDll error -16429"), (typed.ErrorCode, typed.Message));
			var e = Assert.Throws<MeasurementErrorException>(() => Ready().Results.GetPower(1));
			Assert.Equal((MeasureError.NoResultAvailable, "afMeasureFSTDll error -7"), (e.ErrorCode, e.Message));
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			// FST, its Measurement, Results and Sequence share one native handle, and it is
			// released when the last of them is destroyed. Destroying the same wrapper twice
			// counts once.
			var fst = new FST();
			FSTMeasurement m = fst.Measurement;
			FSTResults results = fst.Results;
			FSTSequence sequence = fst.Sequence;
			fst.DestroyObject();
			fst.DestroyObject();
			m.StepLength = 5;
			m.DestroyObject();
			sequence.DestroyObject();
			Assert.Equal(5, fst.Measurement.StepLength);
			results.DestroyObject();
			// Results was the last holder, so destroying it releases the handle and any later read
			// fails with InvalidObject.
			Assert.Equal(MeasureError.InvalidObject, Fails(() => _ = fst.Measurement.StepLength));

			var forced = new FST();
			FSTMeasurement kept = forced.Measurement;
			// DestroyObject(true) releases the handle at once, even though kept still refers to
			// it.
			forced.DestroyObject(true);
			Assert.Equal(MeasureError.InvalidObject, Fails(() => kept.StepLength = 1));
		}
	}
}
