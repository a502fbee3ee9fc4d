/*
 * Sets up a WLan meter on a Digitizer wrapping handle 1 for a 20 MHz channel and supplies an input
 * loss through the GetInputLoss event. It enables average power and RMS EVM, runs once, and prints
 * the version, results, burst length, a power-vs-time trace size and capture details.
 */
using System;
using Fenmenia.PXI.Components.Common;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>wlan-measure [centreFreq] [refLevelDbm] [inputLossDb]: measures with the stand-in digitizer and prints results.</summary>
		[Command("wlan-measure")]
		static void WLanMeasure(string[] args)
		{
			var wlan = new WLan();
			wlan.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			WLanMeasurement measurement = wlan.Measurement;
			measurement.CentreFrequency = Arg(args, 0, 2.412e9);
			measurement.RefLevel = (float)Arg(args, 1, -10);
			// The loss is parsed once into a local that the handler below captures, so each
			// GetInputLoss request returns that value, or 0 when the third argument is absent.
			float loss = (float)Arg(args, 2, 0);
			// Subscribed before StartMeasurement, so the handler is in place for the run.
			wlan.GetInputLoss += (sender, e) => loss;
			measurement.ChannelBandwidth = WLanChannelBandwidth.ChannelBandwidth_20MHz;
			measurement.SetEnabled(WLanMeasId.PowerProfileAveragePower, true);
			measurement.SetEnabled(WLanMeasId.ModAccEvmRms, true);
			wlan.StartMeasurement();
			WLanResults results = wlan.Results;
			Console.WriteLine("DLL version           = {0}", wlan.GetVersion());
			Console.WriteLine("results available     = {0}", wlan.ResultsAvailable);
			Console.WriteLine("average power         = {0:F2} dBm, peak {1:F2} dBm", results.PowerProfileAveragePower, results.PowerProfilePeakPower);
			Console.WriteLine("EVM RMS               = {0:F2}", results.ModAccEvmRms);
			Console.WriteLine("burst length          = {0} samples", results.BurstLength);
			TraceData trace = results.GetPowerVsTimeTrace();
			Console.WriteLine("power vs time trace   = {0} points", trace.XData.Length);
			Console.WriteLine("captured at           = {0} Hz, {1} samples", results.CaptureData.CentreFrequency, results.CaptureData.GetIQDataLength());
			wlan.DestroyObject();
		}
	}
}
