/*
 * Sets up a Generic meter on a Digitizer wrapping handle 1 and enables average power and RMS EVM.
 * It runs one measurement, prints values from the returned results set, then destroys the meter.
 */
using System;
using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>generic-measure [centreFreq] [refLevel] [symbolRate]: measures a QPSK signal on the stand-in digitizer and prints results.</summary>
		[Command("generic-measure")]
		static void GenericMeasure(string[] args)
		{
			var generic = new Generic();
			// The digitizer is assigned before any measurement settings are made or
			// StartMeasurement runs.
			generic.AssignDigitizerByInstance(new Fenmenia.PXI.Components.Common.Digitizer(new IntPtr(1)));
			GenericMeasurement m = generic.Measurement;
			m.CentreFrequency = Arg(args, 0, 1e9);
			// Arg returns a double and RefLevel takes a float, so the parsed value is narrowed.
			m.RefLevel = (float)Arg(args, 1, -10);
			m.SymbolRate = Arg(args, 2, 1e6);
			m.ModulationType = GenericModType.Qpsk;
			m.SetEnabled(GenericMeasId.AveragePower, true);
			m.SetEnabled(GenericMeasId.EvmRms, true);
			generic.StartMeasurement();
			// Results come from the set that GetResultsSet returns once StartMeasurement has come
			// back.
			GenericResults r = generic.GetResultsSet();
			Console.WriteLine("centre frequency = {0}, bits per symbol = {1}", r.CaptureData.CentreFrequency, m.NumBitsPerSymbol[m.ModulationType]);
			Console.WriteLine("power = {0}, EVM rms = {1}, frequency error = {2}, OBW = {3}", r.Power, r.EvmRms, r.FreqError, r.OBW);
			Console.WriteLine("demodulated symbols = {0}, capture samples = {1}, trace points = {2}",
				r.GetDemodulatedSymbols().Length, r.CaptureData.GetIQDataLength(), r.GetPowerVsFreqTrace().XData.Length);
			generic.DestroyObject();
		}
	}
}
