/*
 * Configures the Wlan analyser for 11a analysis mode with signal fields auto-detected. It analyses
 * a synthetic tone for burst power, modulation accuracy, spectral mask and adjacent channel power,
 * and prints each result, the ACP array and a power-vs-time trace length.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>wlan-analysis [samplingFreq] [powerDb]: analyses a tone and prints the modulation accuracy, spectral mask and burst results.</summary>
		[Command("wlan-analysis")]
		static void WlanAnalysis(string[] args)
		{
			var analyser = new Wlan();
			// At the default 80 MHz sampling rate, the tone's 1/16 cycle per sample sits at 5 MHz.
			analyser.Configuration.SamplingFreq = Arg(args, 0, 80e6);
			analyser.Configuration.AnalysisMode = WlanAnalysisMode.AnalysisMode11a;
			// With auto-detect on, no signal-field values are set by hand before Analyse.
			analyser.Configuration.AutoDetectSignalFields = true;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			var measurements = WlanMeasurement.BurstPower | WlanMeasurement.ModAccuracy | WlanMeasurement.MeasSpectralMask | WlanMeasurement.MeasAdjChanPower;
			analyser.Analyse(measurements, i, q);
			Console.WriteLine("EvmRms = {0:F2}", analyser.Results.EvmRms);
			Console.WriteLine("FreqError = {0:F2}", analyser.Results.FreqError);
			Console.WriteLine("NumberOfPsduSymbols = {0}", analyser.Results.NumberOfPsduSymbols);
			Console.WriteLine("SpectralMaskPassFail = {0}", analyser.Results.SpectralMaskPassFail);
			Console.WriteLine("ACP = {0}", string.Join(" ", Array.ConvertAll(analyser.Results.GetAcp(), v => v.ToString("F2"))));
			Console.WriteLine("BurstProfileAveragePower = {0:F2}", analyser.Results.BurstProfileAveragePower);
			Console.WriteLine("PowerVsTime points = {0}", analyser.Results.GetTraceData(WlanTraceData.PowerVsTime).XData.Length);
			analyser.DestroyObject();
		}
	}
}
