/*
 * Covers the WMan OFDMA measurement wrapper that runs against an assigned digitizer. It covers
 * loading its DLL, the start rules and reference lock flags, read-back of measurement, uplink and
 * downlink settings, and zones and bursts whose ids the DLL hands back. It also covers
 * centre-frequency conflicts and their events, and runs with their result, abort and input-loss
 * events. The rest covers results as properties, sets, zone and burst subsets and traces, captured
 * IQ, error text, and the shared handle. Ready gives a start-ready object with every measurement
 * enabled at -10 and 3.5 GHz, and the result checks compare against that level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;
using Xunit;
using MeasId = Fenmenia.PXI.Measure.WManOfdmaMeasId;

namespace Fenmenia.PXI.Tests
{
	public class WManOfdmaMeasureTests
	{
		/// <summary>Digitizer assigned, all measurements enabled, -10 dB at 3.5 GHz.</summary>
		static WManOfdma Ready()
		{
			var m = new WManOfdma();
			// A raw handle serves as the digitizer. Every id is enabled, so any result can be read
			// after one start.
			m.AssignDigitizerByInstance(new IntPtr(1));
			m.Measurement.SetEnabled(MeasId.All, true);
			m.Measurement.RefLevel = -10;
			m.Measurement.CentreFrequency = 3.5e9;
			return m;
		}

		[Fact]
		public void LoadsTheDllOnceWithPathAndMinimumVersion()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<MeasurementException>(() => new WManOfdma(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				// A relative path with no file behind it fails, and the path is echoed in the
				// message.
				var e = Assert.Throws<MeasurementException>(() => new WManOfdma("nowhere/afMeasureWManOfdmaDll.dll"));
				Assert.Equal("Cannot load nowhere/afMeasureWManOfdmaDll.dll", e.Message);
			});
			Isolated.Run(() =>
			{
				// Path and minimum version together load the DLL, which reports 1.0.0.0.
				var m = new WManOfdma(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureWManOfdmaDll.dll"), new Version(1, 0));
				Assert.Equal(new Version(1, 0, 0, 0), m.GetVersion());
				m.DestroyObject();
			});
		}

		[Fact]
		public void StartsOnlyWithADigitizerAndAnEnabledMeasurement()
		{
			var m = new WManOfdma();
			// With no digitizer the start fails, and the message is the DLL's text for -16.
			var e = Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, e.ErrorCode);
			Assert.Equal("afMeasureWManOfdmaDll error -16", e.Message);
			// Both lock flags read false before a digitizer is assigned; assigning by resource
			// makes both true.
			Assert.False(m.RFReferenceLocked);

			m.AssignDigitizerByResource("LO", "RF", true);
			Assert.True(m.RFReferenceLocked && m.DigitizerReferenceLocked);
			// No measurement is enabled yet, so the start fails with NoMeasurementsEnabled.
			e = Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			Assert.Equal(MeasureError.NoMeasurementsEnabled, e.ErrorCode);
			m.Measurement.SetEnabled(MeasId.OBW, true);
			m.StartMeasurement();

			// Unassigning makes the start fail again, and reassigning by handle restores it.
			m.UnassignDigitizerByInstance();
			Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			m.AssignDigitizerByInstance(new IntPtr(1));
			m.StartMeasurement();
			m.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var m = new WManOfdma();
			var setup = m.Measurement;
			int k = 0;
			// Each setting is written and read back at once. Example: the fifth setting gets 5 as
			// an int and 5.5 as any other converted type. An enum gets its last member.
			foreach (object part in new object[] { setup, setup.Uplink, setup.Downlink })
				foreach (var p in part.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
				{
					k++;
					object value = p.PropertyType.IsEnum ? Enum.GetValues(p.PropertyType).Cast<object>().Last()
						: Convert.ChangeType(k + 0.5 * (p.PropertyType == typeof(int) ? 0 : 1), p.PropertyType);
					p.SetValue(part, value);
					Assert.Equal(value, p.GetValue(part));
				}
			// The writable settings number 26 on the measurement and 6 each on uplink and
			// downlink.
			Assert.Equal(26 + 6 + 6, k);
			m.RunMode = RunMode.RepeatNTimes;
			Assert.Equal(RunMode.RepeatNTimes, m.RunMode);

			const MeasId id = MeasId.Ccdf;
			setup.SetEnabled(id, true);
			Assert.True(setup.GetEnabled(id));
			const ResultType types = ResultType.Live | ResultType.Mean;
			setup.SetResultTypes(id, types);
			Assert.Equal(types, setup.GetResultTypes(id));
			// For Ccdf, the valid result types read back exactly as the chosen Live | Mean.
			Assert.Equal(types, setup.GetValidResultTypes(id));
			setup.SetMaxIterationCount(id, ResultType.Mean, 5);
			Assert.Equal(5, setup.GetMaxIterationCount(id, ResultType.Mean));
			setup.SetStatisticsOptions(id, ResultType.Mean, StatisticsOptions.Rolling);
			Assert.Equal(StatisticsOptions.Rolling, setup.GetStatisticsOptions(id, ResultType.Mean));
			// All reaches every id, and a Set reaches each ResultType bit it holds
			setup.SetEnabled(MeasId.All, true);
			// Through All, 7 reaches OBW's Live count. Setting 9 on Live | Mean reaches Ccdf's
			// Mean, and Rolling on All reaches MaxHold.
			setup.SetMaxIterationCount(MeasId.All, ResultType.Live, 7);
			setup.SetMaxIterationCount(id, ResultType.Live | ResultType.Mean, 9);
			setup.SetStatisticsOptions(id, ResultType.All, StatisticsOptions.Rolling);
			Assert.Equal(new object[] { true, 7, 9, StatisticsOptions.Rolling }, new object[] { setup.GetEnabled(MeasId.OBW),
				setup.GetMaxIterationCount(MeasId.OBW, ResultType.Live), setup.GetMaxIterationCount(id, ResultType.Mean), setup.GetStatisticsOptions(id, ResultType.MaxHold) });
			setup.SetEnabled(MeasId.All, false);
			Assert.False(setup.GetEnabled(id));

			setup.SetSpectralMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -30f, -40f });
			setup.GetSpectralMaskUserDefined(out double[] freqs, out float[] levels);
			Assert.Equal(new[] { 1e6, 2e6 }, freqs);
			Assert.Equal(new[] { -30f, -40f }, levels);
			// One frequency against two levels is refused with MeasurementException.
			Assert.Throws<MeasurementException>(() => setup.SetSpectralMaskUserDefined(new[] { 1e6 }, new[] { -30f, -40f }));
			setup.SetSpectralFlatnessUpperUserLimits(new[] { 1, 2 }, new[] { 2f, 4f });
			setup.SetSpectralFlatnessLowerUserLimits(new[] { -1 }, new[] { -2f });
			// With 10 as the last argument, exactly the two stored upper limits come back. With 1,
			// the single lower carrier comes back.
			setup.GetSpectralFlatnessUpperUserLimits(out int[] carriers, out float[] limits, 10);
			Assert.Equal(new[] { 2f, 4f }, limits);
			setup.GetSpectralFlatnessLowerUserLimits(out carriers, out limits, 1);
			Assert.Equal(new[] { -1 }, carriers);
			m.DestroyObject();
		}

		[Fact]
		public void ZonesAndBurstsAreAddedConfiguredAndDeletedById()
		{
			var m = new WManOfdma();
			var down = m.Measurement.Downlink;
			// AddZone returns the new id, so the second downlink zone gets 2. The uplink's first
			// zone is later deleted as 1.
			int zone = down.AddZone(WManOfdmaZoneType.Pusc, 12, 1, 3);
			Assert.Equal(2, down.AddZone(WManOfdmaZoneType.Pusc, 4, 13, 0));
			var z = down.Zone[zone];
			z.PrbsID = 2;
			Assert.Equal(new[] { 12, 1, 3, 2 }, new[] { z.NumSymbols, z.SymbolOffset, z.PermBase, z.PrbsID });
			// Burst ids are handed back from 1 within a zone. The arguments are symbols,
			// subchannels, symbol offset, subchannel offset and modulation.
			Assert.Equal(1, z.AddBurst(6, 10, 0, 0, WManOfdmaModulationType.ModulationType_64Qam));
			int burst = z.AddBurst(2, 4, 6, 10, WManOfdmaModulationType.ModulationType_16Qam);
			var b = z.Burst[burst];
			Assert.Equal(new[] { 2, 4, 6, 10 }, new[] { b.NumSymbols, b.NumSubchannels, b.SymbolOffset, b.SubchannelOffset });

			// Deleting the second burst invalidates only its object: burst 1 still reads 6
			// symbols.
			z.DeleteBurst(burst);
			var e = Assert.Throws<WManOfdmaErrorException>(() => b.NumSymbols);
			Assert.Equal(WManOfdmaError.InvalidZoneBurstID, e.ErrorCode);
			Assert.Equal(6, z.Burst[1].NumSymbols);
			z.DeleteAllBursts();
			// After DeleteAllBursts, even a write to burst 1 throws.
			Assert.Throws<WManOfdmaErrorException>(() => z.Burst[1].Measure = false);
			// Deleting one zone leaves the other one intact: zone 2 still reads 4 symbols.
			down.DeleteZone(zone);
			e = Assert.Throws<WManOfdmaErrorException>(() => z.PermBase);
			Assert.Equal(WManOfdmaError.InvalidZoneID, e.ErrorCode);
			Assert.Equal(4, down.Zone[2].NumSymbols);
			down.DeleteAllZones();
			Assert.Throws<WManOfdmaErrorException>(() => down.Zone[2].NumSymbols);

			var up = m.Measurement.Uplink;
			var u = up.Zone[up.AddZone(WManOfdmaZoneType.Pusc, 9, 0, 5)];
			// The uplink AddBurst takes one argument fewer than the downlink form. The first reads
			// back as NumSymbols (3) and the third as SubchannelOffset (2).
			var ub = u.Burst[u.AddBurst(3, 0, 2, WManOfdmaModulationType.ModulationType_Qpsk)];
			Assert.Equal(new[] { 3, 2 }, new[] { ub.NumSymbols, ub.SubchannelOffset });
			// Deleting uplink zone 1 also invalidates the burst object taken from it.
			up.DeleteZone(1);
			Assert.Throws<WManOfdmaErrorException>(() => ub.NumSymbols);
			m.DestroyObject();
		}

		[Fact]
		public void CentreFrequencyOutsideTheDeviceConflictsUntilSetBack()
		{
			var m = Ready();
			var setup = m.Measurement;
			var seen = new List<string>();
			// All listeners write into one list. Here an OBW measurement-conflict handler is
			// checked beside the parameter event, the parameter handler and the warning.
			setup.ParameterConflict += (s, a) => seen.Add("event " + a.ParameterId + " " + a.State);
			setup.AddParameterConflictHandler(WManOfdmaParamId.CentreFrequency, (s, a) => seen.Add("handler " + a.State));
			setup.AddMeasurementConflictHandler(MeasId.OBW, (s, a) => seen.Add("meas " + a.MeasurementId + " " + a.State));
			m.Warning += (s, a) => seen.Add("warning " + a.Warning);

			// At 7 GHz the parameter event, the parameter handler and the OBW handler report True
			// in that order, followed by the ParameterConflicted warning.
			setup.CentreFrequency = 7e9;
			Assert.Equal(new[] { "event CentreFrequency True", "handler True", "meas OBW True", "warning ParameterConflicted" }, seen);
			Assert.False(setup.GetParameterValidity(WManOfdmaParamId.CentreFrequency));
			// The conflict gets id 2. It is linked to CentreFrequency and also listed against the
			// OBW measurement.
			Assert.Equal(new[] { 2 }, setup.GetParameterConflicts(WManOfdmaParamId.CentreFrequency));
			Assert.Equal(new[] { WManOfdmaParamId.CentreFrequency }, setup.GetParametersAssociatedWithConflict(2));
			Assert.False(setup.GetMeasurementValidity(MeasId.OBW));
			Assert.Equal(new[] { 2 }, setup.GetMeasurementConflicts(MeasId.OBW));
			var e = Assert.Throws<MeasurementErrorException>(() => m.StartMeasurement());
			Assert.Equal(MeasureError.MeasurementConflicts, e.ErrorCode);

			seen.Clear();
			// 2 GHz is accepted: the same three listeners report False, no warning follows, OBW is
			// valid again and the conflict list is empty.
			setup.CentreFrequency = 2e9;
			Assert.Equal(new[] { "event CentreFrequency False", "handler False", "meas OBW False" }, seen);
			Assert.True(setup.GetMeasurementValidity(MeasId.OBW));
			Assert.Empty(setup.GetParameterConflicts(WManOfdmaParamId.CentreFrequency));
			m.StartMeasurement();
			m.DestroyObject();
		}

		[Fact]
		public void RunsAndReportsThroughTheEvents()
		{
			var m = Ready();
			int available = 0, aborted = 0;
			double asked = 0;
			// The handler is kept in a variable so it can be removed after the first run.
			MeasurementResultsAvailableHandler onResults = (s, a) => available++;
			m.ResultsSetAvailable += onResults;
			m.MeasurementAborted += (s, a) => aborted++;
			// The handler records the frequency it is asked about and returns a loss of 3.
			m.GetInputLoss += (s, a) => { asked = a.Frequency; return 3; };
			Assert.False(m.ResultsAvailable);

			m.StartMeasurement();
			Assert.Equal(1, available);
			// The loss is asked for at the 3.5 GHz centre. The power drops to -10 - 3 = -13, and
			// TotalInputOffset reads 3.
			Assert.Equal(3.5e9, asked);
			Assert.Equal(-13, m.Results.PowerProfileAveragePower, 3);
			Assert.Equal(3, m.Measurement.TotalInputOffset);
			Assert.True(m.ResultsAvailable && m.NewResultsAvailable);
			m.GetResultsSet();
			Assert.False(m.NewResultsAvailable);
			// Once StartMeasurement returns, the capture is idle and RunState is false, yet
			// AbortMeasurement still raises one abort event.
			Assert.Equal(CaptureState.Idle, m.Measurement.CaptureState);
			Assert.False(m.Measurement.RunState);
			m.AbortMeasurement();
			Assert.Equal(1, aborted);

			m.ResultsSetAvailable -= onResults;
			m.StartMeasurement();
			// With the handler removed, another run leaves the count at 1.
			Assert.Equal(1, available);
			// Reset drops the results, so reading the peak power fails with NoResultAvailable.
			m.Reset();
			Assert.False(m.ResultsAvailable);
			var e = Assert.Throws<MeasurementErrorException>(() => m.Results.PowerProfilePeakPower);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			m.DestroyObject();
		}

		[Fact]
		public void ReadsResultsLiveAsSetsAndAsTraces()
		{
			var m = Ready();
			// Before any run, OBW gives NoResultAvailable.
			var e = Assert.Throws<MeasurementErrorException>(() => m.Results.OBW);
			Assert.Equal(MeasureError.NoResultAvailable, e.ErrorCode);
			var setup = m.Measurement;
			setup.LinkDirection = WManOfdmaLinkDirection.Downlink;
			// One downlink zone with one QPSK burst is set up before the run, so zone and burst
			// subsets exist in the results.
			int zone = setup.Downlink.AddZone(WManOfdmaZoneType.Pusc, 12, 1, 0);
			int burst = setup.Downlink.Zone[zone].AddBurst(6, 10, 0, 0, WManOfdmaModulationType.ModulationType_Qpsk);
			m.StartMeasurement();

			var results = m.GetResultsSet();
			// Every float or double property of the set equals -10. Every int property whose name
			// does not start with Zone equals 1024.
			foreach (var p in results.GetType().GetProperties())
			{
				if (p.PropertyType == typeof(float) || p.PropertyType == typeof(double))
					Assert.Equal(-10, Convert.ToDouble(p.GetValue(results)), 3);
				else if (p.PropertyType == typeof(int) && !p.Name.StartsWith("Zone"))
					Assert.Equal(1024, p.GetValue(results));
			}
			Assert.Equal(-10, results.GetOBW(ResultType.MaxHold), 3);
			Assert.True(results.SpectralMaskPassFail && results.ModAccSpectralFlatnessOverallPassFail);
			// A single run gives OBW a Live iteration count of 1.
			Assert.Equal(1, results.GetIterationCount(MeasId.OBW, ResultType.Live));
			TraceData trace = results.GetSpectrumForMaskTrace(ResultType.Live);
			// X equals the index and Y equals -10.
			Assert.Equal(3, trace.XData[3]);
			Assert.Equal(-10, trace.YData[3], 3);
			// The uplink query gives 1024 symbols per slot. The predefined 5 MHz mask has a point
			// at index 1023, and its level is -10.
			Assert.Equal(1024, setup.GetZoneNumSymbolsPerSlot(WManOfdmaLinkDirection.Uplink, WManOfdmaZoneType.Pusc));
			setup.GetSpectralMaskPreDefined(WManOfdmaBandwidth.Bandwidth_5_0MHz, out double[] maskFreqs, out float[] maskLevels);
			Assert.Equal(-10, maskLevels[1023], 3);

			// The zone and burst subsets carry the ids they were asked for; zone 9 was never
			// added, so fetching it throws.
			var zoneSet = results.GetZoneBurstResultsSet(zone, burst);
			Assert.Equal(new[] { zone, burst }, new[] { zoneSet.ZoneID, zoneSet.ZoneBurstID });
			Assert.Equal(zone, results.GetZoneResultsSet(zone).ZoneID);
			Assert.Throws<WManOfdmaErrorException>(() => results.GetZoneResultsSet(9));
			// The zone-burst lookup follows the current link direction. After switching to uplink,
			// the downlink ids fail.
			setup.LinkDirection = WManOfdmaLinkDirection.Uplink;
			Assert.Throws<WManOfdmaErrorException>(() => results.GetZoneBurstResultsSet(zone, burst));

			// copy is taken before the reference level drops to -20. The live results move to -20,
			// while copy and the earlier zoneSet stay at -10.
			var copy = m.Results.GetDuplicateResults();
			setup.RefLevel = -20;
			m.StartMeasurement();
			Assert.Equal(-20, m.Results.ModAccEvmRms, 3);
			Assert.Equal(-10, copy.ModAccEvmRms, 3);
			Assert.Equal(-10, zoneSet.GetModAccFreqError(ResultType.Live), 3);
			// After every count is reset, one run leaves Ccdf's Mean count at 1.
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
			Assert.Equal(3.5e9, capture.CentreFrequency);

			string file = Path.GetTempFileName();
			capture.Save(file);
			// The file holds 1024 identical lines, 0.316228,0, one per sample.
			Assert.Equal(Enumerable.Repeat("0.316228,0", 1024), File.ReadAllLines(file));
			File.Delete(file);
			capture.Clear();
			// Here Clear leaves a readable length of 0, whereas the WLan capture throws
			// NoResultAvailable after Clear.
			Assert.Equal(0, capture.GetIQDataLength());
			m.DestroyObject();
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			const string text = "afMeasureWManOfdmaDll error ";
			var m = new WManOfdma();
			// Common error codes, library errors, a library warning and a common warning all map
			// to the library name plus the number.
			Assert.Equal(text + "-7", WManOfdma.GetErrorMsg(MeasureError.NoResultAvailable));
			Assert.Equal(text + "-16513", WManOfdma.GetErrorMsg(WManOfdmaError.InvalidZoneID));
			Assert.Equal(text + "-16775", WManOfdma.GetErrorMsg(WManOfdmaError.WmanOfdmaAssignedDigitizerHasInsufficientBandwith));
			Assert.Equal(text + "16384", WManOfdma.GetErrorMsg(WManOfdmaWarning.MeasurementNotSynchronised));
			Assert.Equal(text + "2", WManOfdma.GetErrorMsg(MeasureWarning.ADCOverload));

			// Built from a code alone, the exception fills ErrorCode and takes the DLL text for
			// -16773.
			var typed = new WManOfdmaErrorException(WManOfdmaError.FailedToSynchronise);
			Assert.Equal(WManOfdmaError.FailedToSynchronise, typed.ErrorCode);
			Assert.Equal(text + "-16773", typed.Message);
			m.DestroyObject();
		}

		[Fact]
		public void SharedHandleIsReleasedOnce()
		{
			var m = new WManOfdma();
			var setup = m.Measurement;
			var results = m.Results;
			// Two DestroyObject calls on m count once. setup releases next, yet m.Measurement
			// still reads the -5 written through setup, and only after results releases does setup
			// fail with InvalidObject.
			m.DestroyObject();
			m.DestroyObject();
			setup.RefLevel = -5;
			setup.DestroyObject();
			Assert.Equal(-5, m.Measurement.RefLevel);
			results.DestroyObject();
			var e = Assert.Throws<MeasurementErrorException>(() => setup.RefLevel);
			Assert.Equal(MeasureError.InvalidObject, e.ErrorCode);

			var forced = new WManOfdma();
			var kept = forced.Measurement;
			// The forced release invalidates kept at once, so even a write throws.
			forced.DestroyObject(true);
			Assert.Throws<MeasurementErrorException>(() => kept.RefLevel = 1);
		}
	}
}
