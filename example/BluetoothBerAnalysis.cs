/*
 * Runs the bluetoothber-analysis command: sets up a bit-error-rate analyser for DH1 packets with a
 * PN9 payload pattern, analyses a generated tone, and prints its packet and bit counts and both
 * error rates before freeing the analyser.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>bluetoothber-analysis [samplingFreqMHz] [powerDb]: analyses a tone and prints its bit and packet error counts and rates.</summary>
		[Command("bluetoothber-analysis")]
		static void BluetoothBerAnalysis(string[] args)
		{
			var analyser = new BluetoothBer();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 10);
			analyser.Configuration.PacketType = BluetoothBerPacketType.PacketType_DH1;
			analyser.Configuration.PayloadBitPattern = BluetoothBerBitPattern.PN9seq;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			// Only the BitErrorRate measurement is requested, and every count printed below is
			// read from Results after this call.
			analyser.Analyse(BluetoothBerMeasurement.BitErrorRate, i, q);
			BluetoothBerResults results = analyser.Results;
			Console.WriteLine("DLL version        = {0}", analyser.GetVersion());
			// One line holds the total packet count and its four breakdowns, in the order of the
			// arguments that follow.
			Console.WriteLine("packets analysed   = {0} ({1} in error, {2} invalid, {3} missing, {4} CRC errors)", results.NumPacketsAnalysed,
				results.NumErrorPackets, results.NumInvalidPackets, results.NumMissingPackets, results.NumCRCErrorPackets);
			Console.WriteLine("bits analysed      = {0} ({1} in error)", results.NumBitsAnalysed, results.NumErrorBits);
			Console.WriteLine("bit error rate     = {0:F2}", results.BitErrorRate);
			Console.WriteLine("packet error rate  = {0:F2}", results.PacketErrorRate);
			analyser.DestroyObject();
		}
	}
}
