/*
 * Checks the offline WMan OFDMA analysis wrapper, which analyses I/Q arrays passed in by the
 * caller. It covers loading its DLL by default, by path and by minimum version, and reflective
 * read-back of configuration, downlink and uplink settings. It also covers adding and deleting
 * zones and bursts under caller-chosen ids, and analysing a whole block, from an offset or over a
 * range. The rest covers key-based variants and key helpers, error text, and the handle shared by
 * the analyser and its Configuration, Results and link objects. Count reads the length of the
 * power-versus-time trace, which these tests use as the number of samples the last Analyse took
 * in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;
using static Fenmenia.PXI.Analysis.Common.MeasError;
using static Fenmenia.PXI.Analysis.Common.WManModType;
using static Fenmenia.PXI.Analysis.WManOfdmaZoneType;

namespace Fenmenia.PXI.Tests
{
	public class WManOfdmaAnalysisTests
	{
		/// <summary>
		/// Modulation accuracy and spectral mask together, passed to every Analyse call.
		/// </summary>
		const WManMeasurement Meas = WManMeasurement.ModAccuracy | WManMeasurement.MeasSpectralMask;

		/// <summary>
		/// The number of X points in the PowerVsTime trace, used as the sample count of the latest
		/// analysis.
		/// </summary>
		static int Count(WManOfdma a) { return a.Results.GetTraceData(WManTraceData.PowerVsTime).XData.Length; }

		/// <summary>
		/// Evaluates a read, which must throw AnalysisErrorException, and returns its ErrorCode.
		/// The Action overload below does the same for calls that return nothing.
		/// </summary>
		static MeasError Code(Func<object> read) { return Assert.Throws<AnalysisErrorException>(() => read()).ErrorCode; }

		/// <summary>
		/// Writes a value to every readable and writable property of each target, then reads them
		/// all back only after every write, so a value stored under the wrong setting fails.
		/// Returns the number of settings, which callers pin. Example: the third setting (set.Count
		/// 2) gets 3 as an int or 3.5 as a floating type. An enum always gets its last declared
		/// member, and a bool always gets true.
		/// </summary>
		static int ReadsBack(params object[] targets)
		{
			var set = new List<Tuple<object, PropertyInfo, object>>();
			foreach (object target in targets)
				foreach (var p in target.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
				{
					Type t = p.PropertyType;
					object v = t.IsEnum ? Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1)
						: t == typeof(bool) ? true : Convert.ChangeType(set.Count + (t == typeof(int) ? 1 : 1.5), t);
					p.SetValue(target, v);
					set.Add(Tuple.Create(target, p, v));
				}
			foreach (var s in set)
				Assert.Equal(s.Item3, s.Item2.GetValue(s.Item1));
			return set.Count;
		}

		static MeasError Code(Action call) { return Assert.Throws<AnalysisErrorException>(call).ErrorCode; }

		/// <summary>
		/// Builds the DLL path under a subfolder of the test output folder; an empty string gives
		/// the DLL beside the tests.
		/// </summary>
		static string Dll(string dir) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir, "afWManOfdmaDll.dll"); }

		[Fact]
		public void ConstructorsLoadTheDllByPathAndVersion()
		{
			// All four constructor forms load successfully and release their object: default,
			// minimum version, path, and path plus version.
			Isolated.Run(() => new WManOfdma().DestroyObject());
			Isolated.Run(() => new WManOfdma(new Version(1, 0)).DestroyObject());
			Isolated.Run(() => new WManOfdma(Dll("")).DestroyObject());
			Isolated.Run(() => new WManOfdma(Dll(""), new Version(1, 0, 0, 0)).DestroyObject());
		}

		[Fact]
		public void LoadRefusesAHigherVersionAndAMissingDll()
		{
			Isolated.Run(() =>
			{
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", Assert.Throws<AnalysisException>(() => new WManOfdma(new Version(1, 0, 0, 1))).Message);
			});
			Isolated.Run(() =>
			{
				string path = Dll("missing");
				// With a null version, a path that has no file still fails on the path, and the
				// message echoes it.
				Assert.Equal("Cannot load " + path, Assert.Throws<AnalysisException>(() => new WManOfdma(path, null)).Message);
			});
		}

		[Fact]
		public void GetVersionReadsTheDll()
		{
			var a = new WManOfdma();
			Assert.Equal(new Version(1, 0, 0, 0), a.GetVersion());
			a.DestroyObject();
		}

		[Fact]
		public void ConfigurationDownlinkAndUplinkReadBackWhatWasSet()
		{
			var a = new WManOfdma();
			var c = a.Configuration;
			// The writable settings number 22 on Configuration, 6 on Downlink and 7 on Uplink.
			Assert.Equal(22 + 6 + 7, ReadsBack(c, c.Downlink, c.Uplink));

			// Each mask point carries a frequency, a level, a level unit and a fourth double. All
			// four arrays hold one entry per point.
			c.SetSpectrumMaskUserDefined(new[] { 1e6, 2e6 }, new[] { -30f, -40f }, new[] { SpecMaskLevelUnits.dBr, SpecMaskLevelUnits.dBm }, new[] { 1e5, 1e5 });
			// A units array of two against one entry in the others is refused with
			// AnalysisException, not AnalysisErrorException.
			Assert.Throws<AnalysisException>(() => c.SetSpectrumMaskUserDefined(new[] { 1e6 }, new[] { -30f }, new SpecMaskLevelUnits[2], new[] { 1e5 }));
			c.SetSpectralFlatnessUpperUserLimits(new[] { -100, 0, 100 }, new[] { 2f, 1f, 2f });
			c.SetSpectralFlatnessLowerUserLimits(new[] { -50, 50 }, new[] { -4f, -4f });
			// The point counts follow the last Set of each list: 3 upper and 2 lower.
			Assert.Equal(3, c.SpectralFlatnessUpperNumUserPoints);
			Assert.Equal(2, c.SpectralFlatnessLowerNumUserPoints);
			c.GetSpectralFlatnessUpperUserLimits(out int[] carriers, out float[] limits);
			Assert.Equal(new[] { -100, 0, 100 }, carriers);
			Assert.Equal(new[] { 2f, 1f, 2f }, limits);
			a.DestroyObject();
		}

		[Fact]
		public void DownlinkZonesAndBurstsAreAddedConfiguredAndDeleted()
		{
			var a = new WManOfdma();
			var dl = a.Configuration.Downlink;
			// AddZone takes the caller's id of 1 first, then type, symbols, symbol offset and
			// permutation base, as the read-back order below shows.
			dl.AddZone(1, ZonePusc, 12, 2, 5);
			var z = dl.Zone[1];
			Assert.Equal(new object[] { ZonePusc, 12, 2, 5 }, new object[] { z.Type, z.NumSymbols, z.SymbolOffset, z.PermBase });
			// AddBurst also takes the id first, here 7, then symbols, subchannels, symbol offset,
			// subchannel offset and modulation.
			z.AddBurst(7, 4, 10, 1, 2, WManModType_16Qam);
			var b = z.Burst[7];
			Assert.Equal(new object[] { 4, 10, 1, 2, WManModType_16Qam }, new object[] { b.NumSymbols, b.NumSubchannels, b.SymbolOffset, b.SubchannelOffset, b.Modulation });
			// Zone and burst each have five writable settings.
			Assert.Equal(5 + 5, ReadsBack(z, b));
			z.DeleteBurst(7);
			// The burst object fetched before deletion now fails with InvalidZoneBurstID.
			Assert.Equal(WManOfdmaInvalidZoneBurstID, Code(() => b.NumSymbols));
			z.AddBurst(8, 1, 1, 0, 0, WManModType_Qpsk);
			// DeleteAllBursts removes burst 8 too, so fetching it afresh fails the same way.
			z.DeleteAllBursts();
			Assert.Equal(WManOfdmaInvalidZoneBurstID, Code(() => z.Burst[8].Modulation));
			dl.DeleteZone(1);
			// After DeleteZone the zone object fails with InvalidZoneID, and DeleteAllZones below
			// does the same to zone 3.
			Assert.Equal(WManOfdmaInvalidZoneID, Code(() => z.NumSymbols));
			dl.AddZone(3, ZonePusc, 6, 6, 0);
			dl.DeleteAllZones();
			Assert.Equal(WManOfdmaInvalidZoneID, Code(() => dl.Zone[3].PermBase));
			a.DestroyObject();
		}

		[Fact]
		public void UplinkZonesAndBurstsAreKeptApartFromTheDownlink()
		{
			var a = new WManOfdma();
			var ul = a.Configuration.Uplink;
			// Downlink zone 1 with 20 symbols is made first, so uplink zone 1 with 9 can be shown
			// not to overwrite it.
			a.Configuration.Downlink.AddZone(1, ZonePusc, 20, 0, 0);
			ul.AddZone(1, ZonePusc, 9, 3, 4);
			var z = ul.Zone[1];
			Assert.Equal(new object[] { ZonePusc, 9, 3, 4 }, new object[] { z.Type, z.NumSymbols, z.SymbolOffset, z.PermBase });
			Assert.Equal(20, a.Configuration.Downlink.Zone[1].NumSymbols);
			z.AddBurst(2, 3, 8, 0, 1, WManModType_Bpsk);
			var b = z.Burst[2];
			Assert.Equal(new object[] { 3, 8, 0, 1, WManModType_Bpsk }, new object[] { b.NumSymbols, b.NumSubchannels, b.SymbolOffset, b.SubchannelOffset, b.Modulation });
			// An uplink zone has 3 writable settings, against 5 on a downlink zone; the burst has
			// 5.
			Assert.Equal(3 + 5, ReadsBack(z, b));
			z.DeleteBurst(2);
			Assert.Equal(WManOfdmaInvalidZoneBurstID, Code(() => b.NumSubchannels));
			ul.DeleteAllZones();
			Assert.Equal(WManOfdmaInvalidZoneID, Code(() => z.Type));
			a.DestroyObject();
		}

		[Fact]
		public void AnalyseWholeFromOffsetAndOverARange()
		{
			var a = new WManOfdma();
			// The 11.2 MHz sampling frequency sets the trace X spacing checked below.
			a.Configuration.SamplingFreq = 11.2e6;
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			// With no offset, all 1000 samples are taken. Offset 100 alone takes the remaining
			// 900, and offset 100 with length 500 takes exactly 500.
			a.Analyse(Meas, i, q);
			Assert.Equal(1000, Count(a));
			a.Analyse(Meas, i, q, 100);
			Assert.Equal(900, Count(a));
			a.Analyse(Meas, i, q, 100, 500);
			Assert.Equal(500, Count(a));
			// Offset 600 plus length 400 ends exactly at sample 1000, the largest range the block
			// allows.
			a.Analyse(Meas, i, q, 600, 400);
			TraceData trace = a.Results.GetTraceData(WManTraceData.SpectralFlatness);
			Assert.Equal(400, trace.YData.Length);
			// X steps by one sample period, so index 1 is 1 / 11.2e6 ≈ 89.3 ns.
			Assert.Equal(1 / 11.2e6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[399], 3);
			// One sample more, 600 + 401 = 1001, which exceeds 1000 and gives
			// InvalidInputParameter.
			Assert.Equal(InvalidInputParameter, Code(() => a.Analyse(Meas, i, q, 600, 401)));
			a.DestroyObject();
		}

		[Fact]
		public void ResultsAndQueriesComeFromTheAnalysedBlock()
		{
			var a = new WManOfdma();
			Signals.Tone(2048, -17, out float[] i, out float[] q);
			a.Analyse(Meas, i, q);
			var r = a.Results;
			var props = typeof(WManOfdmaResults).GetProperties();
			// All 27 public properties are checked: pass/fail values must be Pass, and every other
			// value must be -17, the tone's level.
			Assert.Equal(27, props.Length);
			foreach (var p in props)
			{
				object v = p.GetValue(r);
				if (v is PassFailResult pass) Assert.Equal(PassFailResult.Pass, pass);
				else Assert.Equal(-17, Convert.ToDouble(v), 3);
			}
			var c = a.Configuration;
			// The minimum sample count and the symbols per slot both read 2048, the length of the
			// block analysed.
			Assert.Equal(2048, c.MinNumSamples);
			Assert.Equal(2048, c.GetZoneNumSymbolsPerSlot(WManLinkDirection.Downlink, ZonePusc));
			a.DestroyObject();
		}

		[Fact]
		public void AnalyseIQTakesTheKeyedRange()
		{
			var a = new WManOfdma();
			Signals.Tone(1000, -20, out float[] i, out float[] q);
			var key = new IQDataKey(3, 7);
			// The raw tag-and-key form (3, 7) takes 400 samples from offset 100.
			a.AnalyseIQ(Meas, i, q, 100, 400, 3, 7);
			Assert.Equal(400, Count(a));
			// The same range can be given as an IQDataKey, or the key can travel inside an IQData,
			// here with offset 500 and length 500.
			a.AnalyseIQ(Meas, i, q, 0, 200, key);
			Assert.Equal(200, Count(a));
			a.AnalyseIQ(Meas, new IQData(i, q, key), 500, 500);
			Assert.Equal(500, Count(a));
			Assert.Equal(-20, a.Results.BurstProfileAveragePower, 3);
			a.DestroyObject();
		}

		[Fact]
		public void KeyHelpersDeriveAndConvert()
		{
			Signals.Tone(100, 0, out float[] i, out float[] q);
			var key = new IQDataKey(3, 7);
			// A subset key keeps the source tag of 3. The raw and IQDataKey forms of one range
			// give the same key, while moving the offset from 10 to 20 changes it.
			IQDataKey s1 = WManOfdma.IQ_Subset_Key_Get(i, q, 3, 7, 10, 40);
			Assert.Equal(3, s1.Tag);
			Assert.Equal(s1.Key, WManOfdma.IQ_Subset_Key_Get(i, q, key, 10, 40).Key);
			Assert.NotEqual(s1.Key, WManOfdma.IQ_Subset_Key_Get(new IQData(i, q, key), 20, 40).Key);
			// A merged key takes the first input's tag, and swapping which input comes first
			// changes the key.
			IQDataKey m1 = WManOfdma.IQ_MergedSet_Key_Get(i, q, 3, 7, i, q, 5, 9);
			Assert.Equal(3, m1.Tag);
			Assert.Equal(m1.Key, WManOfdma.IQ_MergedSet_Key_Get(i, q, key, i, q, new IQDataKey(5, 9)).Key);
			Assert.NotEqual(m1.Key, WManOfdma.IQ_MergedSet_Key_Get(new IQData(i, q, 5, 9), new IQData(i, q, key)).Key);
			// Interleaved shorts {1,2,3,4} as 2 pairs, scaled by 0.5: I = {1×0.5, 3×0.5} = {0.5,
			// 1.5} and Q = {2×0.5, 4×0.5} = {1, 2}.
			IQData c16 = WManOfdma.IQ_Key_Convert16(new short[] { 1, 2, 3, 4 }, 3, 7, 2, 0.5f);
			Assert.Equal(new[] { 0.5f, 1.5f }, c16.IData);
			Assert.Equal(new[] { 1f, 2f }, c16.QData);
			// The int form with one pair {10, -20} and a scale of 2 gives I = {20}.
			IQData c32 = WManOfdma.IQ_Key_Convert32(new[] { 10, -20 }, key, 1, 2f);
			Assert.Equal(new[] { 20f }, c32.IData);
			// Both converters refuse a count of 0 with AnalysisException.
			Assert.Throws<AnalysisException>(() => WManOfdma.IQ_Key_Convert16(new short[2], key, 0, 1f));
			Assert.Throws<AnalysisException>(() => WManOfdma.IQ_Key_Convert32(new int[2], 3, 7, 0, 1f));
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var a = new WManOfdma();
			// The zone-id error maps to -16513 in the DLL text, and a raw int code is accepted as
			// well.
			Assert.Equal("afWManOfdmaDll error -16513", WManOfdma.GetErrorMsg(WManOfdmaInvalidZoneID));
			Assert.Equal("afWManOfdmaDll error -3", WManOfdma.GetErrorMsg(-3));
			// Reading a zone that was never added throws with the same text as the code lookup.
			Assert.Equal("afWManOfdmaDll error -16513", Assert.Throws<AnalysisErrorException>(() => a.Configuration.Downlink.Zone[9].NumSymbols).Message);
			// Results read before any Analyse raise NoResultAvailable, which is -14 in this DLL's
			// text.
			var e = Assert.Throws<AnalysisErrorException>(() => a.Results.EvmZoneRms);
			Assert.Equal(NoResultAvailable, e.ErrorCode);
			Assert.Equal("afWManOfdmaDll error -14", e.Message);
			a.DestroyObject();
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			var a = new WManOfdma();
			var c = a.Configuration;
			var r = a.Results;
			var dl = c.Downlink;
			// The analyser, configuration, results and downlink share one handle. Repeated
			// DestroyObject on the configuration counts once, so the downlink still reads 4 until
			// it releases last, after which reads fail with InvalidDllID.
			a.DestroyObject();
			c.DestroyObject();
			c.DestroyObject();
			r.DestroyObject();
			dl.PreambleIndex = 4;
			Assert.Equal(4, dl.PreambleIndex);
			dl.DestroyObject();
			Assert.Equal(InvalidDllID, Code(() => dl.PreambleIndex));

			var b = new WManOfdma();
			var bc = b.Configuration;
			// DestroyObject(true) drops the handle at once, and the later DestroyObject on bc does
			// not throw.
			b.DestroyObject(true);
			Assert.Equal(InvalidDllID, Code(() => bc.SamplingFreq));
			bc.DestroyObject();
		}
	}
}
