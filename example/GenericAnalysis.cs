/*
 * Configures the Generic analyser for QPSK at the given sampling and symbol rates, feeds it a
 * synthetic tone from Tone, and runs modulation-accuracy and power analysis. It then prints scalar
 * results, trace sizes and values derived from the configuration, and releases the analyser.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>generic-analysis [samplingFreq] [symbolRate] [powerDb]: analyses a tone as QPSK and prints results.</summary>
		[Command("generic-analysis")]
		static void GenericAnalysis(string[] args)
		{
			var analyser = new Generic();
			GenericConfiguration config = analyser.Configuration;
			// Settings go in before Analyse so the run uses them. With the default 10 MHz sampling
			// rate, the tone's 1/16 cycle per sample puts it at 625 kHz.
			config.SamplingFreq = Arg(args, 0, 10e6);
			config.SymbolRate = Arg(args, 1, 1e6);
			config.ModulationType = GenericModType.ModType_Qpsk;
			Tone(4096, Arg(args, 2, -10), out float[] i, out float[] q);
			analyser.Analyse(GenericMeasurement.ModAccuracy | GenericMeasurement.Power, i, q);
			GenericResults results = analyser.Results;
			// NumBitsPerSymbol is indexed by the modulation type just set, so it reports the QPSK
			// entry.
			Console.WriteLine("Min sampling freq = {0} Hz, bits per symbol = {1}", config.GetMinSamplingFreq(GenericMeasurement.ModAccuracy), config.NumBitsPerSymbol[config.ModulationType]);
			Console.WriteLine("Power = {0:F2} dB, average power = {1:F2} dB", results.Power, results.AveragePower);
			Console.WriteLine("EVM rms = {0:F2}, peak = {1:F2} at {2}", results.EvmRms, results.EvmPeak, results.EvmPeakPosition);
			Console.WriteLine("Frequency error = {0:F2}, symbol clock error = {1:F2}", results.FreqError, results.SymbolClkError);
			Console.WriteLine("Demodulated symbols = {0}", results.GetDemodSymbols().Length);
			Console.WriteLine("EVM vs symbol trace: {0} points", results.GetTraceData(GenericTraceData.EvmVsSymbol).XData.Length);
			analyser.DestroyObject();
		}
	}
}
