/*
 * Runs the 1xevdor-measure command: assigns a digitizer, sets centre frequency and reference
 * level, and reports an input loss from the third argument through GetInputLoss. It enables all
 * measurements, runs them, and prints power, modulation, mask and capture results.
 */
using System;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>1xevdor-measure [centreFreq] [refLevel] [lossDb]: measures with the stand-in digitizer and prints results.</summary>
		[Command("1xevdor-measure")]
		static void EvdoRMeasure(string[] args)
		{
			var measure = new _1xEvdoR();
			measure.AssignDigitizerByResource("PXI0::LO", "PXI0::RF", true);
			var setup = measure.Measurement;
			setup.CentreFrequency = Arg(args, 0, 1.9e9);
			setup.RefLevel = (float)Arg(args, 1, -10);
			float loss = (float)Arg(args, 2, 0);
			// The lambda captures loss, so the same value, 0 by default, is returned whenever the
			// event is raised.
			measure.GetInputLoss += (s, e) => loss;
			setup.SetEnabled(_1xEvdoRMeasID.All, true);
			measure.ResultsSetAvailable += (s, e) => Console.WriteLine("results available");
			measure.StartMeasurement();
			var results = measure.Results;
			Console.WriteLine("average power = {0}, channel power = {1}, EVM rms = {2}, rho = {3}",
				results.AveragePower, results.ChannelPower, results.ModAccEvmRms, results.ModAccRho);
			Console.WriteLine("mask pass = {0}, ADC overloaded = {1}, ACPR trace points = {2}, captured samples = {3}",
				results.SpectralMaskPassFail, results.ADCOverloaded, results.GetAcprTrace().XData.Length, results.CaptureData.GetIQDataLength());
			measure.DestroyObject();
		}
	}
}
