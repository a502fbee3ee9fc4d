/*
 * Configures TD-SCDMA analysis of time slot 0 with the channel configuration auto-detected. It
 * analyses a synthetic tone for modulation accuracy, occupied bandwidth and spectrum mask, and
 * prints the version, powers, EVM, errors and raw-spectrum trace length.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>tdscdma-analysis [samplingFreq] [powerDb]: analyses a tone and prints results.</summary>
		[Command("tdscdma-analysis")]
		static void TdscdmaAnalysis(string[] args)
		{
			var analyser = new Tdscdma();
			TdscdmaConfiguration c = analyser.Configuration;
			// With the default 5.12 MHz sampling rate, the tone's 1/16 cycle per sample lands at
			// 320 kHz.
			c.SamplingFreq = Arg(args, 0, 5.12e6);
			c.SlotToAnalyse = TdscdmaTimeSlot.Ts0;
			// Auto-detect is on, so no channels are added by hand before Analyse.
			c.ChannelConfigAutoDetect = true;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(TdscdmaMeasurement.MeasModAccuracy | TdscdmaMeasurement.MeasOccupiedBandwidth | TdscdmaMeasurement.MeasSpectrumMask, i, q);
			TdscdmaResults r = analyser.Results;
			Console.WriteLine("DLL version {0}, sampling {1} Hz", analyser.GetVersion(), c.SamplingFreq);
			Console.WriteLine("total power = {0} dB, data power = {1} dB, midamble power = {2} dB", r.TotalPower, r.DataPower, r.MidamblePower);
			Console.WriteLine("data EVM rms = {0}, data rho = {1}, frequency error = {2}, timing error = {3}", r.DataEvmRms, r.DataRho, r.FrequencyError, r.TimingError);
			Console.WriteLine("occupied bandwidth = {0}, spectrum mask = {1}", r.OccupiedBandwidth, r.SpectrumMaskPassFail);
			Console.WriteLine("spectrum trace: {0} points", r.GetTraceData(TdscdmaTraceData.TraceRawSpectrum).XData.Length);
			analyser.DestroyObject();
		}
	}
}
