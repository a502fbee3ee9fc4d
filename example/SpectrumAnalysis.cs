/*
 * Configures the Spectrum analyser with a 5 MHz span and two ACP channels, then analyses a
 * synthetic tone for power vs frequency, occupied bandwidth and ACP. It prints trace, peak,
 * bandwidth and ACP values, plus a zero-span average power over the same samples.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>spectrum-analysis [samplingFreq] [powerDb]: analyses a tone and prints its spectrum results.</summary>
		[Command("spectrum-analysis")]
		static void SpectrumAnalysis(string[] args)
		{
			var analyser = new Spectrum();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 10e6);
			analyser.Configuration.MeasurementSpan = 5e6;
			analyser.Configuration.AcpNumChannels = 2;
			// With the default 10 MHz sampling rate, the tone sits at 10e6 / 16 = 625 kHz.
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(SpectrumMeasurement.PowerVsFreq | SpectrumMeasurement.OccupiedBW | SpectrumMeasurement.Acp, i, q);
			SpectrumResults results = analyser.Results;
			results.GetTrace(out double[] x, out double[] y);
			Console.WriteLine("trace points = {0}, first x = {1}, y = {2:F2}", x.Length, x[1], y[1]);
			results.PeakFind(out double peakFreq, out float peakPower);
			Console.WriteLine("peak power = {0:F2}", peakPower);
			Console.WriteLine("power at centre = {0:F2}", results.GetPowerAtFreq(0));
			Console.WriteLine("occupied BW = {0:F2}", results.OccupiedBW);
			float[] acp = results.GetAcpResults();
			Console.WriteLine("ACP results = {0}, first = {1:F2}", acp.Length, acp[0]);
			// ZeroSpanAveragePower takes the I/Q arrays directly rather than reading the stored
			// results.
			Console.WriteLine("zero-span average power = {0:F2}", analyser.ZeroSpanAveragePower(i, q));
			analyser.DestroyObject();
		}
	}
}
