/*
 * Runs the bluetooth-analysis command: builds an analyser, sets its sampling frequency and 2DH1
 * packet type, feeds it a generated tone, then prints burst, power and trace results and frees the
 * analyser.
 */
using System;
using Fenmenia.PXI.Analysis;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>bluetooth-analysis [samplingFreqMHz] [powerDb]: analyses a tone and prints results.</summary>
		[Command("bluetooth-analysis")]
		static void BluetoothAnalysis(string[] args)
		{
			var analyser = new Bluetooth();
			analyser.Configuration.SamplingFreq = Arg(args, 0, 10);
			analyser.Configuration.PacketType = BluetoothPacketType.PacketType_2DH1;
			Tone(4096, Arg(args, 1, -10), out float[] i, out float[] q);
			// The flags combine with |, so one call both locates the burst and measures modulation
			// accuracy; Results is read after this call.
			analyser.Analyse(BluetoothMeasurement.LocateBurst | BluetoothMeasurement.ModAccuracy, i, q);
			BluetoothResults results = analyser.Results;
			Console.WriteLine("DLL version           = {0}", analyser.GetVersion());
			Console.WriteLine("GFSK burst length     = {0} samples at position {1}", results.GfskBurstLength, results.GfskBurstPosition);
			Console.WriteLine("GFSK average power    = {0:F2} dB", results.GfskAveragePower);
			Console.WriteLine("burst profile peak    = {0:F2} dB", results.BurstProfilePeakPower);
			var trace = results.GetTraceData(BluetoothTraceData.PowerVsTime);
			// The last X value is read by index, so this line needs a trace with at least one
			// point.
			Console.WriteLine("power vs time trace   = {0} points, last at {1:F2} us", trace.XData.Length, trace.XData[trace.XData.Length - 1]);
			analyser.DestroyObject();
		}
	}
}
