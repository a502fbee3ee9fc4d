/*
 * Builds a WiMAX OFDMA downlink configuration with one PUSC zone holding one 16QAM burst, and
 * points the measurement at that zone and burst. It analyses a synthetic tone for modulation
 * accuracy, burst power and spectral mask, then prints zone, EVM, power, mask and trace results.
 */
using System;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>wmanofdma-analysis [samplingFreq] [powerDb]: analyses a tone as a WiMAX OFDMA downlink and prints results.</summary>
		[Command("wmanofdma-analysis")]
		static void WManOfdmaAnalysis(string[] args)
		{
			var analyser = new WManOfdma();
			WManOfdmaConfiguration c = analyser.Configuration;
			// At the default 11.2 MHz sampling rate, the tone falls at 700 kHz.
			c.SamplingFreq = Arg(args, 0, 11.2e6);
			c.LinkDirection = WManLinkDirection.Downlink;
			// Zone id 0 and burst id 1 given here are the ids that MeasurementZoneID and
			// MeasurementZoneBurstID select, and that Zone[0].Burst[1] reads below.
			c.Downlink.AddZone(0, WManOfdmaZoneType.ZonePusc, 12, 1, 0);
			c.Downlink.Zone[0].AddBurst(1, 4, 10, 0, 0, WManModType.WManModType_16Qam);
			c.MeasurementZoneID = 0;
			c.MeasurementZoneBurstID = 1;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(WManMeasurement.ModAccuracy | WManMeasurement.BurstPower | WManMeasurement.MeasSpectralMask, i, q);
			WManOfdmaResults r = analyser.Results;
			Console.WriteLine("zone 0: {0} symbols, burst 1: {1}", c.Downlink.Zone[0].NumSymbols, c.Downlink.Zone[0].Burst[1].Modulation);
			Console.WriteLine("EVM zone rms = {0}, EVM burst rms = {1}, frequency error = {2}", r.EvmZoneRms, r.EvmBurstRms, r.FreqError);
			Console.WriteLine("burst average power = {0} dB, peak power = {1} dB", r.BurstProfileAveragePower, r.BurstProfilePeakPower);
			Console.WriteLine("spectral mask = {0}, spectral flatness = {1}", r.SpectrumMaskPassFail, r.SpectralFlatnessPassFail);
			Console.WriteLine("power vs time trace: {0} points", r.GetTraceData(WManTraceData.PowerVsTime).XData.Length);
			analyser.DestroyObject();
		}
	}
}
