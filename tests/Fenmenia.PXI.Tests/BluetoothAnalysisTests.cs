/*
 * Tests the Bluetooth analysis wrapper, mostly against a tone from Signals.Tone of 4096 samples at
 * -10 dB. The tests check version gating and DLL loading, configuration round-trips and analysis
 * offsets and ranges. They also cover the I/Q key helpers, error text and codes, shared-handle
 * release, and the values that results and traces read back.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	/// <summary>
	/// Apart from the constants, the tests share no fields; each builds its own analyser, and
	/// Analysed() returns one already run on the whole tone.
	/// </summary>
	public class BluetoothAnalysisTests
	{
		/// <summary>
		/// N and P set the tone length and power; burst lengths and array sizes are checked against
		/// N, and scalar results against P to three decimals.
		/// </summary>
		const int N = 4096;
		const double P = -10;
		/// <summary>
		/// LocateBurst alone yields GfskBurstLength, which the range tests use to see how many
		/// samples were analysed.
		/// </summary>
		const BluetoothMeasurement Burst = BluetoothMeasurement.LocateBurst;

		/// <summary>An analyser that has analysed a whole tone of N samples at P dB.</summary>
		static Bluetooth Analysed()
		{
			var analyser = new Bluetooth();
			Signals.Tone(N, P, out float[] i, out float[] q);
			analyser.Analyse(Burst | BluetoothMeasurement.ModAccuracy, i, q);
			return analyser;
		}

		[Fact]
		public void RefusesAVersionAboveTheDllsOnEveryLoad()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new Bluetooth(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
				Assert.Throws<AnalysisException>(() => new Bluetooth(new Version(9, 0)));
			});
			Isolated.Run(() => Assert.Equal(new Version(1, 0, 0, 0), new Bluetooth(new Version(1, 0)).GetVersion()));
		}

		[Fact]
		public void LoadsFromAPathOrCannotLoad()
		{
			Isolated.Run(() =>
			{
				// Inside the isolated run and before any Bluetooth exists, GetErrorMsg throws
				// because no DLL is loaded.
				Assert.Equal("Analysis Library DLL not loaded", Assert.Throws<AnalysisException>(() => Bluetooth.GetErrorMsg(-5)).Message);
				var e = Assert.Throws<AnalysisException>(() => new Bluetooth("/nowhere/afBluetoothDll.dll"));
				Assert.Equal("Cannot load /nowhere/afBluetoothDll.dll", e.Message);
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afBluetoothDll.dll");
				Assert.Equal(new Version(1, 0, 0, 0), new Bluetooth(path, new Version(1, 0, 0, 0)).GetVersion());
			});
		}

		[Fact]
		public void EveryConfigurationSettingReadsBackWhatWasSet()
		{
			var configuration = new Bluetooth().Configuration;
			var properties = typeof(BluetoothConfiguration).GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			// Pins the count of read-write properties at 18, so adding or removing one fails here
			// first.
			Assert.Equal(18, properties.Length);
			// a distinct value per property, so that a value stored under another's name shows
			Func<int, object> value = k => properties[k].PropertyType.IsEnum
				? Enum.GetValues(properties[k].PropertyType).Cast<object>().Last() : Convert.ChangeType(k + 1.25, properties[k].PropertyType);
			// Worked values: a double at index 3 gets 4.25; if index 1 is an int,
			// Convert.ChangeType turns 2.25 into 2; each enum property gets its last member.
			for (int k = 0; k < properties.Length; k++)
				properties[k].SetValue(configuration, value(k));
			for (int k = 0; k < properties.Length; k++)
				Assert.Equal(value(k), properties[k].GetValue(configuration));
		}

		[Fact]
		public void AnalysesWholeFromAnOffsetAndOverARange()
		{
			var analyser = new Bluetooth();
			Signals.Tone(N, P, out float[] i, out float[] q);
			analyser.Analyse(Burst, i, q);
			Assert.Equal(N, analyser.Results.GfskBurstLength);
			Assert.Equal(P, analyser.Results.GfskAveragePower, 3);
			// An offset of 1000 alone analyses to the end, 4096 - 1000 = 3096 samples; adding a
			// length of 500 limits the run to 500.
			analyser.Analyse(Burst, i, q, 1000);
			Assert.Equal(N - 1000, analyser.Results.GfskBurstLength);
			analyser.Analyse(Burst, i, q, 1000, 500);
			Assert.Equal(500, analyser.Results.GfskBurstLength);
			// 4000 + 97 = 4097 runs one past the 4096 samples, so the DLL rejects it as an invalid
			// input parameter.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(Burst, i, q, 4000, 97));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
		}

		[Fact]
		public void AnalysesIQWithTagAndKeyIQDataKeyOrIQData()
		{
			var analyser = new Bluetooth();
			Signals.Tone(N, P, out float[] i, out float[] q);
			// Windows starting at sample 10 are passed with tag and key as two numbers, as an
			// IQDataKey, or inside an IQData, and each reports the length asked for.
			analyser.AnalyseIQ(Burst, i, q, 10, 100, 1, 2);
			Assert.Equal(100, analyser.Results.GfskBurstLength);
			analyser.AnalyseIQ(Burst, i, q, 10, 200, new IQDataKey(1, 2));
			Assert.Equal(200, analyser.Results.GfskBurstLength);
			analyser.AnalyseIQ(Burst, new IQData(i, q, 1, 2), 10, 300);
			Assert.Equal(300, analyser.Results.GfskBurstLength);
			// 4086 + 11 = 4097, one sample past the end; the message carries the DLL's error -5.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.AnalyseIQ(Burst, i, q, N - 10, 11, 1, 2));
			Assert.Equal("afBluetoothDll error -5", e.Message);
		}

		[Fact]
		public void KeyHelpersDeriveSubsetMergedAndConvertedSets()
		{
			Signals.Tone(N, P, out float[] i, out float[] q);
			IQData set = new IQData(i, q, 7, 11), other = new IQData(i, q, 8, 12);
			// Subset keys keep the source tag 7 and depend on offset and length: the three
			// overloads agree for 100/50, but 100/51 gives a different key.
			IQDataKey subset = Bluetooth.IQ_Subset_Key_Get(i, q, 7, 11, 100, 50);
			Assert.Equal(7, subset.Tag);
			Assert.Equal(subset.Key, Bluetooth.IQ_Subset_Key_Get(i, q, set.IQDataKey, 100, 50).Key);
			Assert.Equal(subset.Key, Bluetooth.IQ_Subset_Key_Get(set, 100, 50).Key);
			Assert.NotEqual(subset.Key, Bluetooth.IQ_Subset_Key_Get(set, 100, 51).Key);

			// The merged key takes the first set's tag, and swapping the two sets changes the key,
			// so order matters.
			IQDataKey merged = Bluetooth.IQ_MergedSet_Key_Get(i, q, 7, 11, i, q, 8, 12);
			Assert.Equal(7, merged.Tag);
			Assert.Equal(merged.Key, Bluetooth.IQ_MergedSet_Key_Get(i, q, set.IQDataKey, i, q, other.IQDataKey).Key);
			Assert.Equal(merged.Key, Bluetooth.IQ_MergedSet_Key_Get(set, other).Key);
			Assert.NotEqual(merged.Key, Bluetooth.IQ_MergedSet_Key_Get(other, set).Key);

			// The shorts are interleaved I,Q pairs scaled by 0.5: (2,-4) and (6,8) become I {1, 3}
			// and Q {-2, 4}, tagged 3 with key 5.
			IQData words = Bluetooth.IQ_Key_Convert16(new short[] { 2, -4, 6, 8 }, 3, 5, 2, 0.5f);
			Assert.Equal(new float[] { 1, 3 }, words.IData);
			Assert.Equal(new float[] { -2, 4 }, words.QData);
			// With scale 2, the pair (4, 8) gives Q 16, and the 32-bit pair (100000, 2) gives I
			// 200000.
			Assert.Equal(new float[] { 16 }, Bluetooth.IQ_Key_Convert16(new short[] { 4, 8 }, set.IQDataKey, 1, 2).QData);
			Assert.Equal(new float[] { 200000 }, Bluetooth.IQ_Key_Convert32(new[] { 100000, 2 }, set.IQDataKey, 1, 2).IData);
			Assert.Equal(new[] { 3.0, 5 }, new[] { words.IQDataKey.Tag, Bluetooth.IQ_Key_Convert32(new[] { 1, 2 }, 3, 5, 1, 1).IQDataKey.Key });
			// A data set size of 0 is rejected, with the size in the message.
			var e = Assert.Throws<AnalysisException>(() => Bluetooth.IQ_Key_Convert32(new[] { 1, 2 }, 3, 5, 0, 1));
			Assert.Equal("Invalid value for I-Q data set size (0)", e.Message);
		}

		[Fact]
		public void ErrorsCarryTheDllsTextAndCode()
		{
			var analyser = new Bluetooth();
			Assert.Equal("afBluetoothDll error -7", Bluetooth.GetErrorMsg(-7));
			// Typed codes map to their numbers: NoResultAvailable to -14, InvalidPayloadSize to
			// -16386 and InvalidPacketType to -16385.
			Assert.Equal("afBluetoothDll error -14", Bluetooth.GetErrorMsg(MeasError.NoResultAvailable));
			Assert.Equal("afBluetoothDll error -16386", Bluetooth.GetErrorMsg(BluetoothError.InvalidPayloadSize));
			var typed = new BluetoothErrorException(BluetoothError.InvalidPacketType);
			Assert.Equal(BluetoothError.InvalidPacketType, typed.ErrorCode);
			Assert.Equal("afBluetoothDll error -16385", typed.Message);
			// Reading a result before any Analyse fails with NoResultAvailable.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Results.OccupiedBandwidth);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afBluetoothDll error -14", e.Message);
		}

		[Fact]
		public void SharedHandleIsReleasedOnceByItsLastHolder()
		{
			// The analyser, its configuration and its results share one handle, which is released
			// when the last of them is destroyed.
			var analyser = new Bluetooth();
			BluetoothConfiguration configuration = analyser.Configuration;
			BluetoothResults results = analyser.Results;
			analyser.DestroyObject();
			// Destroying the analyser twice does not release the handle while the configuration
			// and results still hold it.
			analyser.DestroyObject();
			configuration.SamplingFreq = 20;
			configuration.DestroyObject();
			// The configuration is still readable after its own DestroyObject, because results
			// still holds the handle.
			Assert.Equal(20, configuration.SamplingFreq);
			results.DestroyObject();
			// Destroying results, the last holder, releases the handle, so the configuration now
			// fails with InvalidDllID.
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => configuration.SamplingFreq).ErrorCode);

			var forced = new Bluetooth();
			configuration = forced.Configuration;
			// DestroyObject(true) releases the handle at once, even though the configuration still
			// holds it.
			forced.DestroyObject(true);
			Assert.Throws<AnalysisErrorException>(() => configuration.SamplingFreq);
		}

		[Fact]
		public void ReadsSpectrumResults()
		{
			BluetoothResults r = Analysed().Results;
			foreach (double value in new[] { r.OccupiedBandwidth, r.Minus20dBBandwidth, r.PowerDensity,
				r.FreqBandPowerMeasSpan, r.GetFrequencyBandPower(2441, 1) })
				Assert.Equal(P, value, 3);
			foreach (float[] powers in new[] { r.GetAdjChanPower(), r.GetEdrSpuriousEmissions(), r.GetInBandEmissions() })
			{
				Assert.Equal(N, powers.Length);
				Assert.All(powers, v => Assert.Equal(P, v, 3));
			}
		}

		[Fact]
		public void ReadsBurstAndPowerResults()
		{
			Bluetooth analyser = Analysed();
			// BurstPosition is set on the configuration after Analyse and read back through the
			// results.
			analyser.Configuration.BurstPosition = 12;
			BluetoothResults r = analyser.Results;
			Assert.Equal(12, r.BurstPosition);
			Assert.Equal(new[] { N, 0, N, 0 }, new[] { r.GfskBurstLength, r.GfskBurstPosition, r.PskBurstLength, r.PskBurstPosition });
			foreach (double value in new[] { r.BurstProfilePeakPower, r.BurstProfileAveragePower, r.BurstProfileRisingEdgeTime,
				r.BurstProfileFallingEdgeTime, r.GetGatedBurstPowerMin(10, 90), r.GetGatedBurstPowerMax(10, 90),
				r.GetGatedBurstPowerAvg(10, 90), r.GetGatedBurstPowerStdev(10, 90), r.GfskAveragePower,
				r.GfskPeakPower, r.PskAveragePower, r.EdrRelativeTxPower, r.CWFreq, r.CWAveragePower })
				Assert.Equal(P, value, 3);
		}

		[Fact]
		public void ReadsModulationResults()
		{
			BluetoothResults r = Analysed().Results;
			Assert.Equal(BluetoothBitPattern.BitPatternUnknown, r.GfskPayloadBitPattern);
			Assert.Equal(N, r.GetGfskDeltaFmaxValues().Length);
			float[] drifts = r.GetCarrierFrequencyDrifts();
			Assert.Equal(N, drifts.Length);
			Assert.All(drifts, v => Assert.Equal(P, v, 3));
			foreach (double value in new[] { r.GfskMaxDeltaFmax, r.GfskMinDeltaFmax, r.GfskDeltaFavg, r.PskDevmMaxRms,
				r.PskDevmMaxPeak, r.PskDevmPc99, r.PskDevmThresholdResult, r.EdrInitialFreqError,
				r.InitialCarrierFreqTolerance, r.CarrierMaxFreqDrift, r.CarrierMaxFreqDriftRate, r.CarrierMaxFreqDev })
				Assert.Equal(P, value, 3);
		}

		[Fact]
		public void ReadsPerPskBlockResults()
		{
			BluetoothResults r = Analysed().Results;
			Assert.Equal(N, r.PskNumBlocks);
			BluetoothBlockData block = r.BlockData[3];
			// BlockData hands back the same object for the same index on repeated reads.
			Assert.Same(block, r.BlockData[3]);
			float[] devm = block.GetPskDevmBlockValues();
			Assert.Equal(r.PskBlockSize, devm.Length);
			Assert.All(devm, v => Assert.Equal(P, v, 3));
			foreach (float value in new[] { block.PskDevmBlockRms, block.PskDevmBlockPeak, block.PskOriginOffsetPC, block.PskOriginOffsetdB, block.EdrBlockFreqError })
				Assert.Equal(P, value, 3);
		}

		[Fact]
		public void ReadsATrace()
		{
			Bluetooth analyser = Analysed();
			// The sampling frequency is changed after Analyse and still sets the trace's time
			// axis: x[10] = 10 / 8 = 1.25.
			analyser.Configuration.SamplingFreq = 8;
			TraceData trace = analyser.Results.GetTraceData(BluetoothTraceData.PowerVsTime);
			Assert.Equal(N, trace.XData.Length);
			Assert.Equal(10 / 8.0, trace.XData[10], 9);
			Assert.All(trace.YData, y => Assert.Equal(P, y, 3));
		}
	}
}
