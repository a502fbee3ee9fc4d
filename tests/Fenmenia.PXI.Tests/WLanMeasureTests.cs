/*
 * Exercises the WLan measurement wrapper from loading its DLL to releasing its handle. It covers
 * loading by path and minimum version, and the rule that a start needs both a digitizer and an
 * enabled measurement. It also covers reflective read-back of every writable setting,
 * per-measurement options and user limits, and parameter conflicts with the events they raise. The
 * rest covers runs with their events and input loss, results read live, as sets and as duplicates,
 * captured IQ, error text, and the handle shared by a WLan and its Measurement and Results
 * objects. Ready and Measured build the common starting state, and most result checks compare
 * against the reference level P.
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
	public class WLanMeasureTests
	{
		/// <summary>
		/// N is the length the assertions expect for sample counts, trace lengths, the burst length
		/// and the captured IQ arrays.
		/// </summary>
		const int N = 1024;
		/// <summary>
		/// P is the reference level that Ready sets. Scalar results, trace Y values and channel
		/// matrix magnitudes are all asserted against it to three decimals.
		/// </summary>
		const float P = -10;
		/// <summary>
		/// The one measurement that Ready enables, and the id the conflict and iteration-count
		/// checks refer to.
		/// </summary>
		const WLanMeasId Power = WLanMeasId.PowerProfileAveragePower;

		/// <summary>A WLan with the stand-in digitizer and one measurement enabled, at P dBm and 2.4 GHz.</summary>
		static WLan Ready()
		{
			var wlan = new WLan();
			// A Digitizer built from a non-zero handle is assigned. Without one, StartMeasurement
			// fails with DigitizerResourceUnavailable, as StartsOnlyWithADigitizerAndAMeasurement
			// shows.
			wlan.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			wlan.Measurement.SetEnabled(Power, true);
			wlan.Measurement.RefLevel = P;
			wlan.Measurement.CentreFrequency = 2.4e9;
			return wlan;
		}

		/// <summary>
		/// Ready plus one StartMeasurement, so results are already available for tests that read,
		/// duplicate or reset them.
		/// </summary>
		static WLan Measured()
		{
			WLan wlan = Ready();
			wlan.StartMeasurement();
			return wlan;
		}

		/// <summary>
		/// Runs the action and requires a MeasurementErrorException, returning its ErrorCode so a
		/// test compares codes in one expression. Any other exception, or none, fails the test.
		/// </summary>
		static MeasureError Fails(Action action) => Assert.Throws<MeasurementErrorException>(action).ErrorCode;

		/// <summary>
		/// One object implements both the combiner and the MAC handle interfaces. This lets the
		/// interface overloads of Assign3061ByInstance and AssignMacByInstance be called with a
		/// fixed handle.
		/// </summary>
		class Held : ICombinerHandle, IMacHandle { public IntPtr GetHandle() => new IntPtr(5); }

		[Fact]
		public void LoadsOnFirstUseRefusingAHigherVersionOrAPathWithoutTheDll()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<MeasurementException>(() => new WLan(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
				Assert.Throws<MeasurementException>(() => new WLan(new Version(9, 0)));
			});
			// A lower minimum of 1.0 is accepted, and GetVersion returns the full four-part
			// 1.0.0.0.
			Isolated.Run(() => Assert.Equal(new Version(1, 0, 0, 0), new WLan(new Version(1, 0)).GetVersion()));
			Isolated.Run(() =>
			{
				// Before any WLan is built inside this isolated run, even the static GetErrorMsg
				// throws, since nothing has loaded the DLL yet.
				Assert.Equal("Measurement Library DLL not loaded", Assert.Throws<MeasurementException>(() => WLan.GetErrorMsg(-5)).Message);
				// A path with no file behind it fails, with the path echoed in the message. The
				// DLL beside the test assembly then loads without throwing.
				var e = Assert.Throws<MeasurementException>(() => new WLan("/nowhere/afMeasureWLanDll.dll"));
				Assert.Equal("Cannot load /nowhere/afMeasureWLanDll.dll", e.Message);
				new WLan(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afMeasureWLanDll.dll"));
			});
		}

		[Fact]
		public void ResetForgetsSettingsAndResults()
		{
			WLan wlan = Measured();
			wlan.Reset();
			// Reset brings RefLevel back to 0 rather than to P. It also drops the results from
			// Measured, so reading one gives NoResultAvailable.
			Assert.Equal(0, wlan.Measurement.RefLevel);
			Assert.False(wlan.ResultsAvailable);
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = wlan.Results.PowerProfileAveragePower));
		}

		[Fact]
		public void StartsOnlyWithADigitizerAndAMeasurement()
		{
			var wlan = new WLan();
			// With no digitizer the start fails, and the message is the DLL's text for code -16.
			var e = Assert.Throws<MeasurementErrorException>(() => wlan.StartMeasurement());
			Assert.Equal(MeasureError.DigitizerResourceUnavailable, e.ErrorCode);
			Assert.Equal("afMeasureWLanDll error -16", e.Message);
			wlan.AssignDigitizerByResource("LO", "RF", true);
			// A digitizer alone is not enough: with nothing enabled the start fails with
			// NoMeasurementsEnabled.
			Assert.Equal(MeasureError.NoMeasurementsEnabled, Fails(wlan.StartMeasurement));
			wlan.Measurement.SetEnabled(Power, true);
			Action unassign = wlan.UnassignDigitizerByInstance, remove = () => wlan.DigitizerRemoveByIndex(2);
			// Each pair assigns a digitizer one way and releases it with the matching call. The
			// six ways are by resource, by raw handle and by Digitizer object, each either
			// assigned or added at index 2. The start must succeed while assigned and fail again
			// with DigitizerResourceUnavailable once released, so no route leaves a digitizer
			// attached.
			foreach (var (assign, release) in new (Action, Action)[] { (() => wlan.AssignDigitizerByResource("LO", "RF", true), unassign),
				(() => wlan.AssignDigitizerByInstance(new IntPtr(2)), unassign), (() => wlan.AssignDigitizerByInstance(new Digitizer(new IntPtr(3))), unassign),
				(() => wlan.DigitizerAddByResource(2, "LO", "RF", false), remove), (() => wlan.DigitizerAddByInstance(2, new IntPtr(4)), remove),
				(() => wlan.Digitizer_AddByInstance(2, new Digitizer(new IntPtr(5))), remove) })
			{
				assign();
				wlan.StartMeasurement();
				release();
				Assert.Equal(MeasureError.DigitizerResourceUnavailable, Fails(wlan.StartMeasurement));
			}
			// the combiner and the MAC, by resource, handle and interface
			foreach (Action assign in new Action[] { () => wlan.Assign3061ByResource("C"), () => wlan.Assign3061ByInstance(new IntPtr(5)),
				() => wlan.Assign3061ByInstance(new Held()), wlan.Unassign3061ByInstance, () => wlan.AssignMacByResource("M"),
				() => wlan.AssignMacByInstance(new IntPtr(6)), () => wlan.AssignMacByInstance(new Held()), wlan.UnassignMacByInstance })
				assign();
		}

		[Fact]
		public void EverySettingReadsBackWhatWasSet()
		{
			var wlan = new WLan();
			WLanMIMO mimo = wlan.Measurement.MIMO;
			// Only one element of each MIMO collection is sampled, beside the WLan, its
			// measurement and the MIMO object.
			object[] objects = { wlan, wlan.Measurement, mimo, mimo.Antenna[1], mimo.Port[2], mimo.Digitizer[1], mimo.Digitizer[1].DigitizerPort[2] };
			// Every property that can be both read and written counts as a setting. Each pair
			// keeps its owner so that SetValue and GetValue reach the right instance.
			var settings = objects.SelectMany(o => o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).Select(p => (o, p))).ToArray();
			// The total is pinned, so a setting added to or removed from any of these types shows
			// up here.
			Assert.Equal(70, settings.Length);
			// a distinct value per setting, so that a value stored under another's name shows
			Func<int, object> value = k => settings[k].p.PropertyType == typeof(bool) ? k % 2 == 0
				: settings[k].p.PropertyType.IsEnum ? Enum.ToObject(settings[k].p.PropertyType, k) : Convert.ChangeType(k + 1.25, settings[k].p.PropertyType);
			// All values are written before any is read, so a setter that stored into another
			// setting fails the second loop. Example: k = 3 gives 4.25 on a float, the member with
			// value 3 on an enum, and false on a bool, since 3 is odd.
			for (int k = 0; k < settings.Length; k++)
				settings[k].p.SetValue(settings[k].o, value(k));
			for (int k = 0; k < settings.Length; k++)
				Assert.Equal(value(k), settings[k].p.GetValue(settings[k].o));
		}

		[Fact]
		public void PerMeasurementSettingsMaskLimitsAndFileReadBack()
		{
			// A fresh WLan with no digitizer: enable flags, result types and limits are stored and
			// read back without any run.
			WLanMeasurement m = new WLan().Measurement;
			const WLanMeasId Obw = WLanMeasId.OBW;
			const ResultType Mean = ResultType.Mean;
			m.SetEnabled(Obw, true);
			// Only Mean and MaxHold are chosen, but GetValidResultTypes reports Live as well, so
			// the valid set is wider than the chosen one.
			m.SetResultTypes(Obw, Mean | ResultType.MaxHold);
			m.SetMaxIterationCount(Obw, Mean, 7);
			m.SetStatisticsOptions(Obw, Mean, StatisticsOptions.Rolling);
			// The expected values are, in order, the enabled flags of OBW and ACP, the chosen and
			// valid result types, the Mean and MaxHold iteration counts and the Mean statistics
			// option. The MaxHold count reads 0 because it was never set.
			Assert.Equal(new object[] { true, false, Mean | ResultType.MaxHold, ResultType.Live | Mean | ResultType.MaxHold, 7, 0, StatisticsOptions.Rolling },
				new object[] { m.GetEnabled(Obw), m.GetEnabled(WLanMeasId.ACP), m.GetResultTypes(Obw), m.GetValidResultTypes(Obw),
					m.GetMaxIterationCount(Obw, Mean), m.GetMaxIterationCount(Obw, ResultType.MaxHold), m.GetStatisticsOptions(Obw, Mean) });
			// All reaches every id, and a Set reaches each ResultType bit it holds
			m.SetEnabled(WLanMeasId.All, true);
			// Through All, Live's count of 7 reaches every id; ACP is then checked to have
			// received it.
			m.SetMaxIterationCount(WLanMeasId.All, ResultType.Live, 7);
			// A two-bit mask sets both Live and Mean of OBW to 9, and Mean is the one read back.
			m.SetMaxIterationCount(Obw, ResultType.Live | ResultType.Mean, 9);
			// Passing ResultType.All carries Rolling to MaxHold too, which is never set on its
			// own.
			m.SetStatisticsOptions(Obw, ResultType.All, StatisticsOptions.Rolling);
			Assert.Equal(new object[] { true, 7, 9, StatisticsOptions.Rolling }, new object[] { m.GetEnabled(WLanMeasId.ACP),
				m.GetMaxIterationCount(WLanMeasId.ACP, ResultType.Live), m.GetMaxIterationCount(Obw, ResultType.Mean), m.GetStatisticsOptions(Obw, ResultType.MaxHold) });
			// Disabling through All also clears OBW, which was enabled by name.
			m.SetEnabled(WLanMeasId.All, false);
			Assert.False(m.GetEnabled(Obw));

			// Each mask point pairs a frequency offset in Hz with a level. Both arrays come back
			// unchanged.
			m.SetSpectralMaskUserDefined(new[] { -20e6, 20e6 }, new[] { -40f, -30f });
			m.GetSpectralMaskUserDefined(out double[] freqs, out float[] levels);
			Assert.Equal(new[] { -20e6, 20e6 }, freqs);
			Assert.Equal(new[] { -40f, -30f }, levels);
			// Arrays of different length, one frequency against two levels, are refused with
			// MeasurementException rather than a DLL error code.
			Assert.Throws<MeasurementException>(() => m.SetSpectralMaskUserDefined(new[] { 1.0 }, new float[2]));
			m.SetSpectralFlatnessUpperUserLimits(new[] { 1, 2 }, new[] { 2f, 3f });
			// Upper and lower flatness limits are kept apart. Setting one lower point leaves the
			// two upper limits as they were when read back.
			m.SetSpectralFlatnessLowerUserLimits(new[] { 5 }, new[] { -2f });
			m.GetSpectralFlatnessUpperUserLimits(out int[] carriers, out float[] limits);
			Assert.Equal(new[] { 2f, 3f }, limits);
			m.GetSpectralFlatnessLowerUserLimits(out carriers, out limits);
			Assert.Equal(new[] { 5 }, carriers);

			m.SetReferenceFilename("reference.sanxml");
			// The name round-trips unchanged through the out parameter.
			m.GetReferenceFilename(out string name);
			Assert.Equal("reference.sanxml", name);
		}

		[Fact]
		public void CentreFrequencyOutsideTheDeviceIsAConflictUntilSetBack()
		{
			// Starting from Ready means the conflict alone is what blocks the start further down.
			WLan wlan = Ready();
			WLanMeasurement m = wlan.Measurement;
			var seen = new List<string>();
			// Five listeners at different levels write into one list. The asserted order shows
			// when the measurement event, the per-parameter handler, the antenna and
			// digitizer-port events and the WLan warning fire.
			m.ParameterConflict += (s, a) => seen.Add("event " + a.ParameterId + " " + a.State);
			m.AddParameterConflictHandler(WLanParamId.CentreFrequency, (s, a) => seen.Add("handler " + a.State));
			m.MIMO.Antenna[0].ParameterConflict += (s, a) => seen.Add("antenna " + a.State);
			m.MIMO.Digitizer[1].DigitizerPort[1].ParameterConflict += (s, a) => seen.Add("digitizer port " + a.State);
			wlan.Warning += (s, a) => seen.Add("warning " + a.Warning);

			// At 7 GHz every listener reports True. The WLan raises ParameterConflicted as a
			// warning after all the conflict events.
			m.CentreFrequency = 7e9;
			Assert.Equal(new[] { "event CentreFrequency True", "handler True", "antenna True", "digitizer port True", "warning ParameterConflicted" }, seen);
			// CentreFrequency becomes invalid while RefLevel stays valid. The enabled power
			// measurement turns invalid, and MIMO port 1 also sees CentreFrequency as invalid.
			Assert.Equal(new[] { false, true, false, false }, new[] { m.GetParameterValidity(WLanParamId.CentreFrequency),
				m.GetParameterValidity(WLanParamId.RefLevel), m.GetMeasurementValidity(Power), m.MIMO.Port[1].GetParamValidity(WLanParamId.CentreFrequency) });
			// The conflict gets id 3, and the reverse lookup from that id yields only
			// CentreFrequency.
			Assert.Equal(new[] { 3 }, m.GetParameterConflicts(WLanParamId.CentreFrequency));
			Assert.Equal(new[] { WLanParamId.CentreFrequency }, m.GetParametersAssociatedWithConflict(3));
			Assert.Equal(MeasureError.MeasurementConflicts, Fails(wlan.StartMeasurement));

			seen.Clear();
			// Back at 5 GHz, the same four listeners report False in the same order, with no
			// warning this time. The measurement's conflict list empties, so the start succeeds.
			m.CentreFrequency = 5e9;
			Assert.Equal(new[] { "event CentreFrequency False", "handler False", "antenna False", "digitizer port False" }, seen);
			Assert.Empty(m.GetMeasurementConflicts(Power));
			wlan.StartMeasurement();
		}

		[Fact]
		public void RunsAbortsAndRaisesItsEvents()
		{
			WLan wlan = Ready();
			var seen = new List<string>();
			wlan.ResultsSetAvailable += (s, a) => seen.Add("results");
			wlan.MeasurementAborted += (s, a) => seen.Add("aborted");
			// The handler returns a loss of 3, which the power result later shows as P - 3.
			wlan.GetInputLoss += (s, a) => { seen.Add("loss at " + a.Frequency); return 3; };
			wlan.RunMode = RunMode.Continuous;
			Assert.False(wlan.ResultsAvailable);
			wlan.StartMeasurement();
			// After the start, the run state and both availability flags are true and the capture
			// is idle.
			Assert.Equal(new object[] { true, true, true, CaptureState.Idle }, new object[] { wlan.RunState, wlan.ResultsAvailable, wlan.NewResultsAvailable, wlan.CaptureState });
			wlan.GetResultsSet();
			// Fetching a results set clears only NewResultsAvailable; ResultsAvailable stays true.
			Assert.False(wlan.NewResultsAvailable);
			// The loss of 3 is subtracted: -10 - 3 = -13, to three decimals.
			Assert.Equal(P - 3, wlan.Results.PowerProfileAveragePower, 3);
			wlan.AbortMeasurement();
			Assert.False(wlan.Measurement.RunState);
			// The loss request comes first, at the 2.4 GHz centre frequency, then the results
			// event, and the abort last.
			Assert.Equal(new[] { "loss at 2400000000", "results", "aborted" }, seen);
		}

		[Fact]
		public void SettingAnInputOffsetReportsAPathLossChange()
		{
			WLanMeasurement m = new WLan().Measurement;
			int changes = 0;
			WLanPathLossChangeHandler handler = (s, a) => changes++;
			m.PathLossChange += handler;
			// The offsets at measurement, MIMO port and digitizer-port level each raise
			// PathLossChange once. After RemovePathLossChangeHandler the fourth change is not
			// counted, leaving 3.
			m.InputOffset = 1;
			m.MIMO.Port[1].InputOffset = 2;
			m.MIMO.Digitizer[0].DigitizerPort[1].InputOffset = 3;
			m.RemovePathLossChangeHandler(handler);
			m.InputOffset = 4;
			Assert.Equal(3, changes);
		}

		[Fact]
		public void MimoHandlersRunOncePerEnabledAntenna()
		{
			WLan wlan = Ready();
			WLanMIMO mimo = wlan.Measurement.MIMO;
			var seen = new List<string>();
			// Both handlers log every switch, so the order of antenna and port switching can be
			// checked.
			mimo.SwitchAntennaHandler += (s, a) => { seen.Add("antenna " + a.Antenna); return 0; };
			mimo.SwitchPortHandler += (s, a) => { seen.Add("port " + a.Port); return 0; };
			// The loss for antenna a is 2 + a, and for digitizer d it is 0.5 + d.
			mimo.GetLossHandler += (s, a) => 2 + a.Antenna;
			mimo.DigitizerGetLossHandler += (s, a) => 0.5f + a.DigitizerId;
			// Only antennas 1 and 3 are enabled. Switching therefore happens twice, antenna before
			// port each time, and two streams are analysed.
			mimo.Antenna[1].AntennaEnable = mimo.Antenna[3].AntennaEnable = true;
			mimo.Port[3].InputOffset = 1;
			wlan.StartMeasurement();
			Assert.Equal(new[] { "antenna 1", "port 1", "antenna 3", "port 3" }, seen);
			// Antenna 1 totals 2 + 1 = 3. Port 3 reads 6, which matches its own offset of 1 plus
			// the antenna-3 loss of 2 + 3. Digitizer 3, port 0, reads 0.5 + 3 = 3.5.
			Assert.Equal(new[] { 3f, 6f, 3.5f }, new[] { mimo.Antenna[1].TotalInputOffset, mimo.Port[3].TotalInputOffset,
				mimo.Digitizer[3].DigitizerPort[0].TotalInputOffset });
			Assert.Equal(2, wlan.Results.MIMONumStreamsAnalysed);
		}

		[Fact]
		public void ReadsResultsAndTracesLiveAsSetsAndPerStream()
		{
			var wlan = new WLan();
			// Before any run, both a scalar result and GetResultsSet fail with NoResultAvailable.
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => _ = wlan.Results.ModAccEvmRms));
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => wlan.GetResultsSet()));
			wlan = Measured();
			// live reads through the WLan's Results, set is fetched once, and copy duplicates set.
			// All three are read after the single run done by Measured.
			WLanResults live = wlan.Results, set = wlan.GetResultsSet(), copy = set.GetDuplicateResults();
			live.GetMIMOChannelMatrixElementPolar(0, out float magnitude, out float angle);
			// Scalars, per-type getters, the channel matrix magnitude, and per-antenna and
			// per-stream values all equal P to three decimals.
			foreach (double value in new[] { live.PowerProfileAveragePower, live.GetModAccEvmRms(ResultType.Mean), set.ModAccFreqError, magnitude,
				copy.OBW, live.GetMIMOAntennaResultsSet(1).ChannelEvmRms, live.Stream[1].EvmRms, live.Stream[0].GetRceRms(ResultType.MaxHold) })
				Assert.Equal(P, value, 3);
			// Counts equal N, as an int and as a double, and both the pass/fail flag and the CRC
			// status are true.
			Assert.Equal(new object[] { N, (double)N, true, true }, new object[] { live.ModAccNumberOfPsduSymbols, live.BurstLength, live.PowerProfilePassFail, live.ModAccVhtSigACrcStatus });
			float[] acp = live.GetACP(ResultType.Mean);
			Assert.Equal(N, acp.Length);
			Assert.All(acp, v => Assert.Equal(P, v, 3));

			// A second run lifts the Live count to 2. Resetting Power/Live returns it to 0, and
			// resetting All/All clears every pair, so one more run leaves OBW Mean at 1.
			wlan.StartMeasurement();
			Assert.Equal(2, live.GetIterationCount(Power, ResultType.Live));
			wlan.Measurement.ResetIterationCount(Power, ResultType.Live);
			Assert.Equal(0, live.GetIterationCount(Power, ResultType.Live));
			wlan.Measurement.ResetIterationCount(WLanMeasId.All, ResultType.All);
			wlan.StartMeasurement();
			Assert.Equal(1, live.GetIterationCount(WLanMeasId.OBW, ResultType.Mean));
			// Each trace, whatever its source, has N points. Each X value equals its index (X[10]
			// is 10), and every Y value equals P.
			foreach (TraceData trace in new[] { live.GetPowerVsTimeTrace(), set.GetPowerVsFreqTrace(ResultType.Mean),
				live.GetChannelFrequencyResponseTrace(1), live.Stream[1].GetEvmRmsVsCarrierTrace(ResultType.Live) })
			{
				Assert.Equal(N, trace.XData.Length);
				Assert.Equal(10, trace.XData[10]);
				Assert.All(trace.YData, y => Assert.Equal(P, y, 3));
			}
			// the duplicate keeps the results it was taken from
			wlan.Measurement.RefLevel = P - 10;
			wlan.StartMeasurement();
			// Live OBW moves to -20, while copy still reads -10. Rounding to three places allows
			// an exact array comparison.
			Assert.Equal(new double[] { P - 10, P }, new[] { Math.Round(live.OBW, 3), Math.Round(copy.OBW, 3) });
		}

		[Fact]
		public void CaptureDataHandsOutTheCapturedIQ()
		{
			WLan wlan = Measured();
			// The centre frequency changes after the run, yet the capture still reports the 2.4
			// GHz it was taken at.
			wlan.Measurement.CentreFrequency = 1e9;
			WLanCaptureData capture = wlan.Results.CaptureData;
			capture.GetIQData(out float[] i, out float[] q);
			Assert.Equal(N, i.Length);
			Assert.All(i, v => Assert.Equal(Math.Sqrt(0.1), v, 5));
			Assert.All(q, v => Assert.Equal(0, v));
			Assert.Equal(new[] { 2.4e9, 1 }, new[] { capture.CentreFrequency, capture.IQDataKey });
			string file = Path.GetTempFileName();
			capture.Save(file);
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			Assert.Equal((N, "0.316228,0"), (lines.Length, lines[0]));
			capture.Clear();
			// After Clear, even asking for the length gives NoResultAvailable.
			Assert.Equal(MeasureError.NoResultAvailable, Fails(() => capture.GetIQDataLength()));
		}

		[Fact]
		public void ErrorsCarryTheDllsTextAndCode()
		{
			// Constructing a WLan loads the DLL, which GetErrorMsg needs, as the load test shows.
			new WLan();
			// GetErrorMsg accepts a raw int and each of the four code enums. Each returns the
			// library name followed by the numeric code, for example -8 for MeasurementConflicts
			// and 16384 for MeasurementNotSynchronised.
			Assert.Equal(new[] { "-7", "-8", "1", "-16392", "16384" }.Select(code => "afMeasureWLanDll error " + code),
				new[] { WLan.GetErrorMsg(-7), WLan.GetErrorMsg(MeasureError.MeasurementConflicts), WLan.GetErrorMsg(MeasureWarning.ParameterConflicted),
					WLan.GetErrorMsg(WLanError.RFAttenuationOutOfRange), WLan.GetErrorMsg(WLanWarning.MeasurementNotSynchronised) });
			// Built from a WLanError alone, the exception fills ErrorCode and takes its message
			// from the DLL text for -16385.
			var typed = new WLanErrorException(WLanError.CentreFrequencyOutOfRange);
			Assert.Equal(WLanError.CentreFrequencyOutOfRange, typed.ErrorCode);
			Assert.Equal("afMeasureWLanDll error -16385", typed.Message);
		}

		[Fact]
		public void SharedHandleIsReleasedOnceByItsLastHolder()
		{
			var wlan = new WLan();
			WLanMeasurement measurement = wlan.Measurement;
			WLanResults results = wlan.Results;
			// The WLan, its measurement and its results hold one shared handle. Calling
			// DestroyObject twice on the WLan counts only once.
			wlan.DestroyObject();
			wlan.DestroyObject();
			measurement.RefLevel = 20;
			// A holder stays usable after its own DestroyObject while another holder remains.
			// Reads only fail with InvalidObject once results lets go as well.
			measurement.DestroyObject();
			Assert.Equal(20, measurement.RefLevel);
			results.DestroyObject();
			Assert.Equal(MeasureError.InvalidObject, Fails(() => _ = measurement.RefLevel));

			var forced = new WLan();
			measurement = forced.Measurement;
			// DestroyObject(true) releases the handle at once, leaving the Measurement taken
			// beforehand unusable.
			forced.DestroyObject(true);
			Assert.Equal(MeasureError.InvalidObject, Fails(() => _ = measurement.RefLevel));
		}
	}
}
