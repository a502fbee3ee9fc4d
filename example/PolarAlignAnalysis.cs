/*
 * Configures PolarAlign for 8 steps of 512 samples and analyses a synthetic tone for power, phase
 * and frequency error. It prints each per-step result array formatted to two decimals, plus the
 * phase origin.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>polaralign-analysis [samplingFreq] [powerDb]: analyses a tone in 8 steps and prints the per-step results.</summary>
		[Command("polaralign-analysis")]
		static void PolarAlignAnalysis(string[] args)
		{
			var analyser = new PolarAlign();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 10e6);
			// 8 steps × 512 samples = 4096, exactly the length of the tone built below.
			analyser.Configuration.StepTotal = 8;
			analyser.Configuration.StepLength = 512;
			// Printed after the step settings, so it reflects them.
			Console.WriteLine("MinNumberOfSamples = {0}", analyser.Configuration.MinNumberOfSamples);
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(PolarAlignMeasurement.Power | PolarAlignMeasurement.Phase | PolarAlignMeasurement.FreqError, i, q);
			Console.WriteLine("NoOfSteps = {0}", analyser.Results.NoOfSteps);
			// Array.ConvertAll formats each value with F2, and string.Join puts single spaces
			// between them.
			Console.WriteLine("Power (dB) = {0}", string.Join(" ", Array.ConvertAll(analyser.Results.GetPower(), v => v.ToString("F2"))));
			Console.WriteLine("FreqError = {0}", string.Join(" ", Array.ConvertAll(analyser.Results.GetFreqError(), v => v.ToString("F2"))));
			Console.WriteLine("Phase = {0}", string.Join(" ", Array.ConvertAll(analyser.Results.GetPhase(), v => v.ToString("F2"))));
			Console.WriteLine("PhaseWrapped = {0}", string.Join(" ", Array.ConvertAll(analyser.Results.GetPhaseWrapped(), v => v.ToString("F2"))));
			Console.WriteLine("PhaseOrigin = {0:F2}", analyser.Results.PhaseOrigin);
			analyser.DestroyObject();
		}
	}
}
