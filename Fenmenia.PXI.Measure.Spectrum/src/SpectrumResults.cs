using System;
using Fenmenia.PXI.Measure.Common;


namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// An instance of this class allows the user to query the results of the last spectrum measurement cycle.
	/// </summary>
	public class SpectrumResults : SpectrumBase
	{
		/// <summary>
		/// For internal use only.
		/// </summary>
		internal SpectrumResults(SpectrumBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

		/// <summary>
		/// Returns an identical second set of measurement result that was taken simultaneously.
		/// </summary>
		public SpectrumResults GetDuplicateResults()
		{
			// The duplicate gets its own handle from the driver but keeps this instance as its
			// parent, so it shares the same owner chain.
			IntPtr duplicatePtr;

			// The driver fills the handle only on success; CheckError throws before a failed
			// handle could be wrapped.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ResultsSetDuplicate_Get(Handle, out duplicatePtr));

			// A new wrapper is built on every call, so two calls give two separate objects even if
			// the driver hands back the same handle.
			return new SpectrumResults(this, duplicatePtr);
		}


		#region General

		/// <summary>
		/// Gets the number of averages that went into making the spectrum measurement for the specified result type.
		/// </summary>
		/// <param name="measId">The measurement for which the iteration count should be queried. Note that Spectrum.MeasId token
		/// SpectrumMeasId.ALL results in an error.</param>
		/// <param name="resultType">The result type.</param>
		/// <returns>A value indicating the number of averages that went into making the measurement result.</returns>
		/// <remarks>
		/// <para>
		/// If "average" mode is selected, each result will have the number of averages requested.
		/// </para>
		/// <para>
		/// If "min. hold" or "max. hold" mode is selected with 10 averages requested the current result
		/// will have 1 iteration, the 10 result will have 10 averages.
		/// </para>
		/// <para>
		/// It is now possible to choose a min. hold result before the averaging is complete. Previously,
		/// an exception would be raised if the min. hold averaging wasn't complete. Now, all
		/// results are returned. For example if min. hold averaging of 10 has been requested the number
		/// of iterations would be [1,2,3,4,5,6,7,8,9,10]. If the min. hold average was queried whilst
		/// on iteration 5, there would be 5 iterations. The result would also be the correct min. hold
		/// of [1,2,3,4,5]. An additional check should be made to ensure that the number in the count
		/// is the requested average count (CWDSDK 2.0.5)
		/// </para>
		/// <para>
		/// Each measured resulted could well have a different number of averages. For example, if
		/// user requested averaging = 5 and also has "max. hold" enabled, when queried after the
		/// first measurement you would get:
		/// -  result data for result type "current" will hold data from 1 measurement (the current one)
		///	- result data for result type "max. hold" will hold data from a up to 5 measurements.
		///If you queried the max result after the 5 cycles, it would be based on 5 measurements.
		/// </para>
		/// </remarks>
		public int GetIterationCount(SpectrumMeasId measId, ResultType resultType)
		{
			int iterations;

			// Passing SpectrumMeasId.All is rejected by the driver, and CheckError turns that into
			// an exception instead of a count.
			Utility.CheckError(Imports.afMeasureSpectrumDll_IterationCount_Get(Handle, measId, resultType, out iterations));

			return iterations;
		}

		/// <summary>
		/// Reports if an ADC overload occurred during the last measurement.
		/// </summary>
		/// <value>"TRUE" if an ADC overload occurred.</value>
		/// <remarks>
		/// <para>
		/// This function is used to query IQ-capture overload state since CWDSDK 2.0.8
		/// </para>
		/// </remarks>
		public bool ADCOverloaded
		{
			get
			{
				int isOverloaded;

				Utility.CheckError(Imports.afMeasureSpectrumDll_ADCOverloaded_Get(Handle, out isOverloaded));

				// The driver reports a C-style flag, so any nonzero value counts as overloaded,
				// not just 1.
				return (isOverloaded != 0);
			}
		}

		#endregion


		#region Power Vs Frequency

		/// <summary>
		/// Returns a "Power Vs Frequency" trace for use in a GUI capable of displaying traces containing up to
		/// 7001 data points.
		/// The trace contains the measurement results according to the current setting of
		/// "Spectrum.ResultType".
		/// </summary>
		/// <param name="averageCount">Holds the number of averages that the trace contains.</param>
		public TraceData GetPowerVsFreqTrace(out int averageCount)
		{
			int dataLength;
			double[] frequencies;
			double[] powers;

			// The length is queried first so both arrays can be sized to match what the driver
			// will write; a stale length would truncate or leave zeros at the tail.
			Utility.CheckError(Imports.afMeasureSpectrumDll_PowerVsFreq_GetTraceLength(Handle, out dataLength));

			// Frequencies and powers always share one length, so index i in one pairs with index i
			// in the other.
			frequencies = new double[dataLength];
			powers = new double[dataLength];

			// The buffer length is passed so the driver writes no more than dataLength points into
			// each array.
			Utility.CheckError(Imports.afMeasureSpectrumDll_PowerVsFreq_GetTrace(Handle, frequencies, powers, out averageCount, dataLength));

			// With a zero length the result is a trace with two empty arrays rather than an error.
			return new TraceData(frequencies, powers);
		}


		/// <summary>
		/// Returns a "Power Vs Frequency" trace for use in a GUI capable of displaying traces containing up to
		/// 7001 data points.
		/// </summary>
		/// <returns>A TraceData object containing the measured trace.</returns>
		/// <param name="resultType">The result type.</param>
		public TraceData GetPowerVsFreqTrace(ResultType resultType)
		{
			int dataLength;
			double[] frequencies;
			double[] powers;

			// Length and values come from two separate driver calls; if a new measurement cycle
			// changes the trace length between them, the arrays may no longer match the data.
			Utility.CheckError(Imports.afMeasureSpectrumDll_PowerVsFreq_GetTraceLength(Handle, out dataLength));

			frequencies = new double[dataLength];
			powers = new double[dataLength];

			// Unlike the overload taking averageCount, this one selects the result type explicitly
			// and returns no average count.
			Utility.CheckError(Imports.afMeasureSpectrumDll_PowerVsFreq_GetTraceValue(Handle, resultType, frequencies, powers, dataLength));

			return new TraceData(frequencies, powers);
		}

		#endregion


		#region ACP

		/// <summary>
		/// Gets the Results for ACP.
		/// </summary>
		/// <param name="averageCount">Holds the number of averages that the array of results contains.</param>
		/// <returns>An array containing the alternate channel power, followed by the upper and lower adjacent and
		/// alternate channel powers, and finally the center channel(carrier) power.
		/// The relative adjacent and alternate channel powers are relative to the center channel(carrier) power.</returns>
		public float[] GetACP(out int averageCount)
		{
			// The driver decides how many ACP values exist, so the array is sized from its count
			// instead of a fixed layout.
			float[] results = new float[GetACPResultsLength()];

			// results.Length tells the driver the buffer capacity; averageCount is set only once
			// CheckError passes.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_Get(Handle, results, results.Length, out averageCount));

			return results;
		}

		/// <summary>
		/// Returns the current alternate adjacent channel power result.
		/// </summary>
		public float[] GetACP(ResultType resultType)
		{
			// The length is read again on every call, so a change in ACP channel setup between
			// calls is picked up.
			float[] results = new float[GetACPResultsLength()];

			Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_GetValues(Handle, resultType, results, results.Length));

			return results;
		}


		/// <summary>
		/// Shared by both GetACP overloads so the two always size their buffers the same way.
		/// </summary>
		private int GetACPResultsLength()
		{
			int resultsLength;

			Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_GetResultsLength(Handle, out resultsLength));

			return resultsLength;
		}

		#endregion


		#region Average Power

		/// <summary>
		/// Returns the power over the span. For previous revisions of the CWDSDK this method returned the average power
		/// of a channel with a bandwidth equal to the (RBW*0.707). Now, the power is just a summation of all the bins.
		/// You can get predominately the same results by explicitly setting the RBW filter bandwidth to the (RBW*0.707).
		/// </summary>
		/// <param name="averageCount">Holds the number of averages that the returned value contains.</param>
		/// <returns>A float containing spectral power.</returns>
		public float GetAverageSpectralPower(out int averageCount)
		{
			float averageSpectralPower;

			// The returned value is a sum over all bins across the span, not the power of an
			// RBW-wide channel.
			Utility.CheckError(Imports.afMeasureSpectrumDll_AverageSpectralPower_Get(Handle, out averageSpectralPower, out averageCount));

			return averageSpectralPower;
		}

		/// <summary>
		/// Returns the average power result over the span. For previous revisions of the CWDSDK this method returned
		/// the average power of a channel with a bandwidth equal to the (RBW*0.707). Now, the power is just a
		/// summation of all the bins.
		/// You can get predominately the same results by explicitly setting the RBW filter bandwidth to the (RBW*0.707).
		/// </summary>
		/// <returns>A float containing spectral power.</returns>
		public float GetAverageSpectralPower(ResultType resultType)
		{
			float averageSpectralPower;

			Utility.CheckError(Imports.afMeasureSpectrumDll_AverageSpectralPower_GetValue(Handle, resultType, out averageSpectralPower));

			return averageSpectralPower;
		}

		#endregion


		#region OBW

		/// <summary>
		/// Returns the Occupied Bandwidth result including the upper and lower freqeuncy limits.
		/// </summary>
		/// <param name="obwLowerFreq">Holds the occupied bandwidth lower frequency upon return.</param>
		/// <param name="obwUpperFreq">Holds the occupied bandwidth upper frequency upon return.</param>
		/// <param name="averageCount">Holds the number of averages that averaged result contains.</param>
		/// <returns>A double value containing the occupied bandwidth.</returns>
		public double GetOBW(out double obwLowerFreq, out double obwUpperFreq, out int averageCount)
		{
			double obw;

			// All four values come from a single driver call, so the width, limits and count
			// belong to the same result.
			Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_Get(Handle, out obw, out obwLowerFreq, out obwUpperFreq, out averageCount));

			return obw;
		}

		/// <summary>
		/// Returns the obw result. Query OBWLowerFreq and OBWUpperFreq properties to get the limits.
		/// </summary>
		public double GetOBW(ResultType resultType)
		{
			double obw;

			// Only the width is returned here; the limits need separate property reads, which may
			// come from a later cycle.
			Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_GetValue(Handle, resultType, out obw));

			return obw;
		}

		/// <summary>
		/// Returns the Occupied Bandwidth lower frequency limit.
		/// </summary>
		public double OBWLowerFreq
		{
			get
			{
				double obwLowerFreq;

				// Each read goes to the driver; nothing is cached on this side.
				Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_LowerFreq_Get(Handle, out obwLowerFreq));

				return obwLowerFreq;
			}
		}

		/// <summary>
		/// Returns the Occupied Bandwidth upper frequency limit.
		/// </summary>
		public double OBWUpperFreq
		{
			get
			{
				double obwUpperFreq;

				Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_UpperFreq_Get(Handle, out obwUpperFreq));

				return obwUpperFreq;
			}
		}

		#endregion


		#region NPeaks

		/// <summary>
		/// Returns the number of frequency/power pairs that were found in the last NPeak measurement cycle.
		/// </summary>
		public int NPeaksNumPeaksFound
		{
			get
			{
				int peaksFound;

				Utility.CheckError(Imports.afMeasureSpectrumDll_NPeaks_NumPeaksFound_Get(Handle, out peaksFound));

				return peaksFound;
			}
		}

		/// <summary>
		/// Returns the n peaks for the last measurement cycle.
		/// </summary>
		public void GetNPeaksFoundPeaks(out double[] frequency, out double[] power, out int averageCount)
		{
			// NPeaksNumPeaksFound is read twice, so each read is a separate driver call; if the
			// count changes between them the two arrays differ in length.
			frequency = new double[NPeaksNumPeaksFound];
			power = new double[NPeaksNumPeaksFound];

			// frequency.Length sets the capacity for both arrays, so power must be at least as
			// long as frequency.
			Utility.CheckError(Imports.afMeasureSpectrumDll_NPeaks_GetFoundPeaks(Handle, frequency, power, out averageCount, frequency.Length));
		}
		#endregion


		#region Zero Span

		/// <summary>
		/// Returns "Power Vs Time" trace for use in a GUI capable of displaying traces containing up to
		/// 1,000,000 data points.
		/// The trace contains the measurement results according to the current
		/// setting of ResultType.
		/// </summary>
		/// <returns>A TraceData object containing the measured "Power Vs Time" trace.</returns>
		public TraceData GetZeroSpanPowerVsTimeTrace()
		{
			int dataLength;
			double[] times;
			double[] powers;

			// Zero-span traces hold times on the X axis, so TraceData here pairs times with values
			// instead of frequencies with values.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTraceLength(Handle, out dataLength));

			times = new double[dataLength];
			powers = new double[dataLength];

			// This overload takes no result type, so the driver uses the current ResultType
			// setting.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTrace(Handle, times, powers, dataLength));

			return new TraceData(times, powers);
		}

		/// <summary>
		/// Returns "Power Vs Time" trace for use in a GUI capable of displaying traces containing up to
		/// 1,000,000 data points.
		/// The trace contains the measurement results according to the given result type.
		/// </summary>
		/// <returns>A TraceData object containing the measured "Power Vs Time" trace.</returns>
		public TraceData GetZeroSpanPowerVsTimeTrace(ResultType resultType)
		{
			int dataLength;
			double[] times;
			double[] powers;

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTraceLength(Handle, out dataLength));

			times = new double[dataLength];
			powers = new double[dataLength];

			// Same length call as the overload without a result type; only the fetch differs.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTraceValue(Handle, resultType, times, powers, dataLength));

			return new TraceData(times, powers);
		}

		/// <summary>
		/// Returns "Frequency Vs Time" trace for use in a GUI capable of displaying traces containing up to
		/// 1,000,000 data points.
		/// The trace contains the measurement results according to the current
		/// setting of ResultType.
		/// </summary>
		/// <returns>A TraceData object containing the measured "Frequency Vs Time" trace.</returns>
		public TraceData GetZeroSpanFreqVsTimeTrace()
		{
			int dataLength;
			double[] times;
			double[] frequencies;

			// Frequency-versus-time uses its own length query, which need not equal the
			// power-versus-time length.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTraceLength(Handle, out dataLength));

			times = new double[dataLength];
			frequencies = new double[dataLength];

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTrace(Handle, times, frequencies, dataLength));

			return new TraceData(times, frequencies);
		}

		/// <summary>
		/// Returns "Frequency Vs Time" trace for use in a GUI capable of displaying traces containing up to
		/// 1,000,000 data points.
		/// The trace contains the measurement results according to the given result type.
		/// </summary>
		/// <returns>A TraceData object containing the measured "Frequency Vs Time" trace.</returns>
		public TraceData GetZeroSpanFreqVsTimeTrace(ResultType resultType)
		{
			int dataLength;
			double[] times;
			double[] frequencies;

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTraceLength(Handle, out dataLength));

			times = new double[dataLength];
			frequencies = new double[dataLength];

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTraceValue(Handle, resultType, times, frequencies, dataLength));

			return new TraceData(times, frequencies);
		}

		/// <summary>
		/// Returns the "Phase Vs Time" trace for use in a GUI capable of displaying traces containing up to
		/// 1,000,000 data points.
		/// The trace contains the measurement results according to the current
		/// setting of ResultType.
		/// </summary>
		/// <returns>A TraceData object containing the measured "Phase Vs Time" trace.</returns>
		public TraceData GetZeroSpanPhaseVsTimeTrace()
		{
			int dataLength;
			double[] times;
			double[] phases;

			// Phase-versus-time also has its own length query, kept separate from the other
			// zero-span traces.
			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTraceLength(Handle, out dataLength));

			times = new double[dataLength];
			phases = new double[dataLength];

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTrace(Handle, times, phases, dataLength));

			return new TraceData(times, phases);
		}

		/// <summary>
		/// Returns "Phase Vs Time" trace for use in a GUI capable of displaying traces containing up to
		/// 1,000,000 data points.
		/// The trace contains the measurement results according to the given result type.
		/// </summary>
		/// <returns>A TraceData object containing the measured "Phase Vs Time" trace.</returns>
		public TraceData GetZeroSpanPhaseVsTimeTrace(ResultType resultType)
		{
			int dataLength;
			double[] times;
			double[] phases;

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTraceLength(Handle, out dataLength));

			times = new double[dataLength];
			phases = new double[dataLength];

			Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTraceValue(Handle, resultType, times, phases, dataLength));

			return new TraceData(times, phases);
		}

		/// <summary>
		/// Returns the power at the requested frequency offset from the span center.
		/// LINEAR SCALING - ONLY AVAILABLE IN ZEROSPAN MODE.
		/// </summary>
		/// <param name="freqOffset">The frequency from span center to query the power.</param>
		/// <returns>The power value at the requested frequency.</returns>
		public double GetPowerAtFreq(double freqOffset)
		{
			double power;

			// freqOffset is relative to the span centre, not an absolute frequency.
			Utility.CheckError(Imports.afMeasureSpectrumDll_PowerAtFreq_Get(Handle, freqOffset, out power));

			return power;
		}
		#endregion


		#region Peak

		/// <summary>
		/// Sets/gets the start of the Peak Search range (in Hz).
		/// If the start position lies above the stop or center frequency, it
		/// will be moved down to meet those parameters
		/// - Span must be greater than zero.
		/// If the start position lies below the center frequency minus Span/2, it
		/// will be clipped to the center frequency minus Span/2.
		/// </summary>
		public float PeakSearchStart
		{
			get
			{
				float start;

				// Reads back the value the driver holds, which may differ from what was set
				// because the driver moves or clips it.
				Utility.CheckError(Imports.afMeasureSpectrumDll_Peak_SearchStart_Get(Handle, out start));

				return start;
			}
			set
			{
				// The driver may clip or move the value to fit the span, so read it back to see
				// the range that applies.
				Utility.CheckError(Imports.afMeasureSpectrumDll_Peak_SearchStart_Set(Handle, value));
			}
		}

		/// <summary>
		/// Sets/gets the stop of the Peak Search range (in Hz) .
		/// If the stop position lies below the start or center frequency, it
		/// will be moved up to meet those parameters
		/// - Span must be greater than zero.
		/// If the stop position lies above the center frequency plus Span/2, it
		/// will be clipped to the center frequency plus Span/2.
		/// </summary>
		public float PeakSearchStop
		{
			get
			{
				float stop;

				Utility.CheckError(Imports.afMeasureSpectrumDll_Peak_SearchStop_Get(Handle, out stop));

				return stop;
			}
			set
			{
				// Like the start, the stop may be moved by the driver; set start and stop in an
				// order that keeps start below stop.
				Utility.CheckError(Imports.afMeasureSpectrumDll_Peak_SearchStop_Set(Handle, value));
			}
		}

		/// <summary>
		/// Finds the current peak frequency and level.
		/// Peak search will be performed within a range defines by PeakSearchStart and PeakSearchStop.
		/// or CenterFreq (MIN(startfreq, CenterFreq) to MAX(stopfreq, CenterFreq).
		/// By default, this will be centerfreq - span/2 to centerfreq + span/2.
		/// If parameter NPeaks_NumPeaks > 1, then a number of peaks will be measured.
		/// The peak which was the largest amplitude will be returned here as Spectrum.PWR_PEAK_LEVEL and Spectrum.PWR_PEAK_FREQ.
		/// NOTE: For versions earlier than 2.1.0: It is necessary to re-measure
		///	using "PowerVsFreq" or "NPeaks" measurements to update this result - checking the updated times as
		///	well as numbers. An extremely hot signal on spectrum can stop the other measurements.
		/// </summary>
		/// <param name="peakFreq">Holds the peak frequency upon return.</param>
		/// <param name="peakLevel">Holds the peak frequency response level upon return.</param>
		public void PeakFind(out double peakFreq, out double peakLevel)
		{
			// Both out values are set by the driver; when CheckError throws they are not
			// meaningful.
			Utility.CheckError(Imports.afMeasureSpectrumDll_Peak_Find(Handle, out peakFreq, out peakLevel));
		}

		/// <summary>
		/// Finds the current next peak frequency and level.
		/// Search will be performed within a range defines by PeakSearchStart and PeakSearchStop.
		/// or centerfreq (MIN(startfreq, centerfreq) to MAX(stopfreq, centerfreq).
		/// By default, this will be centerfreq - span/2 to centerfreq + span/2.
		/// The absolute next peak (in the next peak search range) will be returned here as NextPeak_LEVEL
		/// and NextPeak_FREQ.
		/// Use this function in combination with the PWR_PEAK_LEVEL and PWR_PEAK_FREQ to get a list of all NPeak
		/// frequencies.
		/// The caller could achieve this limited functionality previously
		/// by first calling Peak_Find to find the current peak, then doing subsequent calls to Peak_Find, moving the
		/// start point along to above the old peak each time
		/// Note that peaks will only be found once within a given
		/// search range, and the peak which was the largest amplitude becomes constant in subsequent calls to
		/// Peak_FindNext.
		/// NOTE: For versions earlier than 2.1.0: If no peak found, the result will be 0Hz and the amplitude of the
		///	bandwidth.  The count result will not be updated.  So if the measurement time is still the same then the
		///	caller knows that no peak found.
		/// </summary>
		/// <param name="nextPeakFreq">Holds the next peak found frequency upon return.</param>
		/// <param name="nextPeakLevel">Holds the next peak found level upon return.</param>
		public void PeakFindNext(out double nextPeakFreq, out double nextPeakLevel)
		{
			// Each call moves through the search range held by the driver, so repeated calls give
			// successive peaks until the range is exhausted.
			Utility.CheckError(Imports.afMeasureSpectrumDll_Peak_FindNext(Handle, out nextPeakFreq, out nextPeakLevel));
		}

		#endregion


		#region I/Q Data

		/// <summary>
		/// Gets the settings associated with the I/Q capture data.
		/// </summary>
		public SpectrumCaptureData CaptureData
		{
			get
			{
				// Created lazily on first access and reused after that, so all callers share one
				// SpectrumCaptureData per results object.
				if (captureData == null) {
					// The capture data reuses this object's handle rather than asking the driver
					// for a new one.
					captureData = new SpectrumCaptureData(this, Handle);
				}

				return captureData;
			}
		}

		/// <summary>
        /// Internal use only.
        /// </summary>
		private SpectrumCaptureData captureData = null;

		#endregion
	}
}
