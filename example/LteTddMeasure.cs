/*
 * Configures an LTE TDD meter for 10 MHz and uplink-downlink configuration 1, with one 16QAM
 * PUSCH. It enables average power, RMS EVM and ACLR, runs one measurement, and prints scalar
 * results, the ACLR count, a trace size and the captured sample count.
 */
using System;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>ltetdd-measure [centreFreq] [dutOutputLevel] [puschSlot]: measures with the stand-in digitizer and prints results.</summary>
		[Command("ltetdd-measure")]
		static void LteTddMeasure(string[] args)
		{
			var meter = new LteTdd();
			// The digitizer is assigned from two resource names before any measurement setting is
			// made.
			meter.AssignDigitizerByResource("PXI1::10::INSTR", "PXI1::11::INSTR", true);
			LteTddMeasurement m = meter.Measurement;
			m.CentreFrequency = Arg(args, 0, 2.6e9);
			m.DUTOutputLevel = (float)Arg(args, 1, -10);
			m.Bandwidth = LteTddBandwidth.Bandwidth_10MHz;
			m.UplinkDownlinkConfiguration = 1;
			// The PUSCH slot comes from the third argument, truncated to int; the other arguments
			// of the call are fixed.
			m.PuschAddWithParams((int)Arg(args, 2, 2), 0, 50, LteTddModulationType.ModulationType_16Qam, 0);
			m.SetEnabled(LteTddMeasID.AveragePower, true);
			m.SetEnabled(LteTddMeasID.EvmRms, true);
			m.SetEnabled(LteTddMeasID.Aclr, true);
			// The handler is attached before StartMeasurement, so it is in place if the run raises
			// ResultsSetAvailable.
			meter.ResultsSetAvailable += (s, e) => Console.WriteLine("results available");
			meter.StartMeasurement();
			LteTddResults r = meter.Results;
			Console.WriteLine("DLL version {0}, centre {1} Hz, DUT output level {2} dBm", meter.GetVersion(), m.CentreFrequency, m.DUTOutputLevel);
			Console.WriteLine("average power = {0} dBm, EVM rms = {1}, frequency error = {2}", r.AveragePower, r.EvmRms, r.FreqError);
			Console.WriteLine("time mask on power = {0} dBm, PUSCH channel power = {1} dBm, ACLR values: {2}", r.TimeMaskOnPower, r.ChannelPower[LteTddSubcarrierContentType.Pusch], r.GetAclr().Length);
			Console.WriteLine("EVM vs symbol trace: {0} points; captured {1} I/Q samples", r.GetEvmVsSymbolTrace().XData.Length, r.CaptureData.GetIQDataLength());
			meter.DestroyObject();
		}
	}
}
