/*
 * Analyses a synthetic tone as a UMTS downlink with scrambling code 0, for modulation accuracy,
 * average power and spectrum mask. It prints the slot count, EVM, power, frequency error, mask
 * result and a symbol I/Q trace length.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>umtsdownlink-analysis [samplingFreq] [powerDb]: analyses a tone and prints the UMTS downlink results.</summary>
		[Command("umtsdownlink-analysis")]
		static void UmtsDownlinkAnalysis(string[] args)
		{
			const UmtsDownlinkMeasurement measurements = UmtsDownlinkMeasurement.MeasModAccuracy | UmtsDownlinkMeasurement.MeasAveragePower | UmtsDownlinkMeasurement.MeasSpectrumMask;
			var analyser = new UmtsDownlink();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 7.68e6);
			analyser.Configuration.ScramblingCode = 0;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			// Offset 0 and length i.Length pass the whole 4096-sample tone, which at the default
			// 7.68 MHz sampling rate lies at 480 kHz.
			analyser.AnalyseIQ(measurements, i, q, 0, i.Length, 1, 1);
			UmtsDownlinkResults r = analyser.Results;
			Console.WriteLine("slots analysed = {0}, EVM rms = {1}, mean power = {2}, frequency error = {3}", r.NumSlotsAnalysed, r.EvmRms, r.PowerMean, r.FreqErrorMean);
			Console.WriteLine("mask = {0}, regions = {1}, trace points = {2}", r.SpectrumMaskPassFail, r.SpectrumMaskNumRegions, r.GetTraceData(UmtsDownlinkTraceData.MeasuredChannelSymbolIQ).XData.Length);
			analyser.DestroyObject();
		}
	}
}
