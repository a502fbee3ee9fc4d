/*
 * Configures a WManOfdma meter for a 10 MHz, 1024-point FFT downlink and adds one PUSC zone with
 * one 16QAM burst. It enables all measurements and runs once, then prints the overall results and
 * the per-burst results set for that zone and burst before destroying both objects.
 */
using System;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>wmanofdma-measure [centreFreq] [refLevel] [lossDb]: measures a downlink zone with the stand-in digitizer and prints results.</summary>
		[Command("wmanofdma-measure")]
		static void WManOfdmaMeasure(string[] args)
		{
			var measure = new WManOfdma();
			measure.AssignDigitizerByResource("PXI0::LO", "PXI0::RF", true);
			WManOfdmaMeasurement setup = measure.Measurement;
			setup.CentreFrequency = Arg(args, 0, 3.5e9);
			setup.RefLevel = (float)Arg(args, 1, -10);
			float loss = (float)Arg(args, 2, 0);
			// The handler captures the loss parsed above and returns it whenever the meter asks,
			// or 0 when no third argument is given.
			measure.GetInputLoss += (s, e) => loss;
			setup.Bandwidth = WManOfdmaBandwidth.Bandwidth_10_0MHz;
			setup.FFTSize = WManOfdmaFFTSize.FFTSize_1024;
			setup.LinkDirection = WManOfdmaLinkDirection.Downlink;
			// AddZone and AddBurst return the ids that index Zone[zone] and later select the
			// per-burst results set.
			int zone = setup.Downlink.AddZone(WManOfdmaZoneType.Pusc, 12, 1, 0);
			int burst = setup.Downlink.Zone[zone].AddBurst(6, 10, 0, 0, WManOfdmaModulationType.ModulationType_16Qam);
			setup.SetEnabled(WManOfdmaMeasId.All, true);
			measure.ResultsSetAvailable += (s, e) => Console.WriteLine("results available");
			measure.StartMeasurement();
			WManOfdmaResults results = measure.Results;
			Console.WriteLine("average power = {0}, peak power = {1}, EVM rms = {2}, frequency error = {3}",
				results.PowerProfileAveragePower, results.PowerProfilePeakPower, results.ModAccEvmRms, results.ModAccFreqError);
			WManOfdmaResults zoneBurst = results.GetZoneBurstResultsSet(zone, burst);
			Console.WriteLine("zone {0} burst {1}: EVM rms = {2}, mask pass = {3}, spectrum trace points = {4}, captured samples = {5}",
				zoneBurst.ZoneID, zoneBurst.ZoneBurstID, zoneBurst.ModAccEvmRms, results.SpectralMaskPassFail,
				results.GetSpectrumForMaskTrace().XData.Length, results.CaptureData.GetIQDataLength());
			// The zone-burst results set has its own DestroyObject, called before the meter's.
			zoneBurst.DestroyObject();
			measure.DestroyObject();
		}
	}
}
