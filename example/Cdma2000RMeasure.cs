/*
 * Runs the cdma2000r-measure command: assigns a digitizer, sets centre frequency, reference level
 * and radio configuration, and supplies an input loss through the GetInputLoss event. It enables
 * all measurements, runs them, and prints power, modulation, mask and capture results.
 */
using System;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>cdma2000r-measure [centreFreq] [refLevel] [radioConfig] [lossDb]: measures with the stand-in digitizer and prints results.</summary>
		[Command("cdma2000r-measure")]
		static void Cdma2000RMeasure(string[] args)
		{
			var measure = new Cdma2000R();
			measure.AssignDigitizerByResource("PXI0::LO", "PXI0::RF", true);
			var setup = measure.Measurement;
			setup.CentreFrequency = Arg(args, 0, 1.9e9);
			setup.RefLevel = (float)Arg(args, 1, -10);
			// The default radio configuration is 3; the argument is truncated to int before the
			// enum cast, so 3.5 also selects 3.
			setup.RadioConfig = (Cdma2000RRadioConfig)(int)Arg(args, 2, 3);
			float loss = (float)Arg(args, 3, 0);
			// The lambda returns the captured loss, converted to float once above, each time the
			// event asks for it.
			measure.GetInputLoss += (s, e) => loss;
			setup.SetEnabled(Cdma2000RMeasID.All, true);
			measure.ResultsSetAvailable += (s, e) => Console.WriteLine("results available ({0})", setup.RadioConfig);
			measure.StartMeasurement();
			var results = measure.Results;
			Console.WriteLine("average power = {0}, channel power = {1}, EVM rms = {2}, rho = {3}, transmit time error = {4}",
				results.AveragePower, results.ChannelPower, results.ModAccEvmRms, results.ModAccRho, results.ModAccTransmitTimeError);
			Console.WriteLine("mask pass = {0}, ADC overloaded = {1}, ACPR trace points = {2}, captured samples = {3}",
				results.SpectralMaskPassFail, results.ADCOverloaded, results.GetAcprTrace().XData.Length, results.CaptureData.GetIQDataLength());
			measure.DestroyObject();
		}
	}
}
