/*
 * Tests the Cdma2000R analysis wrapper: its constructors and version checks, configuration
 * round-trips, analysis over whole, offset and ranged blocks, and per-property results. It also
 * covers keyed IQ analysis and the key helpers, error text, and release of the shared handle.
 * Count reads the X length of the MeasuredIQ trace, which the tests expect to equal the number of
 * samples analysed, so the range arithmetic can be checked directly.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class Cdma2000RAnalysisTests
	{
		/// <summary>
		/// The two flags are combined with |, so every Analyse call here requests both
		/// measurements.
		/// </summary>
		const Cdma2000RMeasurement Meas = Cdma2000RMeasurement.ModAccuracy | Cdma2000RMeasurement.AveragePower;

		static int Count(Cdma2000R a) { return a.Results.GetTraceData(Cdma2000RTraceData.MeasuredIQ).XData.Length; }

		[Fact]
		public void ConstructorsLoadTheDllByPathAndVersion()
		{
			// Each constructor overload loads the DLL from its default location or an explicit
			// path, with or without a minimum version.
			Isolated.Run(() => Assert.Equal(new Version(1, 0, 0, 0), new Cdma2000R().GetVersion()));
			Isolated.Run(() => new Cdma2000R(new Version(1, 0)).DestroyObject());
			Isolated.Run(() => new Cdma2000R(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afCDMA2000RDll.dll")).DestroyObject());
			Isolated.Run(() => new Cdma2000R(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "afCDMA2000RDll.dll"), new Version(1, 0, 0, 0)).DestroyObject());
		}

		[Fact]
		public void LoadRefusesAHigherVersionAndAMissingDll()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new Cdma2000R(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "missing", "afCDMA2000RDll.dll");
				var e = Assert.Throws<AnalysisException>(() => new Cdma2000R(path, null));
				Assert.Equal("Cannot load " + path, e.Message);
			});
		}

		[Fact]
		public void GetVersionReadsTheDll()
		{
			var a = new Cdma2000R();
			Assert.Equal(new Version(1, 0, 0, 0), a.GetVersion());
			a.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var a = new Cdma2000R();
			var c = a.Configuration;
			var props = c.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			// 11 read-write properties are expected. Enums get the last value Enum.GetValues
			// returns, ints get k + 1 and others get k + 1.5, and each is read back straight after
			// it is set.
			Assert.Equal(11, props.Length);
			for (int k = 0; k < props.Length; k++)
			{
				Type t = props[k].PropertyType;
				object v = t.IsEnum ? Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1) : Convert.ChangeType(k + (t == typeof(int) ? 1 : 1.5), t);
				props[k].SetValue(c, v);
				Assert.Equal(v, props[k].GetValue(c));
			}
			// Mask points pair frequencies with levels, so arrays of unequal length are refused
			// with an AnalysisException. Five ACPR offsets are accepted.
			c.SetUserMaskPoints(new[] { 1e6, 2e6 }, new[] { -30f, -40f });
			c.SetAcprFreqs(new[] { 0.885e6, 1.98e6, 2.5e6, 3e6, 4e6 });
			Assert.Throws<AnalysisException>(() => c.SetUserMaskPoints(new[] { 1e6 }, new[] { -30f, -40f }));
			a.DestroyObject();
		}

		[Fact]
		public void AnalyseWholeFromOffsetAndOverARange()
		{
			var a = new Cdma2000R();
			a.Configuration.SamplingFreq = 1.2288e6;
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			// From 1000 samples, the whole block gives 1000, offset 100 gives 900, and offset 100
			// with length 500 gives 500. Offset 600 with length 400 ends exactly at the last
			// sample.
			a.Analyse(Meas, i, q);
			Assert.Equal(1000, Count(a));
			a.Analyse(Meas, i, q, 100);
			Assert.Equal(900, Count(a));
			a.Analyse(Meas, i, q, 100, 500);
			Assert.Equal(500, Count(a));
			a.Analyse(Meas, i, q, 600, 400);
			TraceData trace = a.Results.GetTraceData(Cdma2000RTraceData.Spectrum);
			Assert.Equal(400, trace.YData.Length);
			// The spectrum's X step is expected to be 1 / SamplingFreq, checked to 12 decimals.
			Assert.Equal(1 / 1.2288e6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[399], 3);
			// 600 + 401 = 1001 passes the end by one, so the range is rejected as
			// InvalidInputParameter.
			var e = Assert.Throws<AnalysisErrorException>(() => a.Analyse(Meas, i, q, 600, 401));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			a.DestroyObject();
		}

		[Fact]
		public void ResultsComeFromTheAnalysedBlock()
		{
			var a = new Cdma2000R();
			Signals.Tone(2048, -17, out float[] i, out float[] q);
			a.Analyse(Meas, i, q);
			Cdma2000RResults r = a.Results;
			// All 21 result properties are expected to follow the tone built from 2048 and -17:
			// ints read 2048, pass/fail reads Pass and the rest read -17.
			var props = typeof(Cdma2000RResults).GetProperties();
			Assert.Equal(21, props.Length);
			foreach (var p in props)
			{
				object v = p.GetValue(r);
				if (v is int n) Assert.Equal(2048, n);
				else if (v is PassFailResult pass) Assert.Equal(PassFailResult.Pass, pass);
				else Assert.Equal(-17, Convert.ToDouble(v), 3);
			}
			a.DestroyObject();
		}

		[Fact]
		public void AnalyseIQTakesTheKeyedRange()
		{
			var a = new Cdma2000R();
			Signals.Tone(1000, -20, out float[] i, out float[] q);
			var key = new IQDataKey(3, 7);
			// Tag and key go in as two ints, as an IQDataKey or inside an IQData. Each call
			// analyses exactly the requested length, the last one from 500 to the end of the 1000
			// samples.
			a.AnalyseIQ(Meas, i, q, 100, 400, 3, 7);
			Assert.Equal(400, Count(a));
			a.AnalyseIQ(Meas, i, q, 0, 200, key);
			Assert.Equal(200, Count(a));
			a.AnalyseIQ(Meas, new IQData(i, q, key), 500, 500);
			Assert.Equal(500, Count(a));
			Assert.Equal(-20, a.Results.AveragePower, 3);
			a.DestroyObject();
		}

		[Fact]
		public void KeyHelpersDeriveAndConvert()
		{
			Signals.Tone(100, 0, out float[] i, out float[] q);
			var key = new IQDataKey(3, 7);
			// A subset key keeps tag 3 but differs from the source key 7, and moving the offset
			// from 10 to 20 changes it.
			IQDataKey s1 = Cdma2000R.IQ_Subset_Key_Get(i, q, 3, 7, 10, 40);
			Assert.Equal(3, s1.Tag);
			Assert.NotEqual(7, s1.Key);
			Assert.Equal(s1.Key, Cdma2000R.IQ_Subset_Key_Get(i, q, key, 10, 40).Key);
			Assert.NotEqual(s1.Key, Cdma2000R.IQ_Subset_Key_Get(new IQData(i, q, key), 20, 40).Key);
			// A merged key takes the first set's tag, and reversing the two sets changes the key.
			IQDataKey m1 = Cdma2000R.IQ_MergedSet_Key_Get(i, q, 3, 7, i, q, 5, 9);
			Assert.Equal(3, m1.Tag);
			Assert.Equal(m1.Key, Cdma2000R.IQ_MergedSet_Key_Get(i, q, key, i, q, new IQDataKey(5, 9)).Key);
			Assert.NotEqual(m1.Key, Cdma2000R.IQ_MergedSet_Key_Get(new IQData(i, q, 5, 9), new IQData(i, q, key)).Key);
			// Interleaved I,Q pairs are scaled by 0.5, so (1,2) gives (0.5,1) and (3,4) gives
			// (1.5,2). The key passes through unchanged.
			IQData c16 = Cdma2000R.IQ_Key_Convert16(new short[] { 1, 2, 3, 4 }, 3, 7, 2, 0.5f);
			Assert.Equal(new[] { 0.5f, 1.5f }, c16.IData);
			Assert.Equal(new[] { 1f, 2f }, c16.QData);
			Assert.Equal(7, c16.IQDataKey.Key);
			// The 32-bit pair (10,-20) with size 1 and scale 2 gives I = 20 and Q = -40.
			IQData c32 = Cdma2000R.IQ_Key_Convert32(new[] { 10, -20 }, key, 1, 2f);
			Assert.Equal(new[] { 20f }, c32.IData);
			Assert.Equal(new[] { -40f }, c32.QData);
			Assert.Equal(3, c32.IQDataKey.Tag);
			// A set size of 0 is refused by both widths.
			Assert.Throws<AnalysisException>(() => Cdma2000R.IQ_Key_Convert16(new short[2], key, 0, 1f));
			Assert.Throws<AnalysisException>(() => Cdma2000R.IQ_Key_Convert32(new int[2], 3, 7, 0, 1f));
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var a = new Cdma2000R();
			// Cdma2000RError, MeasError and raw int codes all give the DLL name plus the number.
			Assert.Equal("afCDMA2000RDll error -16385", Cdma2000R.GetErrorMsg(Cdma2000RError.PilotNotFound));
			Assert.Equal("afCDMA2000RDll error -12", Cdma2000R.GetErrorMsg(MeasError.InsufficientIQ));
			Assert.Equal("afCDMA2000RDll error -3", Cdma2000R.GetErrorMsg(-3));
			var typed = new Cdma2000RErrorException(Cdma2000RError.InvalidLongCodeState);
			Assert.Equal(Cdma2000RError.InvalidLongCodeState, typed.ErrorCode);
			Assert.Equal("afCDMA2000RDll error -16386", typed.Message);
			// Results read before any Analyse call fail with NoResultAvailable, for scalars and
			// traces alike.
			var e = Assert.Throws<AnalysisErrorException>(() => a.Results.Rho);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afCDMA2000RDll error -14", e.Message);
			Assert.Throws<AnalysisErrorException>(() => a.Results.GetTraceData(Cdma2000RTraceData.Ccdf));
			a.DestroyObject();
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			// The Configuration keeps working after the analyser's release and its own two
			// DestroyObject calls, because Results still holds the handle. Once Results releases,
			// reads report InvalidDllID.
			var a = new Cdma2000R();
			Cdma2000RConfiguration c = a.Configuration;
			Cdma2000RResults r = a.Results;
			a.DestroyObject();
			c.DestroyObject();
			c.DestroyObject();
			c.SamplingFreq = 2e6;
			Assert.Equal(2e6, c.SamplingFreq);
			r.DestroyObject();
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => c.SamplingFreq).ErrorCode);

			var b = new Cdma2000R();
			Cdma2000RConfiguration bc = b.Configuration;
			// DestroyObject(true) invalidates the handle even though bc holds it, and the later
			// DestroyObject on bc does not throw.
			b.DestroyObject(true);
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => bc.LevelCal).ErrorCode);
			bc.DestroyObject();
		}
	}
}
