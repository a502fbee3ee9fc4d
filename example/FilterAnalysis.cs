/*
 * Runs the filter-analysis command: configures an RRC filter with block size 4096, the symbol rate
 * from the first argument, oversampling 4 and roll-off 0.22. It filters a generated tone and
 * prints the output size, powers, coefficient count, minimum sample count and power-versus-time
 * trace.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>filter-analysis [symbolRate] [powerDb]: filters a tone block and prints results.</summary>
		[Command("filter-analysis")]
		static void FilterAnalysis(string[] args)
		{
			var filter = new Filter();
			filter.Configuration.Blocksize = 4096;
			filter.Configuration.SymbolRate = (float)Arg(args, 0, 3.84e6);
			filter.Configuration.OSFactor = 4;
			filter.Configuration.RollOffFactor = 0.22f;
			filter.Configuration.FilterType = FilterTypes.RRC;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			// The output sample count is fetched separately so the printed line can compare it
			// with the length of the arrays ApplyFilter returns.
			filter.Configuration.GetNumOutputSamples(i.Length, out int outSamps);
			filter.Configuration.ApplyFilter(i, q, out float[] outI, out float[] outQ, 1);
			Console.WriteLine("Output: {0} samples written into {1}-sample arrays", outSamps, outI.Length);
			Console.WriteLine("AveragePower = {0:F2} dB", filter.Results.AveragePower);
			Console.WriteLine("PeakPower = {0:F2} dB", filter.Results.PeakPower);
			Console.WriteLine("NumberOfFilterCoeffs = {0}", filter.Results.NumberOfFilterCoeffs);
			Console.WriteLine("MinNumSamples = {0}", filter.Results.MinNumSamples);
			var trace = filter.Results.GetTraceData(FilterTraceData.PowerVsTime);
			Console.WriteLine("PowerVsTime: {0} points, last at {1:E3} s", trace.XData.Length, trace.XData[trace.XData.Length - 1]);
			filter.DestroyObject();
		}
	}
}
