/*
 * Configures a Spectrum meter on a digitizer named by two resource strings, asks for two N-peaks
 * and enables all measurements. It runs once and prints trace, live power, bandwidth, ACP, peak
 * and zero-span values, plus the captured sample count.
 */
using System;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>spectrum-measure [centreFreq] [refLevel] [span]: measures the spectrum once with the stand-in digitizer and prints its results.</summary>
		[Command("spectrum-measure")]
		static void SpectrumMeasure(string[] args)
		{
			var spectrum = new Spectrum();
			spectrum.AssignDigitizerByResource("PXI1::10::INSTR", "PXI1::11::INSTR", true);
			SpectrumMeasurement m = spectrum.Measurement;
			m.CentreFrequency = Arg(args, 0, 1e9);
			m.RefLevel = (float)Arg(args, 1, -10);
			m.Span = Arg(args, 2, 10e6);
			// This is the number of peaks asked for; NPeaksNumPeaksFound below reports how many
			// were actually found.
			m.NPeaksNumPeaks = 2;
			m.SetEnabled(SpectrumMeasId.All, true);
			// Attached before StartMeasurement, so the message prints if the run raises the event.
			spectrum.ResultsSetAvailable += (s, e) => Console.WriteLine("results available");
			spectrum.StartMeasurement();
			SpectrumResults r = spectrum.Results;
			// The out parameter gives the number of averages behind the trace.
			TraceData trace = r.GetPowerVsFreqTrace(out int averages);
			Console.WriteLine("power vs frequency: {0} points, averages = {1}, y[0] = {2:F2}", trace.XData.Length, averages, trace.YData[0]);
			Console.WriteLine("average spectral power = {0:F2}", r.GetAverageSpectralPower(ResultType.Live));
			Console.WriteLine("OBW = {0:F2}, ACP results = {1}", r.GetOBW(ResultType.Live), r.GetACP(ResultType.Live).Length);
			r.PeakFind(out double peakFreq, out double peakLevel);
			Console.WriteLine("peak at {0} Hz, {1:F2}; N peaks found = {2}", peakFreq, peakLevel, r.NPeaksNumPeaksFound);
			Console.WriteLine("zero-span power vs time: {0} points; captured I/Q: {1} samples", r.GetZeroSpanPowerVsTimeTrace().XData.Length, r.CaptureData.GetIQDataLength());
			spectrum.DestroyObject();
		}
	}
}
