/*
 * Sets the TD-SCDMA BER analyser's sampling rate and bit count, then analyses a synthetic tone for
 * bit error rate. It prints the requested settings beside the bit and block counts and both error
 * rates.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>tdscdmaber-analysis [samplingFreq] [powerDb] [bitsToAnalyse]: analyses a tone and prints the BER results.</summary>
		[Command("tdscdmaber-analysis")]
		static void TdscdmaBerAnalysis(string[] args)
		{
			var analyser = new TdscdmaBer();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 7.68e6);
			// The third argument sets the bit count and is truncated to int. Arguments are read by
			// index, so this one is taken before the power in the second.
			analyser.Configuration.NumBitsToAnalyse = (int)Arg(args, 2, 10000);
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(TdscdmaBerMeasurement.BitErrorRate, i, q);
			TdscdmaBerResults r = analyser.Results;
			Console.WriteLine("DLL version {0}, sampling {1} Hz, bits to analyse {2}", analyser.GetVersion(), analyser.Configuration.SamplingFreq, analyser.Configuration.NumBitsToAnalyse);
			Console.WriteLine("bits analysed {0}, blocks analysed {1}, error bits {2}, error blocks {3}", r.NumBitsAnalysed, r.NumBlocksAnalysed, r.NumErrorBits, r.NumErrorBlocks);
			Console.WriteLine("bit error rate {0}, block error rate {1}", r.BitErrorRate, r.BlockErrorRate);
			analyser.DestroyObject();
		}
	}
}
