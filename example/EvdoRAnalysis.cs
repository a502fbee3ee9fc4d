/*
 * Runs the 1xevdor-analysis command: analyses a generated tone at the sampling frequency from the
 * first argument for modulation accuracy, average power and spectrum mask. It then prints those
 * results and the code domain power trace length.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>1xevdor-analysis [samplingFreq] [powerDb]: analyses a tone and prints results.</summary>
		[Command("1xevdor-analysis")]
		static void EvdoRAnalysis(string[] args)
		{
			var analyser = new _1xEvdoR();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 4.9152e6);
			// Unlike the CDMA2000 command, no radio configuration is set here; only the sampling
			// frequency is changed.
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(_1xEvdoRMeasurement.ModAccuracy | _1xEvdoRMeasurement.AveragePower | _1xEvdoRMeasurement.CompareSpectrumToMask, i, q);
			var results = analyser.Results;
			Console.WriteLine("EVM rms = {0}, Rho = {1}, pilot power = {2}", results.EVMrms, results.Rho, results.PilotPower);
			Console.WriteLine("average power = {0}, mask = {1}", results.AveragePower, results.MaskResult);
			Console.WriteLine("trace points = {0}", results.GetTraceData(_1xEvdoRTraceData.CodeDomainPower).XData.Length);
			analyser.DestroyObject();
		}
	}
}
