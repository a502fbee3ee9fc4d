/*
 * Runs the bluetooth-measure command: assigns a digitizer by resource names, then sets centre
 * frequency, reference level, packet type and payload pattern on the measurement object. It
 * enables three measurements, starts the run, and prints power, frequency, trace and capture
 * results.
 */
using System;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>bluetooth-measure [centreFrequency] [refLevel] [packetType]: measures with the stand-in digitizer and prints results.</summary>
		[Command("bluetooth-measure")]
		static void BluetoothMeasure(string[] args)
		{
			var meter = new Bluetooth();
			meter.AssignDigitizerByResource("PXI0::LO", "PXI0::RF", true);
			// The measurement object is kept in m so that settings are written to it and later
			// read back for printing.
			BluetoothMeasurement m = meter.Measurement;
			m.CentreFrequency = Arg(args, 0, 2.402e9);
			m.RefLevel = (float)Arg(args, 1, -10);
			// The packet type passes through a double: the default is the DH5 enum value widened
			// to double, and any argument is truncated to int before the cast back, so 3.9 gives
			// enum value 3.
			m.PacketType = (BluetoothPacketType)(int)Arg(args, 2, (double)BluetoothPacketType.PacketType_DH5);
			m.PayloadPattern = BluetoothBitPattern.PN9seq;
			m.SetEnabled(BluetoothMeasId.BurstProfileAveragePower, true);
			m.SetEnabled(BluetoothMeasId.InitialCarrierFrequencyTolerance, true);
			m.SetEnabled(BluetoothMeasId.PowerVsTime, true);
			// The handler is attached before StartMeasurement, so it is in place before the run
			// begins.
			meter.ResultsSetAvailable += (s, e) => Console.WriteLine("results available");
			meter.StartMeasurement();
			BluetoothResults r = meter.Results;
			Console.WriteLine("DLL version {0}, centre {1} Hz, ref level {2} dBm, packet {3}", meter.GetVersion(), m.CentreFrequency, m.RefLevel, m.PacketType);
			Console.WriteLine("burst average power = {0} dBm, peak power = {1} dBm, burst length = {2}", r.BurstProfileAveragePower, r.BurstProfilePeakPower, r.BurstLength);
			Console.WriteLine("initial carrier frequency tolerance = {0}, max drift = {1}, delta F1 average = {2}", r.InitialCarrierFrequencyTolerance, r.MaxCarrierFreqDrift, r.DeltaF1Average);
			Console.WriteLine("power vs time trace: {0} points; captured {1} I/Q samples; ADC overloaded = {2}", r.GetPowerVsTimeTrace().XData.Length, r.CaptureData.GetIQDataLength(), r.ADCOverloaded);
			meter.DestroyObject();
		}
	}
}
