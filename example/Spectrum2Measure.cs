/*
 * Assigns a Digitizer wrapping handle 1 to a Spectrum2 meter and sets centre frequency, reference
 * level, span and a fixed 10 kHz RBW. It enables every measurement, runs once in single mode, and
 * prints trace, power, bandwidth, mask and capture details.
 */
using System;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>spectrum2-measure [centreFreq] [refLevel] [span]: assigns the stand-in digitizer, runs one measurement and prints its results.</summary>
		[Command("spectrum2-measure")]
		static void Spectrum2Measure(string[] args)
		{
			var spectrum = new Spectrum2();
			spectrum.AssignDigitizerByInstance(new Fenmenia.PXI.Components.Common.Digitizer(new IntPtr(1)));
			Spectrum2Measurement measurement = spectrum.Measurement;
			measurement.CentreFrequency = Arg(args, 0, 1e9);
			measurement.RefLevel = (float)Arg(args, 1, -10);
			measurement.Span = Arg(args, 2, 10e6);
			measurement.RBW = 10e3;
			// Spectrum2MeasId.All enables every measurement in one call instead of one SetEnabled
			// per measurement.
			measurement.SetEnabled(Spectrum2MeasId.All, true);
			// Set before starting, so this start runs in Single mode.
			spectrum.RunMode = RunMode.Single;
			spectrum.StartMeasurement();
			Spectrum2Results results = spectrum.Results;
			TraceData trace = results.GetPowerVsFreqTrace();
			Console.WriteLine("results available = {0}, power vs freq points = {1}, y[0] = {2:F2}", spectrum.ResultsAvailable, trace.XData.Length, trace.YData[0]);
			Console.WriteLine("average spectral power = {0:F2}", results.AverageSpectralPower);
			Console.WriteLine("OBW = {0:F2}, mask passed = {1}", results.OBW, results.MaskPassFail);
			Spectrum2CaptureData capture = results.CaptureData;
			// CaptureData carries its own centre frequency, span and RBW, printed next to the
			// sample count.
			Console.WriteLine("captured {0} samples at {1} Hz, span {2} Hz, RBW {3} Hz", capture.GetIQDataLength(), capture.CentreFrequency, capture.Span, capture.RBW);
			spectrum.DestroyObject();
		}
	}
}
