/*
 * Drives the Generic measurement wrapper through DLL loading, Reset, the digitizer precondition of
 * StartMeasurement, and read-back of measurement and audio settings. It also covers modulation
 * tables, per-measurement result types and iteration limits, and parameter conflicts with their
 * events. Further facts cover continuous runs with input loss, live, duplicated and results-set
 * readouts, every trace, capture data, error text and release of the shared handle. Measured gives
 * the common start: a digitizer assigned, AveragePower enabled at a chosen reference level, and
 * one run already made, so most expected values equal that level.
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
	public class GenericMeasureTests
	{
		/// <summary>
		/// The one measurement most facts enable.
		/// </summary>
		const GenericMeasId Power = GenericMeasId.AveragePower;
		/// <summary>
		/// Points in each result array, trace and capture after a run.
		/// </summary>
		const int N = 1024;

		/// <summary>A Generic with the stand-in digitizer and Power enabled, measured once at refLevel.</summary>
		static Generic Measured(float refLevel = -10, Action<GenericMeasurement> configure = null)
		{
			var generic = new Generic();
			generic.AssignDigitizerByResource("LO", "RF", true);
			generic.Measurement.SetEnabled(Power, true);
			generic.Measurement.RefLevel = refLevel;
			// configure runs before the first run, so its settings shape the results Measured
			// returns.
			configure?.Invoke(generic.Measurement);
			generic.StartMeasurement();
			return generic;
		}

		/// <summary>
		/// Each helper returns the code of the exception its action must throw. FailsGeneric is for
		/// the Generic-specific codes.
		/// </summary>
		static MeasureError Fails(Action action) => Assert.Throws<MeasurementErrorException>(action).ErrorCode;

		static GenericError FailsGeneric(Action action) => Assert.Throws<GenericErrorException>(action).ErrorCode;

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				Assert.Equal("Version 1.0.0.0 is less than required: 2.0", Assert.Throws<MeasurementException>(() => new Generic(new Version(2, 0))).Message);
				Assert.Throws<MeasurementException>(() => new Generic(new Version(2, 0)));
			});
			Isolated.Run(() => Assert.Equal("Cannot load nowhere/afMeasureGenericDll.dll", Assert.Throws<MeasurementException>(() => new Generic("nowhere/afMeasureGenericDll.dll")).Message));
			Isolated.Run(() =>
			{
				var generic = new Generic(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureGenericDll.dll"), new Version(1, 0, 0, 0));
				Assert.Equal(new Version(1, 0, 0, 0), generic.GetVersion());
			});
		}

		[Fact]
		public void ResetForgetsSettingsAndResults()
		{
			// Reset returns RefLevel to 0, disables Power, empties the user sync bits and drops
			// the results of Measured's run.
			Generic generic = Measured(-10, m => m.SetSyncPatternUserDefinedBits(new[] { 1, 0 }));
			generic.Reset();
			Assert.Equal(0, generic.Measurement.RefLevel);
			Assert.False(generic.Measurement.GetEnabled(Power));
			Assert.Empty(generic.Measurement.GetSyncPatternUserDefinedBits());
			Assert.False(generic.ResultsAvailable);
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = generic.Results.Power));
		}

		[Fact]
		public void StartsOnlyWithADigitizerAndAMeasurement()
		{
			var generic = new Generic();
			generic.Measurement.SetEnabled(Power, true);
			var e = Assert.Throws<MeasurementErrorException>(() => generic.StartMeasurement());
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, e.ErrorCode);
			Assert.Equal("afMeasureGenericDll error -16", e.Message);
			// Each way of assigning the digitizer lets StartMeasurement run. Unassigning brings
			// back DigitizerResourceUnavailable before the next way is tried.
			foreach (Action assign in new Action[] { () => generic.AssignDigitizerByResource("LO", "RF", false),
				() => generic.AssignDigitizerByInstance(new IntPtr(7)), () => generic.AssignDigitizerByInstance(new Digitizer(new IntPtr(8))) })
			{
				assign();
				Assert.True(generic.RFReferenceLocked);
				generic.StartMeasurement();
				generic.UnassignDigitizerByInstance();
				Assert.False(generic.DigitizerReferenceLocked);
				Assert.Equal(MeasureError.DigitizerResourceUnavailable, Fails(generic.StartMeasurement));
			}
			generic.AssignDigitizerByResource("LO", "RF", false);
			// With a digitizer assigned but nothing enabled, the next check fails with
			// NoMeasurementsEnabled.
			generic.Measurement.SetEnabled(Power, false);
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Fails(generic.StartMeasurement));
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			GenericMeasurement m = new Generic().Measurement;
			int k = 0;
			foreach (object config in new object[] { m, m.Audio })
				foreach (var p in config.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
				{
					k++;
					// Enums get their last value, bools true, ints k and floating types k + 0.5.
					// The measurement and its audio settings together have 63 read-write
					// properties.
					object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
						: p.PropertyType == typeof(bool) ? true : Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
					p.SetValue(config, value);
					Assert.Equal(value, p.GetValue(config));
				}
			Assert.Equal(63, k);

			var units = new[] { GenericSpectrumMaskLevelUnit.dBr, GenericSpectrumMaskLevelUnit.dBm };
			// A user mask point is a frequency, a level, a unit and a bandwidth. The four arrays
			// must match in length, so a one-entry level array is refused.
			m.SetSpectrumMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -20f, -30f }, units, new[] { 3e4, 1e5 });
			m.GetSpectrumMaskUserDefined(out double[] freqs, out float[] levels, out var unitsRead, out double[] bws);
			Assert.Equal(new object[] { 2e6, -30f, GenericSpectrumMaskLevelUnit.dBm, 1e5 }, new object[] { freqs[1], levels[1], unitsRead[1], bws[1] });
			Assert.Throws<MeasurementException>(() => m.SetSpectrumMaskUserDefined(freqs, new float[1], units, bws));
			m.SetACPUserDefined(new[] { -5e6, 5e6, 10e6 }, new[] { 1e6, 1e6, 2e6 });
			m.GetACPUserDefined(out double[] acpFreqs, out double[] acpBws);
			Assert.Equal(new[] { 10e6, 2e6 }, new[] { acpFreqs[2], acpBws[2] });
			m.SetSyncPatternUserDefinedBits(new[] { 1, 1, 0, 1 });
			// SyncPatternType selects the current bits: User gives the stored bits and EdgeTsc0
			// none, while the user bits stay stored.
			m.SyncPatternType = GenericSyncPatternType.User;
			Assert.Equal(new[] { 1, 1, 0, 1 }, m.GetSyncPatternCurrentBits());
			m.SyncPatternType = GenericSyncPatternType.EdgeTsc0;
			Assert.Empty(m.GetSyncPatternCurrentBits());
			Assert.Equal(new[] { 1, 1, 0, 1 }, m.GetSyncPatternUserDefinedBits());
			m.PresetToStandard(GenericStandardType.Bluetooth);
			// The cast value 16 fails with InvalidStandardType.
			Assert.Equal(GenericError.InvalidStandardType, FailsGeneric(() => m.PresetToStandard((GenericStandardType)16)));
		}

		[Fact]
		public void ModulationTypesGiveBitsSymbolMappingsAndCoordinates()
		{
			GenericMeasurement m = new Generic().Measurement;
			Assert.Equal(new[] { 2, 4 }, new[] { m.NumBitsPerSymbol[GenericModType.Qpsk], m.NumBitsPerSymbol[GenericModType._16Qam] });
			GenericConstellation qpsk = m.Constellation[GenericModType.Qpsk];
			qpsk.SetSymbolMapping(new[] { 0, 1, 3, 2 });
			Assert.Equal(new[] { 0, 1, 3, 2 }, m.Constellation[GenericModType.Qpsk].GetSymbolMapping());
			Assert.Equal(16, m.Constellation[GenericModType._16Qam].GetSymbolMapping().Length);
			qpsk.SymbolMappingReset();
			Assert.Equal(new[] { 0, 1, 2, 3 }, qpsk.GetSymbolMapping());
			qpsk.GetCoordinates(out float[] i, out float[] q);
			// The QPSK points read (1, 0), (0, 1), (-1, 0) and (0, -1) after rounding to five
			// places.
			Assert.Equal(new[] { 1f, 0, -1, 0 }, i.Select(v => (float)Math.Round(v, 5)));
			Assert.Equal(new[] { 0f, 1, 0, -1 }, q.Select(v => (float)Math.Round(v, 5)));
			// A three-entry mapping for the four-point QPSK constellation is refused, and so is
			// modulation value 21 in the bits table.
			Assert.Equal(GenericError.InvalidConstellationSymbolMapping, FailsGeneric(() => qpsk.SetSymbolMapping(new int[3])));
			Assert.Equal(GenericError.InvalidModulationType, FailsGeneric(() => _ = m.NumBitsPerSymbol[(GenericModType)21]));
		}

		[Fact]
		public void PerMeasurementSettings()
		{
			GenericMeasurement m = new Generic().Measurement;
			m.SetEnabled(GenericMeasId.EvmRms, true);
			Assert.Equal(new[] { true, false }, new[] { m.GetEnabled(GenericMeasId.EvmRms), m.GetEnabled(Power) });
			m.SetResultTypes(Power, ResultType.Mean | ResultType.MaxHold);
			Assert.Equal(ResultType.Mean | ResultType.MaxHold, m.GetResultTypes(Power));
			// Power's valid result types add Live to Mean and MaxHold, while Ccdf allows only
			// Live.
			Assert.Equal(ResultType.Live | ResultType.Mean | ResultType.MaxHold, m.GetValidResultTypes(Power));
			Assert.Equal(ResultType.Live, m.GetValidResultTypes(GenericMeasId.Ccdf));
			// The count reaches each bit named: MinHold gets 5 alongside Mean, while MaxHold, not
			// named, stays 0.
			m.SetMaxIterationCount(Power, ResultType.Mean | ResultType.MinHold, 5);
			Assert.Equal(new[] { 5, 0 }, new[] { m.GetMaxIterationCount(Power, ResultType.MinHold), m.GetMaxIterationCount(Power, ResultType.MaxHold) });
			m.SetStatisticsOptions(Power, ResultType.All, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, m.GetStatisticsOptions(Power, ResultType.StandardDeviation));
			// All reaches every id, and a Set reaches each ResultType bit it holds
			m.SetEnabled(GenericMeasId.All, true);
			m.SetMaxIterationCount(GenericMeasId.All, ResultType.Live, 7);
			Assert.Equal(new object[] { true, 7 }, new object[] { m.GetEnabled(GenericMeasId.Ccdf), m.GetMaxIterationCount(GenericMeasId.Ccdf, ResultType.Live) });
			m.SetEnabled(GenericMeasId.All, false);
			Assert.False(m.GetEnabled(Power));
		}

		[Fact]
		public void CentreFrequencyOutsideTheDeviceRaisesAndClearsAConflict()
		{
			Generic generic = Measured();
			GenericMeasurement m = generic.Measurement;
			var events = new List<string>();
			GenericWarningHandler warning = (s, e) => events.Add("warning " + e.Warning);
			generic.Warning += warning;
			m.ParameterConflict += (s, e) => events.Add("event " + e.ParameterId + " " + e.State);
			m.AddParameterConflictHandler(GenericParamId.CentreFrequency, (s, e) => events.Add("handler " + e.State));
			m.AddMeasurementConflictHandler(Power, (s, e) => events.Add("measurement " + e.MeasurementId + " " + e.State));

			// 7e9 puts CentreFrequency in conflict. The notices come in this order: the
			// ParameterConflict event, the per-parameter handler, the per-measurement handler,
			// then the Generic Warning.
			m.CentreFrequency = 7e9;
			Assert.Equal(new[] { "event CentreFrequency True", "handler True", "measurement AveragePower True", "warning ParameterConflicted" }, events);
			// Only CentreFrequency and the Power measurement become invalid; RefLevel stays valid.
			Assert.Equal(new[] { false, true, false }, new[] { m.GetParameterValidity(GenericParamId.CentreFrequency), m.GetParameterValidity(GenericParamId.RefLevel), m.GetMeasurementValidity(Power) });
			// Both lists hold the same conflict id, and that id maps back to CentreFrequency
			// alone.
			Assert.Equal(new[] { 1, 1 }, m.GetParameterConflicts(GenericParamId.CentreFrequency).Concat(m.GetMeasurementConflicts(Power)));
			Assert.Equal(new[] { GenericParamId.CentreFrequency }, m.GetParametersAssociatedWithConflict(1));
			Assert.Equal(MeasureError.MeasurementConflicts, Fails(generic.StartMeasurement));

			events.Clear();
			// Moving back to 1e9 clears the conflict with the same three notices in state False
			// and no warning, after which StartMeasurement succeeds.
			m.CentreFrequency = 1e9;
			Assert.Equal(new[] { "event CentreFrequency False", "handler False", "measurement AveragePower False" }, events);
			Assert.True(m.GetParameterValidity(GenericParamId.CentreFrequency));
			Assert.Empty(m.GetMeasurementConflicts(Power));
			generic.StartMeasurement();
			generic.Warning -= warning;
		}

		[Fact]
		public void RunsAndAbortsWithItsEvents()
		{
			Generic generic = Measured();
			var events = new List<string>();
			generic.MeasurementAborted += (s, e) => events.Add("aborted");
			generic.ResultsSetAvailable += (s, e) => events.Add("results " + Math.Round(generic.Results.Power, 3));
			generic.GetInputLoss += (s, e) => { events.Add("loss at " + e.Frequency); return 3; };
			generic.Measurement.CentreFrequency = 2e9;
			// In Continuous mode the run stays active after StartMeasurement returns, although the
			// capture state is already Idle.
			generic.RunMode = RunMode.Continuous;
			generic.StartMeasurement();
			Assert.Equal(CaptureState.Idle, generic.CaptureState);
			Assert.True(generic.RunState && generic.ResultsAvailable && generic.NewResultsAvailable);
			// The loss handler is asked at the 2e9 centre frequency, and its 3 dB comes off the
			// -10 reference level, giving -13.
			Assert.Equal(-13, generic.GetResultsSet().Power, 3);
			Assert.False(generic.NewResultsAvailable);
			// AbortMeasurement ends the continuous run. Its event comes after the loss query and
			// the results event.
			generic.AbortMeasurement();
			Assert.False(generic.Measurement.RunState);
			Assert.Equal(new[] { "loss at 2000000000", "results -13", "aborted" }, events);
		}

		[Fact]
		public void ReadsResultsLiveAndAsAResultsSet()
		{
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = new Generic().Results.Power));
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => new Generic().GetResultsSet()));
			Generic generic = Measured(-20, m =>
			{
				m.SymbolOffset = 3;
				m.UseSyncPattern = true;
				m.SetACPUserDefined(new[] { -5e6, 5e6 }, new[] { 1e6, 1e6 });
			});
			GenericResults copy = generic.Results.GetDuplicateResults();
			// The live results, a results set and a duplicate are checked alike.
			foreach (GenericResults r in new[] { generic.Results, generic.GetResultsSet(), copy })
			{
				// Every float or double property reads the -20 reference level, and so does every
				// float or double method taking one argument when called with Mean.
				foreach (var p in typeof(GenericResults).GetProperties().Where(p => p.PropertyType == typeof(float) || p.PropertyType == typeof(double)))
					Assert.Equal(-20, Convert.ToDouble(p.GetValue(r)), 3);
				foreach (var g in typeof(GenericResults).GetMethods().Where(g => (g.ReturnType == typeof(float) || g.ReturnType == typeof(double)) && g.GetParameters().Length == 1))
					Assert.Equal(-20, Convert.ToDouble(g.Invoke(r, new object[] { ResultType.Mean })), 3);
				// FirstAnalyzedSymbol equals the SymbolOffset of 3, and both peak positions equal
				// N.
				Assert.Equal(new object[] { N, N, 3, true, true, false }, new object[] { r.EvmPeakPosition, r.FskErrorPeakPosition, r.FirstAnalyzedSymbol, r.SyncPatternDetected, r.SpectrumMaskPassFail, r.ADCOverloaded });
				Assert.Equal(Enumerable.Repeat(1, N), r.GetDemodulatedBits());
				Assert.Equal(Enumerable.Repeat(0, N), r.GetDemodulatedSymbols());
				r.GetACP(out float[] acp);
				r.GetACPValues(ResultType.MaxHold, out float[] acpMax);
				// Two ACP offsets give two live values and two MaxHold values, four in all.
				Assert.Equal(4, acp.Length + acpMax.Length);
				Assert.All(acp.Concat(acpMax).Concat(new[] { r.Audio.Snr[GenericAudioChannel.Right], r.Audio.Thd[GenericAudioChannel.Left] }), v => Assert.Equal(-20, v, 3));
				Assert.Equal(-20, r.Audio.Frequency[GenericAudioChannel.Left], 3);
				Assert.Equal(-20, r.FM.FrequencyDeviationS, 3);
				Assert.Equal(-20, r.FM.GetFrequencyDeviationP(ResultType.Mean), 3);
			}
			// the duplicate keeps the results it was taken from
			generic.Measurement.RefLevel = -30;
			generic.StartMeasurement();
			Assert.Equal(new[] { -30.0, -20 }, new[] { Math.Round(generic.Results.Power, 3), Math.Round(copy.Power, 3) });
		}

		[Fact]
		public void ReadsEveryTraceAndTheIterationCount()
		{
			Generic generic = Measured();
			GenericResults r = generic.Results;
			var traces = typeof(GenericResults).GetMethods().Where(g => g.ReturnType == typeof(TraceData)).ToList();
			// GenericResults has 22 trace methods. Those taking a parameter are called with Live.
			Assert.Equal(22, traces.Count);
			foreach (var g in traces)
			{
				var trace = (TraceData)g.Invoke(r, g.GetParameters().Length == 0 ? null : new object[] { ResultType.Live });
				// Each trace has N points, with x equal to the sample index and every y equal to
				// the -10 reference level.
				Assert.Equal(new double[] { N, 10 }, new[] { trace.XData.Length, trace.XData[10] });
				Assert.All(trace.YData, y => Assert.Equal(-10, y, 3));
			}
			generic.StartMeasurement();
			// Measured's run plus this one make the Live count 2.
			Assert.Equal(2, r.GetIterationCount(Power, ResultType.Live));
			// Each named bit is reset: Mean reads 0, and Live restarts, reading 1 after the next
			// run.
			generic.Measurement.ResetIterationCount(Power, ResultType.Live | ResultType.Mean);
			Assert.Equal(0, r.GetIterationCount(Power, ResultType.Mean));
			generic.StartMeasurement();
			Assert.Equal(1, r.GetIterationCount(Power, ResultType.Live));
			// All with ResultType.All resets every count, so a single run leaves Ccdf's Mean count
			// at 1.
			generic.Measurement.ResetIterationCount(GenericMeasId.All, ResultType.All);
			generic.StartMeasurement();
			Assert.Equal(1, r.GetIterationCount(GenericMeasId.Ccdf, ResultType.Mean));
		}

		[Fact]
		public void CaptureDataHandsOutSavesAndClearsTheSamples()
		{
			GenericCaptureData capture = Measured(-20, m => m.CentreFrequency = 1.5e9).Results.CaptureData;
			Assert.Equal(1.5e9, capture.CentreFrequency);
			capture.GetIQData(out float[] i, out float[] q);
			Assert.Equal(new[] { N, N }, new[] { i.Length, capture.GetIQDataLength() });
			Assert.Equal(new[] { 0.1f, 0 }, new[] { (float)Math.Round(i[5], 6), q[5] });
			string path = Path.GetTempFileName();
			try
			{
				capture.Save(path);
				string[] lines = File.ReadAllLines(path);
				Assert.Equal(N, lines.Length);
				Assert.Equal("0.1,0", lines[0]);
			}
			finally { File.Delete(path); }
			capture.Clear();
			Assert.Equal(0, capture.GetIQDataLength());
			// After Clear the capture is empty, and Save fails with NoResultAvailable.
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => capture.Save(path)));
		}

		[Fact]
		public void ErrorTextComesFromTheDll()
		{
			var generic = new Generic();
			// Codes from each enum, and plain ints, go into the same DLL text.
			Assert.Equal("afMeasureGenericDll error -16437", Generic.GetErrorMsg(GenericError.InvalidStandardType));
			Assert.Equal("afMeasureGenericDll error -7", Generic.GetErrorMsg(MeasureError.NoResultAvailable));
			Assert.Equal("afMeasureGenericDll error 16384", Generic.GetErrorMsg(GenericWarning.MeasurementNotSynchronised));
			Assert.Equal("afMeasureGenericDll error 1", Generic.GetErrorMsg(MeasureWarning.ParameterConflicted));
			Assert.Equal("afMeasureGenericDll error 12", Generic.GetErrorMsg(12));
			// The bits-per-symbol indexer refuses modulation type -1, and the exception carries
			// the text for its code.
			var e = Assert.Throws<GenericErrorException>(() => generic.Measurement.NumBitsPerSymbol[(GenericModType)(-1)]);
			Assert.Equal(GenericError.InvalidModulationType, e.ErrorCode);
			Assert.Equal("afMeasureGenericDll error -16384", e.Message);
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			Generic generic = Measured();
			GenericMeasurement m = generic.Measurement;
			GenericResults r = generic.Results;
			// The second DestroyObject is not counted. With m also destroyed, r still holds the
			// handle and reads -10; only after r goes does m fail with InvalidObject.
			generic.DestroyObject();
			generic.DestroyObject();
			m.DestroyObject();
			Assert.Equal(-10, r.Power, 3);
			r.DestroyObject();
			Assert.Equal(MeasureError.InvalidObject, Fails(() => _ = m.RefLevel));
		}
	}
}
