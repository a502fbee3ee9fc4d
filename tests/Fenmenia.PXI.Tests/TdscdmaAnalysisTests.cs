/*
 * Exercises the Tdscdma analysis wrapper: the constructor overloads and their version and path
 * checks, read-back of configuration, per-slot and per-channel settings, analysis ranges, the
 * result readers, transmit mask analysis with averaging, keyed IQ analysis, the key helpers, error
 * text, and handle release. Results echo the power and sample count of the `Signals.Tone` input.
 * `Mean` gives the expected power when two blocks at different levels are combined.
 */
using System;
using System.IO;
using System.Linq;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class TdscdmaAnalysisTests
	{
		const TdscdmaMeasurement Meas = TdscdmaMeasurement.MeasModAccuracy | TdscdmaMeasurement.MeasAclr;

		/// <summary>
		/// The point count of the code domain power trace, used as the number of samples analysed.
		/// </summary>
		static int Count(Tdscdma a) { return a.Results.GetTraceData(TdscdmaTraceData.TraceCodeDomainPower).XData.Length; }

		/// <summary>
		/// With no directories, the DLL path sits directly in the base directory.
		/// </summary>
		static string Dll(params string[] dirs) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(dirs), "afTdscdmaDll.dll"); }

		/// <summary>Sets a distinct value on each read/write property of o and reads it back.</summary>
		static void RoundTrip(object o, int count)
		{
			// The exact property count is asserted. An enum gets its last value. Any other type
			// gets k + 1 for int or k + 1.5 otherwise, converted to the property's type: at k = 2
			// an int gets 3 and a double 3.5.
			var props = o.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite).ToArray();
			Assert.Equal(count, props.Length);
			for (int k = 0; k < props.Length; k++)
			{
				Type t = props[k].PropertyType;
				object v = t.IsEnum ? Enum.GetValues(t).GetValue(Enum.GetValues(t).Length - 1) : Convert.ChangeType(k + (t == typeof(int) ? 1 : 1.5), t);
				props[k].SetValue(o, v);
				Assert.Equal(v, props[k].GetValue(o));
			}
		}

		/// <summary>
		/// Averages the powers in linear units, weighted by sample count, and converts back to dB.
		/// For example, Mean(100, -10, 60, -30) = 10·log10((100 × 0.1 + 60 × 0.001) / 160) ≈
		/// -12.015.
		/// </summary>
		static double Mean(int n1, double p1, int n2, double p2)
		{
			return 10 * Math.Log10((n1 * Math.Pow(10, p1 / 10) + n2 * Math.Pow(10, p2 / 10)) / (n1 + n2));
		}

		[Fact]
		public void ConstructorsLoadTheDllByPathAndVersion()
		{
			Isolated.Run(() =>
			{
				// Before any load, `GetErrorMsg` throws. Each later block loads through a
				// different overload: default, minimum version, explicit path, and path with
				// version.
				Assert.Equal("Analysis Library DLL not loaded", Assert.Throws<AnalysisException>(() => Tdscdma.GetErrorMsg(-5)).Message);
				new Tdscdma().DestroyObject();
			});
			Isolated.Run(() => new Tdscdma(new Version(1, 0)).DestroyObject());
			Isolated.Run(() => new Tdscdma(Dll()).DestroyObject());
			Isolated.Run(() => new Tdscdma(Dll(), new Version(1, 0, 0, 0)).DestroyObject());
		}

		[Fact]
		public void LoadRefusesAHigherVersionAndAMissingDll()
		{
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new Tdscdma(new Version(1, 0, 0, 1)));
				Assert.Equal("Version 1.0.0.0 is less than required: 1.0.0.1", e.Message);
			});
			Isolated.Run(() =>
			{
				var e = Assert.Throws<AnalysisException>(() => new Tdscdma(Dll("missing"), null));
				Assert.Equal("Cannot load " + Dll("missing"), e.Message);
			});
		}

		[Fact]
		public void GetVersionReadsTheDll()
		{
			var a = new Tdscdma();
			Assert.Equal(new Version(1, 0, 0, 0), a.GetVersion());
			a.DestroyObject();
		}

		[Fact]
		public void ConfigurationReadsBackWhatWasSet()
		{
			var a = new Tdscdma();
			TdscdmaConfiguration c = a.Configuration;
			RoundTrip(c, 25);
			// RoundTrip only writes non-zero values, which become true for a bool, so false is
			// checked on its own.
			c.TransmitMaskAveragingEnabled = false;
			Assert.False(c.TransmitMaskAveragingEnabled);

			// Each time slot holds its own value, and a slot never set reads 0.
			c.SlotMaxUsersK[TdscdmaTimeSlot.Ts0] = 5;
			c.SlotMaxUsersK[TdscdmaTimeSlot.UpPts] = 7;
			Assert.Equal(5, c.SlotMaxUsersK[TdscdmaTimeSlot.Ts0]);
			Assert.Equal(7, c.SlotMaxUsersK[TdscdmaTimeSlot.UpPts]);
			Assert.Equal(0, c.SlotMaxUsersK[TdscdmaTimeSlot.Ts1]);

			// The round trip leaves channel 3 with the last status value, ChannelActive. Channel 0
			// stays inactive even after its code is set, so each channel keeps its own settings.
			RoundTrip(c.Channel[3], 4);
			c.Channel[0].Code = 2;
			Assert.Equal(2, c.Channel[0].Code);
			Assert.Equal(TdscdmaChannelStatus.ChannelActive, c.Channel[3].Status);
			Assert.Equal(TdscdmaChannelStatus.ChannelInactive, c.Channel[0].Status);

			// The user ACLR list starts empty and reads back as given.
			Assert.Empty(c.GetAclrUserFreqs());
			c.SetAclrUserFreqs(new[] { 1.6e6, 3.2e6, 4.8e6 });
			Assert.Equal(new[] { 1.6e6, 3.2e6, 4.8e6 }, c.GetAclrUserFreqs());
			a.DestroyObject();
		}

		[Fact]
		public void AnalyseWholeFromOffsetAndOverARange()
		{
			var a = new Tdscdma();
			a.Configuration.SamplingFreq = 5.12e6;
			Signals.Tone(1000, -10, out float[] i, out float[] q);
			a.Analyse(Meas, i, q);
			Assert.Equal(1000, Count(a));
			// An offset of 100 leaves 900 samples, and 600 + 400 ends exactly at the 1000th
			// sample.
			a.Analyse(Meas, i, q, 100);
			Assert.Equal(900, Count(a));
			a.Analyse(Meas, i, q, 100, 500);
			Assert.Equal(500, Count(a));
			a.Analyse(Meas, i, q, 600, 400);
			TraceData trace = a.Results.GetTraceData(TdscdmaTraceData.TraceRawSpectrum);
			Assert.Equal(400, trace.YData.Length);
			Assert.Equal(1 / 5.12e6, trace.XData[1], 12);
			Assert.Equal(-10, trace.YData[399], 3);
			// 600 + 401 runs past the end, giving InvalidInputParameter, and the earlier
			// 400-sample results remain.
			var e = Assert.Throws<AnalysisErrorException>(() => a.Analyse(Meas, i, q, 600, 401));
			Assert.Equal(MeasError.InvalidInputParameter, e.ErrorCode);
			Assert.Equal(400, Count(a));
			a.DestroyObject();
		}

		[Fact]
		public void ResultsComeFromTheAnalysedBlock()
		{
			var a = new Tdscdma();
			Signals.Tone(64, -17, out float[] i, out float[] q);
			a.Analyse(Meas, i, q);
			TdscdmaResults r = a.Results;
			var props = typeof(TdscdmaResults).GetProperties();
			// Of the 53 properties, ints read the 64-sample count, pass/fail reads Pass, and all
			// others read the -17 tone.
			Assert.Equal(53, props.Length);
			foreach (var p in props)
			{
				object v = p.GetValue(r);
				if (v is int n) Assert.Equal(64, n);
				else if (v is PassFailResult pass) Assert.Equal(PassFailResult.Pass, pass);
				else Assert.Equal(-17, Convert.ToDouble(v), 3);
			}
			Assert.Equal(64, r.GetAclrFreqs().Length);
			Assert.All(r.GetAclrResults(), v => Assert.Equal(-17, v, 3));
			Assert.Equal(Enumerable.Repeat(64, 64), r.GetMidambleMidShifts());
			r.GetDetectedChannelResults(out int[] codes, out TdscdmaSpreadingFactor[] sfs, out TdscdmaModulationType[] mods);
			Assert.Equal(Enumerable.Repeat(64, 64), codes);
			Assert.Equal(new[] { 64, 64 }, new[] { sfs.Length, mods.Length });

			a.Configuration.GetMinSamplingFreq(Meas, out double min);
			Assert.Equal(-17, min, 3);
			a.Configuration.GetScrambleCodeRange(out int low, out int high);
			Assert.Equal(0, low);
			Assert.Equal(64, high);
			a.DestroyObject();
		}

		[Fact]
		public void TransmitMaskTakesBothPeriodsAndAverages()
		{
			var a = new Tdscdma();
			TdscdmaConfiguration c = a.Configuration;
			Signals.Tone(100, -10, out float[] i1, out float[] q1);
			Signals.Tone(60, -30, out float[] i2, out float[] q2);
			// Both periods are analysed together. The fail time is 100 + 60 = 160, and the on
			// power is their count-weighted mean, about -12.015.
			c.AnalyseTransmitMask(i1, q1, 0, 1, 2, i2, q2, 0, 3, 4);
			Assert.Equal(160, a.Results.TransmitMaskFailTime);
			Assert.Equal(Mean(100, -10, 60, -30), a.Results.TransmitMaskOnPower, 3);
			// `ComputeTransmitMask` with the 60-sample block in both periods gives 120, with off
			// power at -30.
			c.ComputeTransmitMask(i2, q2, 0, i2, q2, 0);
			Assert.Equal(120, a.Results.TransmitMaskFailTime);
			Assert.Equal(-30, a.Results.TransmitMaskOffPower, 3);
			Assert.Throws<AnalysisException>(() => c.AnalyseTransmitMask(i1, q2, 0, 1, 2, i2, q2, 0, 3, 4));
			Assert.Throws<AnalysisException>(() => c.ComputeTransmitMask(i1, q1, 0, i1, q2, 0));

			// With averaging on, the 200 new samples join the 120 from the last compute. That
			// gives 320, and a leading off power that weights 120 samples at -30 against 200 at
			// -10.
			c.TransmitMaskAveragingEnabled = true;
			c.AnalyseTransmitMask(i1, q1, 0, 1, 2, i1, q1, 0, 3, 4);
			Assert.Equal(320, a.Results.TransmitMaskFailTime);
			Assert.Equal(Mean(120, -30, 200, -10), a.Results.TransmitMaskLeadingOffPower, 3);
			// Resetting the averaging clears the results, and the next analysis counts only its
			// own 160 samples.
			c.TransmitMaskResetAveraging();
			Assert.Equal(MeasError.NoResultAvailable, Assert.Throws<AnalysisErrorException>(() => a.Results.TransmitMaskOnPower).ErrorCode);
			c.AnalyseTransmitMask(i1, q1, 0, 1, 2, i2, q2, 0, 3, 4);
			Assert.Equal(160, a.Results.TransmitMaskFailTime);
			a.DestroyObject();
		}

		[Fact]
		public void AnalyseIQTakesTheKeyedRange()
		{
			var a = new Tdscdma();
			Signals.Tone(1000, -20, out float[] i, out float[] q);
			var key = new IQDataKey(3, 7);
			// Each keyed form analyses exactly the requested range. 500 + 501 runs past 1000 and
			// is rejected.
			a.AnalyseIQ(Meas, i, q, 100, 400, 3, 7);
			Assert.Equal(400, Count(a));
			a.AnalyseIQ(Meas, i, q, 0, 200, key);
			Assert.Equal(200, Count(a));
			a.AnalyseIQ(Meas, new IQData(i, q, key), 500, 500);
			Assert.Equal(500, Count(a));
			Assert.Equal(-20, a.Results.TotalPower, 3);
			Assert.Equal(MeasError.InvalidInputParameter, Assert.Throws<AnalysisErrorException>(() => a.AnalyseIQ(Meas, i, q, 500, 501, key)).ErrorCode);
			a.DestroyObject();
		}

		[Fact]
		public void KeyHelpersDeriveAndConvert()
		{
			Signals.Tone(100, 0, out float[] i, out float[] q);
			var key = new IQDataKey(3, 7);
			// A subset key keeps tag 3 but not key 7. The same inputs give the same key, and
			// another offset gives another key.
			IQDataKey s1 = Tdscdma.IQ_Subset_Key_Get(i, q, 3, 7, 10, 40);
			Assert.Equal(3, s1.Tag);
			Assert.NotEqual(7, s1.Key);
			Assert.Equal(s1.Key, Tdscdma.IQ_Subset_Key_Get(i, q, key, 10, 40).Key);
			Assert.NotEqual(s1.Key, Tdscdma.IQ_Subset_Key_Get(new IQData(i, q, key), 20, 40).Key);
			// A merged key keeps the first tag, and swapping the two sets changes the key.
			IQDataKey m1 = Tdscdma.IQ_MergedSet_Key_Get(i, q, 3, 7, i, q, 5, 9);
			Assert.Equal(3, m1.Tag);
			Assert.Equal(m1.Key, Tdscdma.IQ_MergedSet_Key_Get(i, q, key, i, q, new IQDataKey(5, 9)).Key);
			Assert.NotEqual(m1.Key, Tdscdma.IQ_MergedSet_Key_Get(new IQData(i, q, 5, 9), new IQData(i, q, key)).Key);
			// Interleaved I, Q pairs are scaled by 0.5: the shorts 1, 2, 3, 4 give I = 0.5, 1.5
			// and Q = 1, 2.
			IQData c16 = Tdscdma.IQ_Key_Convert16(new short[] { 1, 2, 3, 4 }, 3, 7, 2, 0.5f);
			Assert.Equal(new[] { 0.5f, 1.5f }, c16.IData);
			Assert.Equal(new[] { 1f, 2f }, c16.QData);
			Assert.Equal(7, c16.IQDataKey.Key);
			IQData c32 = Tdscdma.IQ_Key_Convert32(new[] { 10, -20 }, key, 1, 2f);
			Assert.Equal(new[] { 20f }, c32.IData);
			Assert.Equal(new[] { -40f }, c32.QData);
			Assert.Equal(3, c32.IQDataKey.Tag);
			// A count of 0 in the 16-bit form and -1 in the 32-bit form are rejected.
			Assert.Throws<AnalysisException>(() => Tdscdma.IQ_Key_Convert16(new short[2], key, 0, 1f));
			Assert.Throws<AnalysisException>(() => Tdscdma.IQ_Key_Convert32(new int[2], 3, 7, -1, 1f));
		}

		[Fact]
		public void ErrorsCarryTheDllText()
		{
			var a = new Tdscdma();
			// Messages are the library name followed by the numeric code, whether the code is an
			// int or an enum. A directly built exception carries the same text.
			Assert.Equal("afTdscdmaDll error -16391", Tdscdma.GetErrorMsg(TdscdmaError.InactiveTimeSlot));
			Assert.Equal("afTdscdmaDll error -12", Tdscdma.GetErrorMsg(MeasError.InsufficientIQ));
			Assert.Equal("afTdscdmaDll error -3", Tdscdma.GetErrorMsg(-3));
			var typed = new TdscdmaErrorException(TdscdmaError.NoChannelsDetected);
			Assert.Equal(TdscdmaError.NoChannelsDetected, typed.ErrorCode);
			Assert.Equal("afTdscdmaDll error -16397", typed.Message);
			var e = Assert.Throws<AnalysisErrorException>(() => a.Results.DataRho);
			Assert.Equal(MeasError.NoResultAvailable, e.ErrorCode);
			Assert.Equal("afTdscdmaDll error -14", e.Message);
			Assert.Throws<AnalysisErrorException>(() => a.Results.GetTraceData(TdscdmaTraceData.TraceCcdf));
			a.DestroyObject();
		}

		[Fact]
		public void DestroyObjectReleasesTheSharedHandleOnce()
		{
			var a = new Tdscdma();
			TdscdmaConfiguration c = a.Configuration;
			TdscdmaResults r = a.Results;
			// `a`, `c` and `r` share one handle. The repeated destroy of `c` is not counted again,
			// so `c` still works until `r`, the last other holder, is destroyed.
			a.DestroyObject();
			c.DestroyObject();
			c.DestroyObject();
			c.SamplingFreq = 2e6;
			Assert.Equal(2e6, c.SamplingFreq);
			r.DestroyObject();
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => c.SamplingFreq).ErrorCode);

			var b = new Tdscdma();
			TdscdmaConfiguration bc = b.Configuration;
			// `DestroyObject(true)` releases the handle while `bc` still holds it. `bc` then fails
			// with InvalidDllID, but destroying it afterwards does not throw.
			b.DestroyObject(true);
			Assert.Equal(MeasError.InvalidDllID, Assert.Throws<AnalysisErrorException>(() => bc.RfLevelCal).ErrorCode);
			bc.DestroyObject();
		}
	}
}
