/*
 * Runs the fst-measure command: assigns a digitizer and a signal generator by instance, and builds
 * per-step receive and transmit frequency lists plus one level list used for both directions. It
 * loads these into the measurement, starts it, waits for completion, and prints per-step powers
 * and the I/Q data of the last step.
 */
using System;
using Fenmenia.PXI.Components.Common;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>fst-measure [rxLevel] [inputLoss] [steps]: runs an FST measurement over a list of steps and prints its results.</summary>
		[Command("fst-measure")]
		static void FSTMeasure(string[] args)
		{
			var fst = new FST();
			fst.AssignDigitizerByInstance(new Digitizer(new IntPtr(1)));
			fst.AssignSigGenByInstance(new SigGen(new IntPtr(2)));
			float inputLoss = (float)Arg(args, 1, 1.5);
			fst.GetInputLoss += (sender, e) => inputLoss;
			int steps = (int)Arg(args, 2, 4);
			double[] rx = new double[steps], tx = new double[steps];
			float[] levels = new float[steps];
			// With the defaults, steps 0 to 3 give receive frequencies of 1.80, 1.81, 1.82 and
			// 1.83 GHz, transmit frequencies 95 MHz higher, and levels of -20, -21, -22 and -23.
			for (int k = 0; k < steps; k++)
			{
				rx[k] = 1.8e9 + k * 10e6;
				tx[k] = rx[k] + 95e6;
				levels[k] = (float)Arg(args, 0, -20) - k;
			}
			FSTMeasurement measurement = fst.Measurement;
			measurement.SetRxFrequencies(rx);
			measurement.SetTxFrequencies(tx);
			measurement.SetRxLevels(levels);
			measurement.SetTxLevels(levels);
			measurement.IQDataMode = FSTIQDataMode.Always;
			measurement.SetEnabled(FSTMeasId.All, true);
			measurement.Start();
			measurement.WaitComplete(1000);
			FSTResults results = measurement.GetResultsSet();
			Console.WriteLine("steps = {0}, ADC overloaded = {1}", results.NumberOfSteps, results.ADCOverloaded);
			Console.WriteLine("power (dBm) = {0}", string.Join(", ", results.GetPower(results.NumberOfSteps)));
			// The index steps - 1 is the last step, so steps must be at least 1.
			FSTIQData iq = results.GetIQDataAtStep(steps - 1);
			iq.GetBuffer(out float[] i, out float[] q);
			Console.WriteLine("step {0}: {1} I/Q samples, power {2} dBm, correction {3} dB", iq.GetStep(), i.Length, iq.GetPower(), iq.GetCorrection());
			Console.WriteLine("capture: {0} samples", results.CaptureData.GetIQDataLength());
			fst.DestroyObject(true);
		}
	}
}
