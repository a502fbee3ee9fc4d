/*
 * Exercises the LteTdd measurement wrapper around afMeasureLteTddDll. It covers loading by path
 * and minimum version, digitizer assignment and what StartMeasurement requires, configuration
 * round trips, and PUSCH and PUCCH slot allocation. It also covers conflict events, run modes and
 * input loss, results, capture data, error text and release of the shared handle. Ready builds an
 * object that can start at once; Error reduces a thrown error to its code, and Text builds the
 * expected message for a code. Measured values follow the DUT output level, -10 from Ready unless
 * changed, and counts and lengths are 1024.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class LteTddMeasureTests
	{
		const LteTddMeasID Power = LteTddMeasID.AveragePower;
		const LteTddParamId Centre = LteTddParamId.CentreFrequency;

		static string Dll(params string[] dirs) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(dirs), "afMeasureLteTddDll.dll"); }

		/// <summary>
		/// Assigns a digitizer and enables AveragePower, the two things StartMeasurement checks
		/// for. It then sets the -10 level and 2.6 GHz centre that the result tests expect back.
		/// </summary>
		static LteTdd Ready()
		{
			var t = new LteTdd();
			t.AssignDigitizerByInstance(new IntPtr(1));
			t.Measurement.SetEnabled(Power, true);
			t.Measurement.DUTOutputLevel = -10;
			t.Measurement.CentreFrequency = 2.6e9;
			return t;
		}

		static MeasureError Error(Action a) { return Assert.Throws<MeasurementErrorException>(() => a()).ErrorCode; }

		static string Text(int code) { return "afMeasureLteTddDll error " + code; }

		/// <summary>
		/// Checks that o has exactly count read-write properties, then sets each to a distinct
		/// value and reads it back. Enums take their last member, bools true, ints k + 1 and others
		/// k + 1.5, so property 0 as a double gets 1.5.
		/// </summary>
		static void RoundTrip(object o, int count)
		{
			var props = o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			Assert.Equal(count, props.Length);
			for (int k = 0; k < props.Length; k++)
			{
				Type t = props[k].PropertyType;
				object v = t.IsEnum ? Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1) : t == typeof(bool) ? true : Convert.ChangeType(k + (t == typeof(int) ? 1 : 1.5), t);
				props[k].SetValue(o, v);
				Assert.Equal(v, props[k].GetValue(o));
			}
		}

		[Fact]
		public void LoadTakesAPathAndAMinimumVersionOnce()
		{
			Isolated.Run(() =>
			{
				// Asking for error text before any load fails. Within the same Isolated.Run a
				// missing path then loads without error, as the library is already loaded; the
				// third case shows the same path failing when it is the first load.
				Assert.Equal("Measurement Library DLL not loaded", Assert.Throws<MeasurementException>(() => LteTdd.GetErrorMsg(-5)).Message);
				new LteTdd(Dll(), new Version(1, 0, 0, 0)).DestroyObject();
				new LteTdd(Dll("missing")).DestroyObject();
			});
			Isolated.Run(() => Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", Assert.Throws<MeasurementException>(() => new LteTdd(new Version(1, 0, 0, 1))).Message));
			Isolated.Run(() => Assert.Equal("Cannot load " + Dll("missing"), Assert.Throws<MeasurementException>(() => new LteTdd(Dll("missing"), null)).Message));
		}

		[Fact]
		public void StartNeedsADigitizerAndAMeasurementAndResetForgetsThem()
		{
			var t = new LteTdd();
			Assert.Equal(new Version(1, 0, 0, 0), t.GetVersion());
			// Without a digitizer StartMeasurement fails first, and with one assigned but nothing
			// enabled it fails with NoMeasurementsEnabled.
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(t.StartMeasurement));
			t.AssignDigitizerByResource("", "PXI::1", true);
			Assert.True(t.RFReferenceLocked && t.DigitizerReferenceLocked);
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Error(t.StartMeasurement));
			t.Measurement.SetEnabled(Power, true);
			t.StartMeasurement();
			t.UnassignDigitizerByInstance();
			Assert.False(t.DigitizerReferenceLocked);
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(t.StartMeasurement));
			t.AssignDigitizerByInstance(new IntPtr(5));
			t.StartMeasurement();
			// Reset clears results and enabled measurements and also drops the digitizer, so
			// starting fails again.
			t.Reset();
			Assert.False(t.ResultsAvailable || t.Measurement.GetEnabled(Power));
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, Error(t.StartMeasurement));
			t.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var t = new LteTdd();
			LteTddMeasurement m = t.Measurement;
			// The expected counts pin the number of read-write properties on the measurement, the
			// LteTdd object and each channel object.
			RoundTrip(m, 54);
			RoundTrip(t, 1);
			RoundTrip(m.Pusch[3], 4);
			RoundTrip(m.Pucch[2], 2);
			RoundTrip(m.Srs, 3);
			RoundTrip(m.Prach, 4);
			// Slot 4 was never touched, so it reads back the default 0.
			Assert.Equal(0, m.Pusch[4].NumberOfResBlocks);

			var units = new[] { LteTddSpectrumMaskLevelUnit.dBm, LteTddSpectrumMaskLevelUnit.dBm };
			m.SetSpectrumMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -20f, -30f }, units, new[] { 30e3, 1e6 });
			m.GetSpectrumMaskUserDefined(out double[] f, out float[] l, out var u, out double[] bw);
			Assert.Equal(new object[] { 2e6, -30f, units[1], 1e6 }, new object[] { f[1], l[1], u[1], bw[1] });
			m.SetAclrConfig(new[] { 4.5e6, 3.84e6, 3.84e6 }, new[] { 0, -5e6, 5e6 }, new[] { 0.1f, 0.2f, 0.3f });
			m.GetAclrConfig(out bw, out f, out l);
			Assert.Equal(new[] { 0, -5e6, 5e6 }, f);
			Assert.Equal(new[] { 0.1f, 0.2f, 0.3f }, l);
			m.SetUplinkSpectrumFlatnessUpperUserLimits(new[] { -300, 300 }, new[] { 4f, 5f });
			m.SetUplinkSpectrumFlatnessLowerUserLimits(new[] { 7 }, new[] { -6f });
			m.GetUplinkSpectrumFlatnessUpperUserLimits(out int[] carriers, out l);
			Assert.Equal(new[] { -300, 300 }, carriers);
			m.GetUplinkSpectrumFlatnessLowerUserLimits(out carriers, out l);
			Assert.Equal(new[] { -6f }, l);

			const LteTddMeasID evm = LteTddMeasID.EvmRms;
			m.SetEnabled(evm, true);
			Assert.True(m.GetEnabled(evm));
			m.SetResultTypes(evm, ResultType.Mean);
			Assert.Equal(ResultType.Mean, m.GetResultTypes(evm));
			Assert.Equal(ResultType.Live | ResultType.Mean, m.GetValidResultTypes(evm));
			m.SetMaxIterationCount(evm, ResultType.Mean, 20);
			Assert.Equal(20, m.GetMaxIterationCount(evm, ResultType.Mean));
			m.SetStatisticsOptions(evm, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, m.GetStatisticsOptions(evm, ResultType.Mean));
			// All reaches every id, and a Set reaches each ResultType bit it holds
			m.SetEnabled(LteTddMeasID.All, true);
			m.SetMaxIterationCount(LteTddMeasID.All, ResultType.Live, 7);
			m.SetMaxIterationCount(evm, ResultType.Live | ResultType.Mean, 9);
			m.SetStatisticsOptions(evm, ResultType.All, StatisticsOptions.Rolling);
			// Power's Live count comes from the All call, 7, evm's Mean count from the Live|Mean
			// call, 9, and MaxHold from the ResultType.All call.
			Assert.Equal(new object[] { true, 7, 9, StatisticsOptions.Rolling }, new object[] { m.GetEnabled(Power),
				m.GetMaxIterationCount(Power, ResultType.Live), m.GetMaxIterationCount(evm, ResultType.Mean), m.GetStatisticsOptions(evm, ResultType.MaxHold) });
			m.SetEnabled(LteTddMeasID.All, false);
			Assert.False(m.GetEnabled(evm));
			t.DestroyObject();
		}

		[Fact]
		public void ASlotHoldsOnePuschOrPucchUntilDeleted()
		{
			var t = new LteTdd();
			LteTddMeasurement m = t.Measurement;
			// Arguments are slot, resource block offset, number of blocks, modulation and Dmrs2,
			// matching the readback below.
			m.PuschAddWithParams(1, 2, 3, LteTddModulationType.ModulationType_64Qam, 4);
			LteTddPusch p = m.Pusch[1];
			Assert.Equal(new object[] { 2, 3, LteTddModulationType.ModulationType_64Qam, 4 }, new object[] { p.ResBlockOffset, p.NumberOfResBlocks, p.ModulationType, p.Dmrs2 });
			m.PucchAdd(2);
			m.Pucch[2].Format = LteTddPucchFormat.Format2b;
			// A slot holds one channel type, and adding the other type to an occupied slot fails
			// with an error naming what holds it.
			Assert.Equal(LteTddError.SlotAlreadyAllocatedAsPucch, Assert.Throws<LteTddErrorException>(() => m.PuschAdd(2)).ErrorCode);
			Assert.Equal(LteTddError.SlotAlreadyAllocatedAsPusch, Assert.Throws<LteTddErrorException>(() => m.PucchAdd(1)).ErrorCode);
			m.PuschDelete(1);
			// After the delete, the held slot object reads defaults instead of failing, and the
			// freed slot 1 can take a PUCCH.
			Assert.Equal(0, p.NumberOfResBlocks);
			m.PucchAdd(1);
			m.PucchDelete(2);
			// Deleting resets the PUCCH format to Format1 and frees slot 2 for a PUSCH.
			Assert.Equal(LteTddPucchFormat.Format1, m.Pucch[2].Format);
			m.PuschAdd(2);
			t.DestroyObject();
		}

		[Fact]
		public void CentreFrequencyOutOfRangeConflictsUntilSetBack()
		{
			LteTdd t = Ready();
			LteTddMeasurement m = t.Measurement;
			var seen = new List<string>();
			// Handlers are raised in the order asserted below: the general parameter event, the
			// per-parameter handler, the measurement handler, then the Warning event.
			m.ParameterConflict += (s, e) => seen.Add(e.ParameterId + " " + e.State);
			m.AddParameterConflictHandler(Centre, (s, e) => seen.Add("id " + e.State));
			m.AddMeasurementConflictHandler(Power, (s, e) => seen.Add(e.MeasurementId + " " + e.State));
			t.Warning += (s, e) => seen.Add(e.Warning.ToString());

			// 6.5 GHz is out of range, so CentreFrequency and AveragePower both become invalid and
			// are tied to conflict 3, and StartMeasurement then refuses with MeasurementConflicts.
			m.CentreFrequency = 6.5e9;
			Assert.Equal(new[] { "CentreFrequency True", "id True", "AveragePower True", "ParameterConflicted" }, seen);
			Assert.False(m.GetParameterValidity(Centre) || m.GetMeasurementValidity(Power));
			Assert.Equal(new[] { 3 }, m.GetParameterConflicts(Centre));
			Assert.Equal(new[] { 3 }, m.GetMeasurementConflicts(Power));
			Assert.Equal(new[] { Centre }, m.GetParametersAssociatedWithConflict(3));
			Assert.Equal(MeasureError.MeasurementConflicts, Error(t.StartMeasurement));

			seen.Clear();
			// Setting a valid frequency raises the same three handlers with state False and no
			// warning, and the measurement can start again.
			m.CentreFrequency = 2e9;
			Assert.Equal(new[] { "CentreFrequency False", "id False", "AveragePower False" }, seen);
			Assert.True(m.GetParameterValidity(Centre) && m.GetMeasurementValidity(Power));
			t.StartMeasurement();
			t.DestroyObject();
		}

		[Fact]
		public void RunRaisesItsEventsAndTheInputLossLowersThePower()
		{
			LteTdd t = Ready();
			var seen = new List<string>();
			double asked = 0;
			// The loss handler receives the centre frequency and returns 3 dB, which lowers the
			// -10 result to -13. With InputOffset 0.5 the total input offset becomes 3.5.
			GetLossHandler loss = (s, e) => { asked = e.Frequency; return 3f; };
			t.ResultsSetAvailable += (s, e) => seen.Add("results");
			t.MeasurementAborted += (s, e) => seen.Add("aborted");
			t.GetInputLoss += loss;
			Assert.False(t.ResultsAvailable || t.NewResultsAvailable);

			// In Continuous mode the run state stays true after StartMeasurement returns and ends
			// with AbortMeasurement, whose event follows the results event.
			t.RunMode = RunMode.Continuous;
			t.StartMeasurement();
			Assert.True(t.Measurement.RunState);
			Assert.Equal(CaptureState.Idle, t.Measurement.CaptureState);
			Assert.True(t.ResultsAvailable && t.NewResultsAvailable);
			Assert.Equal(2.6e9, asked);
			Assert.Equal(-13, t.Results.AveragePower, 3);
			t.Measurement.InputOffset = 0.5f;
			Assert.Equal(3.5f, t.Measurement.TotalInputOffset);
			t.AbortMeasurement();
			Assert.False(t.Measurement.RunState);
			Assert.Equal(new[] { "results", "aborted" }, seen);

			t.GetInputLoss -= loss;
			// Without the loss handler and in Single mode the run ends within the call, and power
			// reads the plain -10.
			t.RunMode = RunMode.Single;
			t.StartMeasurement();
			Assert.False(t.Measurement.RunState);
			Assert.Equal(-10, t.Results.AveragePower, 3);
			t.DestroyObject();
		}

		/// <summary>Reads every result property and method (index and ResultType 1) of r.</summary>
		static void AllResults(LteTddResults r)
		{
			// Value-type properties are checked directly. Attributed methods are invoked with 1
			// for int and enum arguments and null for out parameters, and both the return value
			// and any array filled through an out parameter are checked.
			foreach (var p in typeof(LteTddResults).GetProperties().Where(p => p.PropertyType.IsValueType))
				Check(p.Name, p.GetValue(r));
			foreach (var m in typeof(LteTddResults).GetMethods().Where(m => m.IsDefined(typeof(LteTdd.LteTddResultAttribute))))
			{
				object[] args = m.GetParameters().Select(p => p.IsOut ? null : p.ParameterType == typeof(int) ? 1 : Enum.ToObject(p.ParameterType, 1)).ToArray();
				object v = m.Invoke(r, args);
				foreach (object o in args.Where(a => a is Array).Prepend(v).Where(o => o != null))
					Check(m.Name, o);
			}
			Assert.Equal(1024, r.ChannelRBCount[LteTddSubcarrierContentType.Pusch]);
			Assert.Equal(-10, r.ChannelPower[LteTddSubcarrierContentType.Srs], 3);
		}

		static void Check(string name, object v)
		{
			// Trace X values equal the sample index, arrays must hold 1024 entries checked one by
			// one, and bools must be true except ADCOverloaded, which must be false.
			if (v is TraceData trace) { Assert.Equal(1023, trace.XData[1023]); Check(name, trace.YData); }
			else if (v is Array a) { Assert.Equal(1024, a.Length); foreach (object o in a) Check(name, o); }
			else if (v is PassFailResult pass) Assert.Equal(PassFailResult.Pass, pass);
			else if (v is int || v is Enum) Assert.Equal(1024, Convert.ToInt32(v));
			else if (v is bool b) Assert.True(b != (name == "ADCOverloaded"), name);
			else Assert.Equal(-10, Convert.ToDouble(v), 3);
		}

		[Fact]
		public void ResultsComeFromTheCaptureLiveAndAsASet()
		{
			LteTdd t = Ready();
			// No result set exists before the first run.
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => t.GetResultsSet()));
			t.StartMeasurement();
			// Two runs give a Live iteration count of 2, and taking a set below clears
			// NewResultsAvailable.
			t.StartMeasurement();
			Assert.True(t.NewResultsAvailable);
			LteTddResults set = t.GetResultsSet();
			Assert.False(t.NewResultsAvailable);
			LteTddResults copy = set.GetDuplicateResults();
			foreach (LteTddResults r in new[] { t.Results, set, copy })
				AllResults(r);
			Assert.Equal(1024, t.Measurement.GetSupportedOperatingBands().Length);
			Assert.Equal(2, t.Results.GetIterationCount(Power, ResultType.Live));
			// Resetting only Live leaves Mean counting on, so after one more run Live is 1 and
			// Mean is 3.
			t.Measurement.ResetIterationCount(Power, ResultType.Live);
			t.Measurement.DUTOutputLevel = -20;
			t.StartMeasurement();
			Assert.Equal(1, t.Results.GetIterationCount(Power, ResultType.Live));
			Assert.Equal(3, t.Results.GetIterationCount(Power, ResultType.Mean));
			// the duplicate keeps the results it was taken from
			Assert.Equal(new[] { -20.0, -10 }, new[] { Math.Round(t.Results.AveragePower, 3), Math.Round(copy.AveragePower, 3) });
			// Resetting all ids and all result types makes EvmRms Mean count 1 after the next run.
			t.Measurement.ResetIterationCount(LteTddMeasID.All, ResultType.All);
			t.StartMeasurement();
			Assert.Equal(1, t.Results.GetIterationCount(LteTddMeasID.EvmRms, ResultType.Mean));
			t.DestroyObject();
		}

		[Fact]
		public void CaptureDataHoldsTheCapturedTone()
		{
			LteTdd t = Ready();
			t.StartMeasurement();
			LteTddCaptureData c = t.Results.CaptureData;
			c.GetIQData(out float[] i, out float[] q);
			Assert.Equal(1024, i.Length);
			Assert.Equal(2.6e9, c.CentreFrequency);
			string file = Path.GetTempFileName();
			// Save writes one I,Q line per sample. The first line, 0.316228,0, equals 10^(-10/20),
			// the -10 level as an amplitude, with Q at 0.
			c.Save(file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			Assert.Equal(1024, lines.Length);
			Assert.Equal("0.316228,0", lines[0]);
			// After Clear the capture is empty, and saving it fails with NoResultAvailable.
			c.Clear();
			Assert.Equal(0, c.GetIQDataLength());
			Assert.Equal(MeasureError.NoResultAvailable, Error(() => c.Save(file)));
			t.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var t = new LteTdd();
			// In this library TriggerDelayOutOfRange is -16388, MeasurementConflicts -8 and
			// NoResultAvailable -7, and the ADCOverload warning has the positive code 2.
			// FailToSync is -0x4021, that is -16417.
			Assert.Equal(Text(-16388), LteTdd.GetErrorMsg(LteTddError.TriggerDelayOutOfRange));
			Assert.Equal(Text(-8), LteTdd.GetErrorMsg(MeasureError.MeasurementConflicts));
			Assert.Equal(Text(2), LteTdd.GetErrorMsg(MeasureWarning.ADCOverload));
			Assert.Equal(Text(-3), LteTdd.GetErrorMsg(-3));
			var typed = new LteTddErrorException(LteTddError.FailToSync);
			Assert.Equal(LteTddError.FailToSync, typed.ErrorCode);
			Assert.Equal(Text(-0x4021), typed.Message);
			var e = Assert.Throws<MeasurementErrorException>(() => t.Results.FreqError);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			Assert.Equal(Text(-7), e.Message);
			t.DestroyObject();
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			var t = new LteTdd();
			LteTddMeasurement m = t.Measurement;
			LteTddResults r = t.Results;
			// The object, its Measurement and its Results share a handle released only when all
			// three have called DestroyObject. The second call on m counts once, so m still works
			// until r is destroyed; after that, use fails with InvalidObject.
			t.DestroyObject();
			m.DestroyObject();
			m.DestroyObject();
			m.HeadroomLevel = 4;
			Assert.Equal(4, m.HeadroomLevel);
			r.DestroyObject();
			Assert.Equal(MeasureError.InvalidObject, Error(() => _ = m.HeadroomLevel));

			var u = new LteTdd();
			LteTddMeasurement um = u.Measurement;
			// Forcing releases the handle at once, and a later DestroyObject on the kept
			// Measurement does not throw.
			u.DestroyObject(true);
			Assert.Equal(MeasureError.InvalidObject, Error(() => _ = um.CellID));
			um.DestroyObject();
		}
	}
}
