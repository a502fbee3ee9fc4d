/*
 * Builds a 10 MHz LTE TDD configuration with one QPSK PUSCH and a three-channel ACLR setup. It
 * analyses a synthetic tone for modulation accuracy, power, ACLR and spectrum mask, then prints
 * the results and the PUSCH's resource-block count.
 */
using System;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>ltetdd-analysis [samplingFreq] [powerDb] [puschSlot]: adds a PUSCH, analyses a tone and prints results.</summary>
		[Command("ltetdd-analysis")]
		static void LteTddAnalysis(string[] args)
		{
			var analyser = new LteTdd();
			LteTddConfiguration config = analyser.Configuration;
			// The slot is parsed up front because it is used twice: to place the PUSCH and to
			// index config.Pusch when printing. The (int) cast truncates, so "2.9" gives slot 2.
			int slot = (int)Arg(args, 2, 2);
			config.SamplingFreq = Arg(args, 0, 15.36e6);
			config.Bandwidth = LteBandwidth.Bandwidth10MHz;
			config.AddPuschWithParams(slot, 0, 50, LteModType.LteModType_Qpsk, 0);
			// The three arrays are parallel, one entry per channel: each channel's first value is
			// 9e6, at offsets 0, -10e6 and +10e6.
			config.SetAclrConfig(new[] { 9e6, 9e6, 9e6 }, new[] { 0, -10e6, 10e6 }, new[] { 0f, 0f, 0f });
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			analyser.Analyse(LteMeasurement.MeasModAccuracy | LteMeasurement.MeasPower | LteMeasurement.MeasAclr | LteMeasurement.MeasSpectrumMask, i, q);
			LteTddResults r = analyser.Results;
			Console.WriteLine("DLL version {0}, PUSCH in slot {1}: {2} RBs", analyser.GetVersion(), slot, config.Pusch[slot].NumResourceBlocks);
			Console.WriteLine("average power = {0}, PUSCH power = {1}, EVM rms = {2}, freq error = {3}", r.AveragePower, r.ChannelPower[LteSubCarrierContentType.Pusch], r.EvmRms, r.FreqError);
			Console.WriteLine("ACLR = {0}, mask = {1}, slots analysed = {2}", string.Join(", ", r.GetAclrResults()), r.SpectrumMaskPassFail, r.NumTotalSlotsAnalysed);
			Console.WriteLine("constellation points = {0}", r.GetTraceData(LteTraceData.TraceConstellation).XData.Length);
			analyser.DestroyObject();
		}
	}
}
