/*
 * Runs the cdma2000r-analysis command: sets up an RC3 analyser with the sampling frequency from
 * the first argument, and analyses a generated tone for modulation accuracy, average power and
 * spectrum mask. It prints those results and the spectrum trace length.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>cdma2000r-analysis [samplingFreq] [powerDb]: analyses a tone and prints results.</summary>
		[Command("cdma2000r-analysis")]
		static void Cdma2000RAnalysis(string[] args)
		{
			var analyser = new Cdma2000R();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 1.2288e6);
			analyser.Configuration.RadioConfig = Cdma2000RRadioConfig.RC3;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			// Three measurement flags are OR-ed into one request, matching the three groups of
			// results printed below.
			analyser.Analyse(Cdma2000RMeasurement.ModAccuracy | Cdma2000RMeasurement.AveragePower | Cdma2000RMeasurement.CompareSpectrumToMask, i, q);
			Cdma2000RResults r = analyser.Results;
			Console.WriteLine("EVM rms = {0}, Rho = {1}, frequency error = {2}", r.EVMrms, r.Rho, r.FreqError);
			Console.WriteLine("average power = {0} dB, channel power = {1} dB", r.AveragePower, r.ChannelPower);
			Console.WriteLine("mask = {0}, fail points = {1}", r.MaskResult, r.MaskNumFailPoints);
			Console.WriteLine("spectrum trace: {0} points", r.GetTraceData(Cdma2000RTraceData.Spectrum).XData.Length);
			analyser.DestroyObject();
		}
	}
}
