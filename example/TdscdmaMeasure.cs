/*
 * Sets up a TD-SCDMA meter on a Digitizer wrapping handle 1 for time slot 0 with auto-detected
 * channels. It enables total power, data EVM and code-domain power, runs once, and prints powers,
 * errors, the code-domain trace length and the captured sample count.
 */
using System;
using Fenmenia.PXI.Components.Common;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>tdscdma-measure [centreFrequency] [uplinkLevel]: measures with the stand-in digitizer and prints results.</summary>
		[Command("tdscdma-measure")]
		static void TdscdmaMeasure(string[] args)
		{
			var meter = new Tdscdma();
			meter.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			TdscdmaMeasurement m = meter.Measurement;
			m.CentreFrequency = Arg(args, 0, 2.01e9);
			// UplinkLevel is a float, so the parsed double is narrowed.
			m.UplinkLevel = (float)Arg(args, 1, -10);
			m.SlotToAnalyse = TdscdmaTimeSlot.TimeSlot_0;
			m.AutoDetectChannelConfig = true;
			m.SetEnabled(TdscdmaMeasId.TotalPower, true);
			m.SetEnabled(TdscdmaMeasId.DataEvmRms, true);
			m.SetEnabled(TdscdmaMeasId.CodeDomainPower, true);
			// Hooked up before StartMeasurement, so the line prints if the run raises
			// ResultsSetAvailable.
			meter.ResultsSetAvailable += (s, e) => Console.WriteLine("results available");
			meter.StartMeasurement();
			TdscdmaResults r = meter.Results;
			// CentreFrequency and UplinkLevel are read back from the measurement object, so the
			// printed values are what it holds after the run.
			Console.WriteLine("DLL version {0}, centre {1} Hz, uplink level {2} dBm", meter.GetVersion(), m.CentreFrequency, m.UplinkLevel);
			Console.WriteLine("total power = {0} dBm, data power = {1} dBm, midamble power = {2} dBm", r.TotalPower, r.DataPower, r.MidamblePower);
			Console.WriteLine("data EVM rms = {0}, data rho = {1}, frequency error = {2}, timing error = {3}", r.DataEvmRms, r.DataRho, r.FrequencyError, r.TimingError);
			Console.WriteLine("code domain power trace: {0} points; captured {1} I/Q samples", r.GetCodeDomainPowerTrace().XData.Length, r.CaptureData.GetIQDataLength());
			meter.DestroyObject();
		}
	}
}
