/*
 * Checks the Bluetooth BER analysis wrapper against its DLL: loading by path and minimum version,
 * configuration round-trips, analysis over whole, offset and ranged blocks, the key helpers for IQ
 * sets, error text and codes, and release of the handle shared by an analyser, its Configuration
 * and its Results. Most tests build a tone of N samples at level P with Signals.Tone and read
 * counts back from Results. The expected numbers therefore trace directly to those two constants.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class BluetoothBerAnalysisTests
	{
		/// <summary>
		/// N is both the tone length and the bit count a whole-block analysis is expected to
		/// report. P is the tone level, which the last test expects back as both error rates.
		/// </summary>
		const int N = 4096;
		const double P = -10;
		const BluetoothBerMeasurement Ber = BluetoothBerMeasurement.BitErrorRate;

		[Fact]
		public void RefusesAVersionAboveTheDllsOnEveryLoad()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new BluetoothBer(new Version(1, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.1", e.Message);
				Assert.Throws<AnalysisException>(() => new BluetoothBer(new Version(9, 0)));
			});
			Isolated.Run(() => Assert.Equal(new Version(1, 0, 0, 0), new BluetoothBer(new Version(1, 0, 0, 0)).GetVersion()));
		}

		[Fact]
		public void LoadsFromAPathOrCannotLoad()
		{
			Isolated.Run(() =>
			{
				// Before any constructor has loaded the DLL, even the static GetErrorMsg fails
				// with the not-loaded message, so this check has to stay first in the block.
				Assert.Equal("Analysis Library DLL not loaded", Assert.Throws<AnalysisException>(() => BluetoothBer.GetErrorMsg(-5)).Message);
				// A path that cannot be loaded is quoted verbatim in the message. The DLL beside
				// the test assembly loads and reports 1.0.0.0.
				var e = Assert.Throws<AnalysisException>(() => new BluetoothBer("/nowhere/afBluetoothBerDll.dll"));
				Assert.Equal("Cannot load /nowhere/afBluetoothBerDll.dll", e.Message);
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afBluetoothBerDll.dll");
				Assert.Equal(new Version(1, 0, 0, 0), new BluetoothBer(path).GetVersion());
			});
		}

		[Fact]
		public void EveryConfigurationSettingReadsBackWhatWasSet()
		{
			var configuration = new BluetoothBer().Configuration;
			var properties = typeof(BluetoothBerConfiguration).GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			// 16 is the expected count of read-write properties on BluetoothBerConfiguration, so
			// adding or removing one there must change this number.
			Assert.Equal(16, properties.Length);
			// a distinct value per property, so that a value stored under another's name shows
			Func<int, object> value = k => properties[k].PropertyType.IsEnum
				? Enum.GetValues(properties[k].PropertyType).Cast<object>().Last() : Convert.ChangeType(k + 1.25, properties[k].PropertyType);
			// For an int property, Convert.ChangeType rounds k + 1.25 to 1, 2, 3 and so on, which
			// stays distinct per k. Every enum property gets the last value Enum.GetValues
			// returns, so enums are not told apart from each other. All values are set before any
			// is read, so an overwrite by a later setter is caught.
			for (int k = 0; k < properties.Length; k++)
				properties[k].SetValue(configuration, value(k));
			for (int k = 0; k < properties.Length; k++)
				Assert.Equal(value(k), properties[k].GetValue(configuration));
		}

		[Fact]
		public void AnalysesWholeFromAnOffsetAndOverARange()
		{
			var analyser = new BluetoothBer();
			Signals.Tone(N, P, out float[] i, out float[] q);
			// The whole block gives 4096 bits. Offset 1000 leaves 4096 - 1000 = 3096. Offset 1000
			// with length 500 analyses exactly 500.
			analyser.Analyse(Ber, i, q);
			Assert.Equal(N, analyser.Results.NumBitsAnalysed);
			analyser.Analyse(Ber, i, q, 1000);
			Assert.Equal(N - 1000, analyser.Results.NumBitsAnalysed);
			analyser.Analyse(Ber, i, q, 1000, 500);
			Assert.Equal(500, analyser.Results.NumBitsAnalysed);
			// 4000 + 97 = 4097 runs one sample past N = 4096, so the range is rejected with
			// InvalidInputParameter.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Analyse(Ber, i, q, 4000, 97));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
		}

		[Fact]
		public void AnalysesIQWithTagAndKeyIQDataKeyOrIQData()
		{
			var analyser = new BluetoothBer();
			Signals.Tone(N, P, out float[] i, out float[] q);
			// The tag and key can be passed as two ints, as an IQDataKey, or inside an IQData.
			// Each form is expected to analyse exactly the requested length from offset 10.
			analyser.AnalyseIQ(Ber, i, q, 10, 100, 1, 2);
			Assert.Equal(100, analyser.Results.NumBitsAnalysed);
			analyser.AnalyseIQ(Ber, i, q, 10, 200, new IQDataKey(1, 2));
			Assert.Equal(200, analyser.Results.NumBitsAnalysed);
			analyser.AnalyseIQ(Ber, new IQData(i, q, 1, 2), 10, 300);
			Assert.Equal(300, analyser.Results.NumBitsAnalysed);
			// N - 10 + 11 = 4097 again overruns the block by one. Here the test checks the message
			// text built from the DLL's code instead of the enum.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.AnalyseIQ(Ber, i, q, N - 10, 11, 1, 2));
			Assert.Equal("afBluetoothBerDll error -5", e.Message);
		}

		[Fact]
		public void KeyHelpersDeriveSubsetMergedAndConvertedSets()
		{
			Signals.Tone(N, P, out float[] i, out float[] q);
			IQData set = new IQData(i, q, 7, 11), other = new IQData(i, q, 8, 12);
			// A subset key keeps its source's tag 7 and is the same whichever overload builds it.
			// A length of 51 instead of 50 yields a different key.
			IQDataKey subset = BluetoothBer.IQ_Subset_Key_Get(i, q, 7, 11, 100, 50);
			Assert.Equal(7, subset.Tag);
			Assert.Equal(subset.Key, BluetoothBer.IQ_Subset_Key_Get(i, q, set.IQDataKey, 100, 50).Key);
			Assert.Equal(subset.Key, BluetoothBer.IQ_Subset_Key_Get(set, 100, 50).Key);
			Assert.NotEqual(subset.Key, BluetoothBer.IQ_Subset_Key_Get(set, 100, 51).Key);

			// A merged key takes the first set's tag, and swapping the two sets changes the key,
			// so merging depends on order.
			IQDataKey merged = BluetoothBer.IQ_MergedSet_Key_Get(i, q, 7, 11, i, q, 8, 12);
			Assert.Equal(7, merged.Tag);
			Assert.Equal(merged.Key, BluetoothBer.IQ_MergedSet_Key_Get(i, q, set.IQDataKey, i, q, other.IQDataKey).Key);
			Assert.Equal(merged.Key, BluetoothBer.IQ_MergedSet_Key_Get(set, other).Key);
			Assert.NotEqual(merged.Key, BluetoothBer.IQ_MergedSet_Key_Get(other, set).Key);

			// The shorts are read as interleaved I,Q pairs scaled by the last argument. With size
			// 2 and scale 0.5, (2,-4) becomes (1,-2) and (6,8) becomes (3,4).
			IQData words = BluetoothBer.IQ_Key_Convert16(new short[] { 2, -4, 6, 8 }, 3, 5, 2, 0.5f);
			Assert.Equal(new float[] { 1, 3 }, words.IData);
			Assert.Equal(new float[] { -2, 4 }, words.QData);
			// With size 1 and scale 2, the pair (4,8) gives Q = 16. The 32-bit form likewise turns
			// 100000 into I = 200000.
			Assert.Equal(new float[] { 16 }, BluetoothBer.IQ_Key_Convert16(new short[] { 4, 8 }, set.IQDataKey, 1, 2).QData);
			Assert.Equal(new float[] { 200000 }, BluetoothBer.IQ_Key_Convert32(new[] { 100000, 2 }, set.IQDataKey, 1, 2).IData);
			// Tag and Key are compared as doubles: the converted set keeps tag 3 from the first
			// call and key 5 from the second.
			Assert.Equal(new[] { 3.0, 5 }, new[] { words.IQDataKey.Tag, BluetoothBer.IQ_Key_Convert32(new[] { 1, 2 }, 3, 5, 1, 1).IQDataKey.Key });
			// A negative set size is refused, and the size is quoted in the message.
			var e = Assert.Throws<AnalysisException>(() => BluetoothBer.IQ_Key_Convert16(new short[] { 1, 2 }, 3, 5, -1, 1));
			Assert.Equal("Invalid value for I-Q data set size (-1)", e.Message);
		}

		[Fact]
		public void ErrorsCarryTheDllsTextAndCode()
		{
			var analyser = new BluetoothBer();
			// GetErrorMsg accepts a raw int, a shared MeasError or a BluetoothBerError. Each
			// expected message ends with the numeric code.
			Assert.Equal("afBluetoothBerDll error -7", BluetoothBer.GetErrorMsg(-7));
			Assert.Equal("afBluetoothBerDll error -12", BluetoothBer.GetErrorMsg(MeasError.InsufficientIQ));
			Assert.Equal("afBluetoothBerDll error -16384", BluetoothBer.GetErrorMsg(BluetoothBerError.NotSupported));
			// A typed exception keeps its enum code and carries the same text GetErrorMsg gives
			// for that code.
			var typed = new BluetoothBerErrorException(BluetoothBerError.InvalidPayloadSize);
			Assert.Equal(BluetoothBerError.InvalidPayloadSize, typed.ErrorCode);
			Assert.Equal("afBluetoothBerDll error -16386", typed.Message);
			// Reading a result before any Analyse call throws NoResultAvailable from the property
			// getter itself.
			var e = Assert.Throws<AnalysisErrorException>(() => analyser.Results.BitErrorRate);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afBluetoothBerDll error -14", e.Message);
		}

		[Fact]
		public void SharedHandleIsReleasedOnceByItsLastHolder()
		{
			// The analyser, its Configuration and its Results share one handle. Repeated
			// DestroyObject calls on one holder count as a single release. So after the analyser
			// and the configuration have released, the configuration still reads and writes. Only
			// when results, the last holder, releases does the handle become invalid.
			var analyser = new BluetoothBer();
			BluetoothBerConfiguration configuration = analyser.Configuration;
			BluetoothBerResults results = analyser.Results;
			analyser.DestroyObject();
			analyser.DestroyObject();
			configuration.Lap = 20;
			configuration.DestroyObject();
			Assert.Equal(20, configuration.Lap);
			results.DestroyObject();
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => configuration.Lap).ErrorCode);

			// DestroyObject(true) releases the handle at once, even though the configuration still
			// holds it.
			var forced = new BluetoothBer();
			configuration = forced.Configuration;
			forced.DestroyObject(true);
			Assert.Throws<AnalysisErrorException>(() => configuration.Lap);
		}

		[Fact]
		public void ReadsPacketAndBitErrorCountsAndRates()
		{
			var analyser = new BluetoothBer();
			analyser.Configuration.PacketType = BluetoothBerPacketType.PacketType_DH1;
			analyser.Configuration.PayloadBitPattern = BluetoothBerBitPattern.PN9seq;
			Signals.Tone(N, P, out float[] i, out float[] q);
			analyser.Analyse(Ber, i, q);
			BluetoothBerResults r = analyser.Results;
			// After this setup, the test expects all seven counts to equal N and both rates to
			// equal P to three decimals.
			Assert.Equal(Enumerable.Repeat(N, 7), new[] { r.NumPacketsAnalysed, r.NumBitsAnalysed, r.NumInvalidPackets,
				r.NumMissingPackets, r.NumCRCErrorPackets, r.NumErrorBits, r.NumErrorPackets });
			Assert.Equal(P, r.BitErrorRate, 3);
			Assert.Equal(P, r.PacketErrorRate, 3);
		}
	}
}
