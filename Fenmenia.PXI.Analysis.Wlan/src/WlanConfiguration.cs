using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Provides methods and properties to configure the <see cref="Wlan"/> analyzer.
	/// </summary>
	/// <remarks>
	/// An instance of this class cannot be created directly by using its constructor.
	/// Instead, see the <see cref="Wlan.Configuration"/> property.
    /// 
    /// <para>This class inherits from the <see cref="WlanBase"/> class.</para>
	/// </remarks>
	public class WlanConfiguration : WlanBase
	{
        /// <summary>
        /// Internal so that instances come only from the owning analyzer, which supplies the native
        /// handle that every member below passes to the native library.
        /// </summary>
        internal WlanConfiguration(IntPtr objectHandle)
            : base(objectHandle)
		{
		}

        /// <summary>
        /// Calculates the minimum allowable sampling frequency.
        /// </summary>
        /// <param name="measurements">Specifies the type of measurement(s) to be performed.</param>
        /// <param name="sampFreq">Receives the minimum allowable sampling frequency.</param>
        /// <remarks>
        /// Sampling frequency is the speed at which the digitizer acquires samples from the RF input signal.
        /// 
        /// <para>This configuration can be set either manually (via the <see cref="SamplingFreq"/>
        /// property) or automatically (via the <see cref="Wlan.AutoConfigure"/> method).
        /// 
        /// Alternatively, you can retrieve the recommended sampling frequency by calling this method.</para>
        /// </remarks>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// This method failed to retrieve the value.
        /// </exception>
		public void GetMinSamplingFreq(WlanMeasurement measurements, out Double sampFreq)
		{
			// CheckError throws when the native status reports failure, so the caller gets
			// sampFreq only after a successful call.
			Utility.CheckError(Imports.afWlanDll_GetMinSamplingFreq(Handle, measurements, out sampFreq));
		}

        /// <summary>
        /// Calculates the recommended sampling frequency.
        /// </summary>
        /// <param name="measurements">Specifies the type of measurement(s) to be performed.</param>
        /// <param name="sampFreq">Receives the recommended sampling frequency.</param>
        /// <remarks>
        /// Sampling frequency is the speed at which the digitizer acquires samples from the RF input signal.
        /// 
        /// <para>This configuration can be set either manually (via the <see cref="SamplingFreq"/>
        /// property) or automatically (via the <see cref="Wlan.AutoConfigure"/> method).
        /// 
        /// Alternatively, you can retrieve the recommended sampling frequency by calling this method.</para>
        /// </remarks>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// This method failed to retrieve the value.
        /// </exception>
		public void GetRecommendedSamplingFreq(WlanMeasurement measurements, out Double sampFreq)
		{
			// The measurements argument selects which measurement set the recommendation covers,
			// so different selections can return different rates.
			Utility.CheckError(Imports.afWlanDll_GetRecommendedSamplingFreq(Handle, measurements, out sampFreq));
		}
		
		/// <summary>
        /// Calculates the minimum allowable measurement span.
        /// </summary>
        /// <param name="measurements">Specifies the type of measurement(s) to be performed.</param>
        /// <param name="span">Receives the minimum allowable measurement span.</param>
        /// <remarks>
        /// Measurement span specifies how much of the acquired waveform to analyze.
        /// 
        /// <para>Ideally, this should be a few microseconds longer than the span of data you expect to find in a burst.
        /// For a wideband signal with good RF level stability, you may be able to set
        /// this configuration to the same as the <see cref="BurstLength"/>,
        /// while a narrowband signal requires a longer measurement span.
        /// 
        /// If this configuration is set correctly, the analyzer correctly detects a single burst for looking at the PHY,
        /// with the measurement span encapsulating all of its associated data.
        /// 
        /// If other radio frames are present in the captured data,
        /// then Error No. -1739 ("Measurement Span too small to contain 1 burst") is output.
        /// 
        /// Alternatively, you can retrieve the minimum allowable measurement span by calling this method.</para>
        /// </remarks>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// This method failed to retrieve the value.
        /// </exception>
		public void GetMinMeasurementSpan(WlanMeasurement measurements, out Double span)
		{
			// The span is returned in the same units that MeasurementSpan uses, so it can be
			// assigned to that property directly.
			Utility.CheckError(Imports.afWlanDll_GetMinMeasurementSpan(Handle, measurements, out span));
		}

		/// <summary>
        /// Gets or sets the flag to automatically detect the modes of operation.
        /// </summary>
        /// <remarks>
        /// The analyzer can automatically detect the physical layer of the received packet and analyze it accordingly.
        /// You must set this flag to true if you use the VHT analysis mode,
        /// otherwise you should set it to false.
        /// Setting this flag to true means that the preamble fields, including L-SIG and SIG fields,
        /// are analyzed for all supported modes to determine the operation mode.
        /// The measurements are then performed based on the operation mode rather than
        /// the analysis mode that you have specified via the <see cref="AnalysisMode"/> property.
        /// This property must be set to true to measure quantities related to the L-SIG and SIG fields.
        /// </remarks>
		public Boolean AutoDetectSignalFields
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_AutoDetectSignalFields_Get(Handle, out value));
                // Any non-zero native value counts as true, so the getter accepts both 1 and
                // all-bits-set.
                return (value == 0) ? false : true;
            }
            set
            {
                // True is sent as ~0 (every bit set, -1 as Int32) and false as 0. Every Boolean
                // property in this class uses the same encoding.
                Utility.CheckError(Imports.afWlanDll_AutoDetectSignalFields_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the Modulation and Coding Scheme (MCS) that can be specified
        /// by users for OFMD-based analysis modes.
        /// </summary>
        /// <remarks>
        /// This parameter is effective when the <see cref="AutoDetectSignalFields"/> property is set to false.
        /// It specifies the MCS value that is to be used for performing analysis.
        /// </remarks>
        public Int32 UserDefinedMCS
        {
            get
            {
                // The value is passed through as is. Whether a given MCS is accepted is decided by
                // the native library, and it takes effect only while AutoDetectSignalFields is
                // false.
                Int32 value; Utility.CheckError(Imports.afWlanDll_UserDefined_MCS_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_UserDefined_MCS_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the flag to specify whether the SIG2 field has the short GI or not.
        /// </summary>
        /// <remarks>
        /// Set this flag to true if the SIG2 field does have the short GI,
        /// and false if not.
        /// </remarks>
		public Boolean UserDefinedShortGI
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_UserDefined_ShortGI_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                // Uses the same ~0/0 Boolean encoding as AutoDetectSignalFields.
                Utility.CheckError(Imports.afWlanDll_UserDefined_ShortGI_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the Nss parameter defined in the <see cref="AnalysisMode"/> property.
        /// </summary>
        /// <remarks>
        /// This parameter is effective when the <see cref="AutoDetectSignalFields"/> property is set to false.
        /// It specifies the number of spatial streams (Nss) defined in <see cref="AnalysisMode"/> that is to be used for performing analysis.
        /// </remarks>
        public Int32 UserDefinedNss
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_UserDefined_Nss_Get(Handle, out value));
                return value;
            }
            set
            {
                // Like UserDefinedMCS, this applies only while AutoDetectSignalFields is false,
                // and range checking is left to the native call.
                Utility.CheckError(Imports.afWlanDll_UserDefined_Nss_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the rate at which the RF input signal is sampled by the digitizer.
        /// </summary>
        /// <remarks>
        /// Sampling frequency is the speed at which the digitizer acquires samples from the RF input signal.
        /// 
        /// <para>This configuration can be set either manually or automatically (via the <see cref="Wlan.AutoConfigure"/> method).
        /// Alternatively, you can retrieve the recommended sampling frequency by calling the <see cref="GetRecommendedSamplingFreq"/> method.</para>
        /// </remarks>
        public Double SamplingFreq
        {
            get
            {
                Double value; Utility.CheckError(Imports.afWlanDll_SamplingFreq_Get(Handle, out value));
                return value;
            }
            set
            {
                // No local validation is done. A rate the library rejects surfaces as the
                // exception thrown by CheckError.
                Utility.CheckError(Imports.afWlanDll_SamplingFreq_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the 80 MHz segment to analyze in a 160 MHz channel.
        /// </summary>
        /// <remarks>
        /// This is the overall channel offset in Hertz from the acquired RF centre frequency determined by the center frequency of the IF.
        /// </remarks>
        public Int32 ChannelOffset
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_ChannelOffset_Get(Handle, out value));
                return value;
            }
            set
            {
                // This is an Int32 in Hertz, while CaptureOffset is a Double, so fractional
                // offsets cannot be expressed here.
                Utility.CheckError(Imports.afWlanDll_ChannelOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the position, in Hertz, of the centre of the capture from the centre of the VSA's centre frequency.
        /// </summary>
        /// <remarks>
        /// When analyzing two sequential captures or 160 MHz, this property positions the capture centre within the captured data.
        /// Positive values denote an upwards offset (positive frequency direction), and negative values denote a downwards offset (negative frequency direction).
        /// </remarks>
        public Double CaptureOffset
        {
            get
            {
                Double value; Utility.CheckError(Imports.afWlanDll_CaptureOffset_Get(Handle, out value));
                return value;
            }
            set
            {
                // The sign gives the direction. Positive values move the capture centre up in
                // frequency and negative values move it down.
                Utility.CheckError(Imports.afWlanDll_CaptureOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the RF level from remote calibrator at RF input connector.
        /// </summary>
        /// <remarks>
        /// A value of zero indicates that no calibrator is connected.
        /// The <see cref="Wlan.Analyze()"/> method averages captured data before attempting to use this value, so it can be slow to respond to a change.
        /// </remarks>
        public Single RfLevelCal
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_RfLevelCal_Get(Handle, out value));
                return value;
            }
            set
            {
                // Zero means that no calibrator is connected, so it is not a valid measured level.
                Utility.CheckError(Imports.afWlanDll_RfLevelCal_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the analysis mode.
        /// </summary>
        /// <remarks>
        /// A value of zero means that initial signal detection is on manual.
        /// Most measurements only work with Legacy OFDM, and do not work in DSSS or HR-DSSS.
        /// </remarks>
        public WlanAnalysisMode AnalysisMode
        {
            get
            {
                WlanAnalysisMode value; Utility.CheckError(Imports.afWlanDll_AnalysisMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_AnalysisMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the channel bandwidth, in Hertz.
        /// </summary>
        /// <remarks>
        /// If the <see cref="AnalysisMode"/> property is set to <see cref="WlanAnalysisMode.VhtOfdm"/>,
        /// this property must also be set to one of the following values: 
        /// <list type="bullet">
        /// <item><see cref="WlanChannelBandwidth.Bw20MHz"/></item>
        /// <item><see cref="WlanChannelBandwidth.Bw40MHz"/></item>
        /// <item><see cref="WlanChannelBandwidth.Bw80MHz"/></item>
        /// <item><see cref="WlanChannelBandwidth.Bw160MHz"/></item>
        /// <item><see cref="WlanChannelBandwidth.Bw80_80MHz"/></item>
        /// </list>
        /// albeit <see cref="WlanChannelBandwidth.Bw160MHz"/> and <see cref="WlanChannelBandwidth.Bw80_80MHz"/> are not supported.
        /// </remarks>
        public WlanChannelBandwidth ChannelBandwidth
        {
            get
            {
                WlanChannelBandwidth value; Utility.CheckError(Imports.afWlanDll_ChannelBandwidth_Get(Handle, out value));
                return value;
            }
            set
            {
                // Setting this can be rejected by the native library when it does not match the
                // current AnalysisMode.
                Utility.CheckError(Imports.afWlanDll_ChannelBandwidth_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the frequency segment to analyze.
        /// </summary>
        /// <remarks>
        /// A value of zero corresponds to entire frequency block being analyzed.
        /// When either <see cref="AnalysisMode"/> is set to <see cref="WlanAnalysisMode.VhtOfdm"/> or
        /// <see cref="ChannelBandwidth"/> is set to <see cref="WlanChannelBandwidth.Bw160MHz"/> or <see cref="WlanChannelBandwidth.Bw80_80MHz"/>,
        /// you specify a frequency segment number in order to select which 80 MHz channel to perform measurements on within a 160 MHz bandwidth channel.
        /// </remarks>
		public WlanFrequencySegment FrequencySegment
        {
            get
            {
                WlanFrequencySegment value; Utility.CheckError(Imports.afWlanDll_FrequencySegment_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_FrequencySegment_Set(Handle, value));
            }
        }

        /// <summary>
        /// Resets the 160 MHz capture file counter <see cref="Capture160MHz"/> back to zero.
        /// </summary>
        public void Stitched160MHzReset()
        {
            // This clears both the capture counter and Stitched160MHzMode. Call it before the
            // first primary capture of a stitched 160 MHz sequence.
            Utility.CheckError(Imports.afWlanDll_Stitched160MHz_Reset(Handle));
        }

        /// <summary>
        /// Gets or sets the flag that specifies whether to put secondary captured file into secondary IF of a Waveform Streamer.
        /// </summary>
        /// <remarks>
        /// If this flag is set to true, then the secondary captured file will be placed into the secondary IF specified by <see cref="WlanBase.ArbitraryWaveformSecondaryIFSettings"/>.
        /// It is useful for applications, such as 160 MHz measurement.
        /// <para>
        /// If using the flag of the 160 MHz mode,
        /// first call <see cref="Stitched160MHzReset"/> method to set this flag to false and
        /// initial the file counter to zero for sequential execution.
        /// Each call of <see cref="Stitched160MHzReset"/> method resets the file counter
        /// and the flag to false and zero individually.
        /// Also, note that to read the file counter, <see cref="Capture160MHz"/>, at the beginning of each ante-noon,
        /// you should call <see cref="Stitched160MHzReset"/> method at the end of each ante-noon.
        /// </para>
        /// <para>
        /// To combine data time series by using data from the secondary captured file,
        /// call the <see cref="Analyze(out object,WlanCaptureSource, WlanCompressionMode, object)"/> method, then the <see cref="Retrieve(WlanMeasurement)"/> method.
        /// Finally to retrieve information of spectrum moasurement, call the <see cref="Retrieve(WlanSpectrumMeasurement, int)"/> method.
        /// </para>
        /// The calling procedure of this method is as follows in case of use for 160 MHz measurement:
        /// <list type="number">
        /// <item>Call the <see cref="Stitched160MHzReset"/> method.</item>
        /// <item>Capture at the <see cref="WlanBase.ArbitraryWaveformPrimaryIFSettings"/> by using the <see cref="Wlan.Capture"/> method.</item>
        /// <item>Call the <see cref="WlanBase.ArbitraryWaveform"/> method.</item>
        /// <item>Capture at the <see cref="WlanBase.ArbitraryWaveformSecondaryIFSettings"/> by using the <see cref="Wlan.Capture"/> method.</item>
        /// <item>Call the <see cref="WlanBase.ArbitraryWaveform"/> method.</item>
        /// <item>Call the <see cref="Analyze(out object,WlanCaptureSource, WlanCompressionMode, object)"/> method repeatedly.</item>
        /// </list>
        /// </remarks>
        public Boolean Stitched160MHzMode
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Stitched160MHzMode_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                // Uses the ~0/0 Boolean encoding. Stitched160MHzReset also sets this flag back to
                // false.
                Utility.CheckError(Imports.afWlanDll_Stitched160MHzMode_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the current 160 MHz capture file counter.
        /// </summary>
        /// <remarks>
        /// Indicates the number of captured files in which primary one has been captured, initialized by calling <see cref="Stitched160MHzReset"/>.
        /// This number is also the index of secondary captured file with respect to the primary captured files.
        /// </remarks>
        public WlanCapture Capture160MHz
        {
            get
            {
                WlanCapture value; Utility.CheckError(Imports.afWlanDll_Capture160MHz_Get(Handle, out value));
                return value;
            }
            set
            {
                // This counter is also the index of the secondary capture relative to the primary
                // captures, so setting it by hand changes which files get paired.
                Utility.CheckError(Imports.afWlanDll_Capture160MHz_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the antenna being measured.
        /// </summary>
        public Int32 AntennaNumber
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_AntennaNumber_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_AntennaNumber_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the stream number to analyze.
        /// </summary>
        public Int32 StreamNumber
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_StreamNumber_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_StreamNumber_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the source of the VHT data length (per TXVECTOR) for VHT packet.
        /// </summary>
        public WlanVHTDataLengthSource VHTDataLengthSource
        {
            get
            {
                WlanVHTDataLengthSource value; Utility.CheckError(Imports.afWlanDll_VHTDataLengthSource_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_VHTDataLengthSource_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the digitizer span to be acquired when performing spectrum measurements, in seconds.
        /// </summary>
        /// <remarks>
        /// Digitizer span, which should be longer than measurement span, defines the total time, from the start of the initial acquisition until finishing of the final acquisition when
        /// spectrum analysis is being performed.
        /// <para>
        /// Note that spectrum analysis can only be performed when <see cref="WlanBase.Format"/> is set to one of the following:
        /// <list type="bullet">
        /// <item><see cref="WlanDataFormat.Binary.VA"/></item>
        /// <item><see cref="WlanDataFormat.Double.Primary"/></item>
        /// </list>
        /// </para>
        /// </remarks>
        public Double DigitizerSpan
        {
            get
            {
                Double value; Utility.CheckError(Imports.afWlanDll_DigitizerSpan_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_DigitizerSpan_Set(Handle, value));
            }
        }
        
        /// <summary>
        /// Gets or sets the timing span to analyze, in seconds.
        /// </summary>
        /// <remarks>
        /// Measurement span specifies how much of the acquired waveform to analyze.
        /// <para>
        /// Ideally, this should be a few microseconds longer than the span of data you expect to find in a burst.
        /// For a wideband signal with good RF level stability, you may be able to set
        /// this configuration to the same as <see cref="BurstLength"/>,
        /// while a narrowband signal requires a longer measurement span.
        /// </para>
        /// <para>
        /// When performing spectrum measurements, measurement span defines a subpart of the digitizer span
        /// and the spectrum analysis window is aligned with each end of the measurement interval, beginning with
        /// the end of the interval.  The <see cref="SpectrumStitchOffsetFreq"/> property can be used to determine
        /// the offset errors in a concatenated sweep that contains smaller acquisitions.</para>
        /// </remarks>
        public Double MeasurementSpan
        {
            get
            {
                Double value; Utility.CheckError(Imports.afWlanDll_MeasurementSpan_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_MeasurementSpan_Set(Handle, value));
            }
        }

		#region Spectrum Analysis

        /// <summary>
        /// Gets or sets the spectrum analysis mode.
        /// </summary>
        /// <remarks>
        /// In some cases, a single packet may not produce a long enough sweep to use the appropriate RBW,
        /// so automatically stitching <see cref="WlanSpectrumAnalysisMode.Stitched"/> is useful.
        /// </remarks>
        public WlanSpectrumAnalysisMode SpectrumAnalysisMode
        {
            get
            {
                WlanSpectrumAnalysisMode value; Utility.CheckError(Imports.afWlanDll_Spectrum_AnalysisMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Spectrum_AnalysisMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// The total number of FFTs performed to provide the analyzed spectrum or zero if the spectrum has not been analyzed.
        /// </summary>
        public Int32 SpectrumNumStitches
        {
            get
            {
                // Read-only. It returns zero until a spectrum has been analyzed, and in that case
                // no SpectrumStitchIndex is valid.
                Int32 value; Utility.CheckError(Imports.afWlanDll_Spectrum_NumStitches_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets or sets the stitch index to use when retrieving data.
        /// </summary>
        /// <remarks>
        /// This should be specified in the range 0 to <see cref="SpectrumNumStitches"/>-1.
        /// </remarks>
        public Int32 SpectrumStitchIndex
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Spectrum_StitchIndex_Get(Handle, out value));
                return value;
            }
            set
            {
                // Valid indices run from 0 to SpectrumNumStitches - 1. For example, with 4
                // stitches the valid range is 0 to 3.
                Utility.CheckError(Imports.afWlanDll_Spectrum_StitchIndex_Set(Handle, value));
            }
        }

        /// <summary>
        /// The calibrated remainder after subtracting the offset from the measurement span.
        /// </summary>
        /// <remarks>
        /// <para>The centre of the digitizer span is typically displaced from the centre of the measurement span, which is governed by the <see cref="WlanConfiguration.MeasurementSpan"/> timing configuration.
        /// This property shows the remainder of the measurement span after calibration to avoid any discontinuity between two successive measurement captures.</para> 
        /// <para>This property is used when <see cref="WlanSpectrumAnalysisMode.Stitched"/> mode is in use.
        /// The stitch offset frequencies should be the same for successive rounds of the same two stitches.
        /// They can differ when different stitches are involved.
        /// The discontinuities that can occur inside a stitch cannot be optimised away.
        /// An ideal optimal design that avoids sweep discontinuity would be resulted from generating the following equation
        /// for the parameter setting such that a freqSpan corresponds to the stitch span:
        /// <c>measurementSpan * (number of samples) +</c> <see cref="SpectrumStitchOffsetFreq"/> <c> = round (1 / aggregate <see cref="WlanConfiguration.RBW"/>)</c>.</para>
        /// </remarks>
        public Double SpectrumStitchOffsetFreq
        {
            get
            {
                // Read-only. The value is produced by the native library after stitched spectrum
                // analysis.
                Double value; Utility.CheckError(Imports.afWlanDll_Spectrum_StitchOffsetFreq_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets or sets the frequency, in Hertz, at the centre of the spectrum.
        /// </summary>
        public Double SpectrumFreqAxisCentre
        {
            get
            {
                Double value; Utility.CheckError(Imports.afWlanDll_Spectrum_FreqAxis_Centre_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Spectrum_FreqAxis_Centre_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the units to use for the spectrum measurement's frequency axis scale.
        /// </summary>
        public WlanFreqScale SpectrumFreqAxisScaleUnits
        {
            get
            {
                WlanFreqScale value; Utility.CheckError(Imports.afWlanDll_Spectrum_FreqAxis_Scale_Units_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Spectrum_FreqAxis_Scale_Units_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the type of transmit spectral mask for which to test when retrieving the <see cref="WlanSpectrumMeasurement.TransmitSpectralMask"/> measurement.
        /// </summary>
        public WlanSpectralMaskType SpectralMaskType
        {
            get
            {
                WlanSpectralMaskType value; Utility.CheckError(Imports.afWlanDll_SpectralMask_Type_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_SpectralMask_Type_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the spectral mask frequency points and emission levels according to user defined frequency and levels.
        /// </summary>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// This method failed to set the value.
        /// </exception>
        public void SetSpectralMaskUserDefined(Double[] maskFreqs, Single[] maskLevels)
        {
            // The native call takes one shared count, so both arrays must have the same length. A
            // null array throws NullReferenceException here, before any native call is made.
            if (maskFreqs.Length != maskLevels.Length)
	        {
		        // This is thrown before the native call, so the previously configured mask is left
		        // unchanged.
		        throw new AnalysisException($"Array size mismatch between {nameof(maskLevels)} and {nameof(maskFreqs)}");
	        }
	        // The length of maskFreqs serves as the point count for both arrays. Empty arrays pass
	        // a count of zero, and how that is handled is up to the native library.
	        Utility.CheckError(Imports.afWlanDll_SpectralMask_SetUserDefined(Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Combines the primary and secondary segments of the spectrum.
        /// This method also combines the spectral mask peak power levels, manually specified by the consumer.
        /// </summary>
        public void CombineSpectrumSegments(Double[] primaryFreq, Double[] primaryPower, Single primaryMaskPeakLevel, Double[] secondaryFreq, Double[] secondaryPower, Single secondaryMaskPeakLevel)
        {
	        // All four arrays are checked against primaryFreq because the native call receives
	        // primaryFreq.Length as the single element count for every array. Any null array
	        // throws NullReferenceException.
	        if (primaryFreq.Length != primaryPower.Length)
            {
		        throw new AnalysisException($"Array size mismatch between {nameof(primaryPower)} and {nameof(primaryFreq)}");
            }
            if (primaryFreq.Length != secondaryFreq.Length)
	        {
		        throw new AnalysisException($"Array size mismatch between {nameof(secondaryFreq)} and {nameof(primaryFreq)}");
	        }
            if (primaryFreq.Length != secondaryPower.Length)
	        {
		        throw new AnalysisException($"Array size mismatch between {nameof(secondaryPower)} and {nameof(primaryFreq)}");
	        }
	        // The two peak levels are scalars and are not tied to the array length.
	        Utility.CheckError(Imports.afWlanDll_CombineSpectrumSegments(Handle, primaryFreq, primaryPower, primaryMaskPeakLevel, secondaryFreq, secondaryPower, secondaryMaskPeakLevel, primaryFreq.Length));
        }

		#endregion

		#region Multiple-Input Multiple-Output

        /// <summary>
        /// Resets the current MIMO settings for antenna and stream to default values and clears any previously loaded reference waveform.
        /// </summary>
        /// <remarks>
        /// Reset the MIMO settings before a measurement when AGC is required.
        /// The reset has no effect on antenna and stream with reference IQ (loaded by <see cref="LoadMIMOReferenceWaveform"/> method) in calculating power level.
        /// </remarks>
        public void MIMOReset()
        {
            // Clears the loaded reference waveform along with the antenna and stream settings, so
            // any reference IQ has to be loaded again after this call.
            Utility.CheckError(Imports.afWlanDll_MIMO_Reset(Handle));
        }	    

		#endregion

		#region Burst Detection

        /// <summary>
        /// Gets or sets the position of the start of the qualified burst in the captured IQ data,
        /// indicated by the received burst's position in the burst profile.
        /// </summary>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// If the <see cref="WlanConfiguration.BurstDetectionMode"/> is set to <see cref="BurstDetectionMode.Manual"/>, 
        /// this setting, whenever set, is checking against the received burst's position in the burst profile 
        /// in <see cref="WlanConfiguration.BurstProfileMode"/> of <see cref="Manual"/>.
        /// In case of the mismatched position being found an exception will be thrown.
        /// In all other cases, panic will results.
        /// </exception>
        public Int32 BurstPosition
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Burst_Position_Get(Handle, out value));
                return value;
            }
            set
            {
                // A value that conflicts with a manual burst profile is reported by the native
                // library through CheckError.
                Utility.CheckError(Imports.afWlanDll_Burst_Position_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the expected nominal/average length of the captured burst, in seconds.
        /// </summary>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// If the <see cref="WlanConfiguration.BurstDetectionMode"/> is set to <see cref="BurstDetectionMode.Manual"/>, 
        /// this setting, whenever set, is checking against the received burst's length in the burst profile 
        /// in <see cref="WlanConfiguration.BurstProfileMode"/> of <see cref="Manual"/>.
        /// In case of the mismatched length being found an exception will be thrown.
        /// In all other cases, panic will results.
        /// </exception>
        public Int32 BurstLength
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Burst_Length_Get(Handle, out value));
                return value;
            }
            set
            {
                // This is an Int32 even though the documented unit is seconds, so only whole
                // values can be set.
                Utility.CheckError(Imports.afWlanDll_Burst_Length_Set(Handle, value));
            }
        }

        /// <inheritdoc cref="BurstProfile.BurstPreTriggerTime"/>
        /// <exception cref="Fenmenia.PXI.Analysis.Common.AnalysisException">
        /// If the <see cref="WlanConfiguration.BurstDetectionMode"/> is set to <see cref="BurstDetectionMode.Manual"/> 
        /// and 
        /// value equal to/different with the premble start time of the receiving burst 
        /// in <see cref="WlanConfiguration.BurstProfileMode"/> run-time mode of <see cref="Manual"/>
        /// an exception will be thrown.
        /// In all other cases, panic will results.
        /// </exception>
		public Single BurstPreTriggerTime
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_PreTriggerTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Burst_PreTriggerTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the minimum allowable non-idle interval for burst detection, in seconds.
        /// </summary>
        /// <remarks>
        /// This specified minimum on-time must exist before a burst that is to be selected by the detector
        /// is input to packet data analysis.
        /// If this on-time is not achieved the earlier on-period is excluded from burst detection.
        /// 
        /// <para>Because under normal conditions no response is expected from detected bursts (to which this
        /// period does not apply), a negative or zero value is used to request a search for any leading edge.</para>
        /// </remarks>
        public Single BurstMinimumOnTime
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_MinimumOnTime_Get(Handle, out value));
                return value;
            }
            set
            {
                // Zero or a negative value asks for a search for any leading edge rather than
                // imposing a minimum on-time.
                Utility.CheckError(Imports.afWlanDll_Burst_MinimumOnTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the minimum allowable idle interval for burst detection, in seconds.
        /// </summary>
        /// <remarks>
        /// This specified minimum off-time must exist before a burst period that is selected
        /// by the detector and input to packet data analysis is completed.
        /// If this off-time is not achieved the earlier off-period is excluded from burst detection.
        /// 
        /// <para>Because under normal conditions no response is expected from detected bursts (to which this
        /// period does not apply), a negative or zero value is used to request a search for any trailing edge.</para>
        /// </remarks>
        public Single BurstMinimumOffTime
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_MinimumOffTime_Get(Handle, out value));
                return value;
            }
            set
            {
                // Zero or a negative value asks for a search for any trailing edge rather than
                // imposing a minimum off-time.
                Utility.CheckError(Imports.afWlanDll_Burst_MinimumOffTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the duration of the Wlan power measurement integration window, in seconds.
        /// </summary>
        /// <remarks>
        /// This defines the minimum periodicity for sliding over successive averaged power measured
        /// for test signal edge detection.
        /// </remarks>
        public Single BurstIntegrationTime
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_IntegrationTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Burst_IntegrationTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the duration of the integration time for evaluation of burst signal level, in seconds.
        /// </summary>
        /// <remarks>
        /// This is how much of the nominal power evaluation period, that is, the burst integration interval,
        /// is avoided while the level is evaluated.
        /// In other words, the integration time is the burst integration interval reduced by this parameter's setting.
        /// </remarks>
        public Single BurstIntegrationSkipTime
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_IntegrationSkipTime_Get(Handle, out value));
                return value;
            }
            set
            {
                // This time is subtracted from BurstIntegrationTime. For example, an integration
                // time of 10e-6 with a skip time of 2e-6 leaves 8e-6 for evaluating the level.
                Utility.CheckError(Imports.afWlanDll_Burst_IntegrationSkipTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the expected delay time from the actual HW trigger event to the point where
        /// the preamble signal actual starts, in sample points.
        /// </summary>
        /// <remarks>
        /// The system dynamically produces turn-on and turn-off thresholds from measured signal levels,
        /// based on fractions of these values.
        /// 
        /// <para><b>Example:</b> HT frame. Set this property to 600 for OFDM 20 MHz.</para>
		/// </remarks>
		/// <see cref="WlanBase.HardwareTriggerSource"/>
        public Int32 BurstComparatorDelay
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Burst_ComparatorDelay_Get(Handle, out value));
                return value;
            }
            set
            {
                // This is counted in sample points, not seconds, so the right value depends on
                // SamplingFreq.
                Utility.CheckError(Imports.afWlanDll_Burst_ComparatorDelay_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the burst edge detect rising relative threshold.
        /// </summary>
        /// <remarks>
        /// The system dynamically produces turn-on thresholds from measured signal levels,
        /// based on fractions of these values.
        /// </remarks>
        public Single BurstRisingEdgeThreshold
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_RisingEdge_Threshold_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Burst_RisingEdge_Threshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the burst edge detect falling relative threshold.
        /// </summary>
        /// <remarks>
        /// The system dynamically produces turn-off thresholds from measured signal levels,
        /// based on fractions of these values.
        /// </remarks>
        public Single BurstFallingEdgeThreshold
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Burst_FallingEdge_Threshold_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Burst_FallingEdge_Threshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the detection method to use when retrieving the <see cref="WlanMeasurement.BurstPower"/>,
        /// or when specifying a FCC compliance test via <see cref="WlanFCCComplianceTest"/>.
        /// </summary>
        /// <remarks>
        /// This property also limits the valid measurements that can be retrieved.
        /// </remarks>
        public BurstDetectionMode BurstDetectionMode
        {
            get
            {
                BurstDetectionMode value; Utility.CheckError(Imports.afWlanDll_Burst_DetectionMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Burst_DetectionMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the mode that specifies how to create the profile of the expected or received burst.
        /// </summary>
        /// <remarks>
        /// To establish a burst profile you either set the mode to <see cref="WlanBurstProfileMode.Manual"/> 
        /// so that you can set the expected profile yourself by the series <see cref="BurstPosition">BurstXXXX</see> methods, or
        /// you set the mode to either <see cref="WlanBurstProfileMode.FirstReceived"/> or <see cref="WlanBurstProfileMode.EveryReceived"/>
        /// to have the burst profile to match the received signal by the system itself.
        /// </remarks>
        public WlanBurstProfileMode BurstProfileMode
        {
            get
            {
                WlanBurstProfileMode value; Utility.CheckError(Imports.afWlanDll_BurstProfile_Mode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_BurstProfile_Mode_Set(Handle, value));
            }
        }

		#endregion

		#region DSSS Analysis

        /// <summary>
        /// Gets or sets the analysis mode to run in DSSS/HR-DSSS packets.
        /// </summary>
        public WlanDsssAnalysisMode DsssAnalysisMode
        {
            get
            {
                WlanDsssAnalysisMode value; Utility.CheckError(Imports.afWlanDll_Dsss_AnalysisMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Dsss_AnalysisMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the type of RRC filter to apply when synthesizing a reference waveform for use in data analysis.
        /// </summary>
        public FilterType DsssReferenceFilterType
        {
            get
            {
                FilterType value; Utility.CheckError(Imports.afWlanDll_Dsss_ReferenceFilter_Type_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Dsss_ReferenceFilter_Type_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the pulse-shaping rolloff filter (alpha) to apply when synthesizing a reference waveform for use in data analysis.
        /// </summary>
        /// <remarks>
        /// HDR-DSSS signal standard defines this as 0.5.
        /// </remarks>
        public Single DsssReferenceFilterAlpha
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Dsss_ReferenceFilter_Alpha_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Dsss_ReferenceFilter_Alpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the analysis mode to run in DSSS packets when <see cref="WlanConfiguration.DsssAnalysisMode"/> is set to <see cref="WlanDsssAnalysisMode.GFSK2Mbps"/> or
        /// <see cref="WlanDsssAnalysisMode.GFSK1Mbps"/>.
        /// </summary>
        public Single DsssReferenceFilterBT
        {
            get
            {
                Single value; Utility.CheckError(Imports.afWlanDll_Dsss_ReferenceFilter_BT_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Dsss_ReferenceFilter_BT_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets whether a ZFE (Zero-forcing Equalization) filter is applied before data demodulation
        /// to compensate for RF impairments and channel effects.
        /// </summary>
        public Boolean DsssEqualizationFilter
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Dsss_EqualizationFilter_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                // Uses the ~0/0 Boolean encoding. DsssEqualizationFilterLength sets the number of
                // taps used when this is enabled.
                Utility.CheckError(Imports.afWlanDll_Dsss_EqualizationFilter_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the number of taps for the ZF (Zero-forcing) filter to apply when computing
        /// the EVM or <see cref="WlanConfiguration.DsssEqualizationFilter">ZF filtered data</see> for CCK and
        /// demodulated bits.
        /// </summary>
        public Int32 DsssEqualizationFilterLength
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_Dsss_EqualizationFilter_Length_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Dsss_EqualizationFilter_Length_Set(Handle, value));
            }
        }

		#endregion

		#region OFDM Analysis

        /// <summary>
        /// Gets or sets the carrier index to use when retrieving measurements that require an OFDM subcarrier to be specified.
        /// </summary>
        /// <remarks>
        /// Indexes are specified symmetrically around the DC (0) carrier as negative positions to the left of and positive
        /// positions to the right of the DC carrier.
        /// 
        /// <para>Sets which carrier to examine when retrieving the <see cref="WlanMeasurement.CarrierPower"/> measurement.</para>
        /// </remarks>
        public Int32 CarrierIndex
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_CarrierIndex_Get(Handle, out value));
                return value;
            }
            set
            {
                // Indices are signed around the DC carrier at 0, so negative values are valid and
                // select carriers to the left of DC.
                Utility.CheckError(Imports.afWlanDll_CarrierIndex_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether to use the amplitude of the pilot signal to track and measure short-term amplitude distortion of the modulated carrier signal.
        /// </summary>
        public Boolean PilotTrackingAmplitude
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_PilotTracking_Amplitude_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_PilotTracking_Amplitude_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether to use the phase of the pilot signal to track and measure short-term phase distortion of the modulated carrier signal.
        /// </summary>
        public Boolean PilotTrackingPhase
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_PilotTracking_Phase_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_PilotTracking_Phase_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets whether to use the phase of any pilot subcarriers to track the timing of the modulated carrier signal.
        /// </summary>
        public Boolean PilotTrackingTiming
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_PilotTracking_Timing_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_PilotTracking_Timing_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets whether to use PLL long training fields to track the timing of the modulated carrier signal.
        /// </summary>
        public Boolean ClockCorrectionEnable
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_ClockCorrectionEnable_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_ClockCorrectionEnable_Set(Handle, (value) ? ~0 : 0));
            }
        }

		/// <summary>
		/// Gets or sets whether to retrieve spectral flatness statistics calculated from either the flatness measurement (long training field)
		/// or from accumulated data symbol measurements.
		/// </summary>
		/// <remarks>
		/// This property also limits the valid measurements that can be retrieved.
		/// </remarks>
		public SpectralFlatnessMode SpectralFlatnessMode
        {
            get
            {
                SpectralFlatnessMode value; Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Mode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Mode_Set(Handle, value));
            }
        }

		/// <summary>
		/// Sets the spectral flatness pass/fail limits for the upper sideband.
		/// </summary>
		public void SetSpectralFlatnessUpperUserLimits(Int32[] carriers, Single[] limits)
        {
            // The carriers and limits arrays are paired element by element, and carriers.Length is
            // the single count passed to the native call.
            if (carriers.Length != limits.Length)
	        {
		        throw new AnalysisException($"Array size mismatch between {nameof(limits)} and {nameof(carriers)}");
	        }
	        Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Upper_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }

		/// <summary>
		/// Returns the user specified spectral flatness pass/fail limits for the upper sideband.
		/// </summary>
		public void GetSpectralFlatnessUpperUserLimits(out Int32[] carriers, out Single[] limits)
        {
             // Both arrays are sized from the native point count, and the native call then fills
             // them. When no points have been set, the count is zero and both arrays come back
             // empty.
             carriers = new Int32[SpectralFlatnessUpperNumUserPoints];
             limits = new Single[SpectralFlatnessUpperNumUserPoints];
	        // carriers.Length tells the native call how much room the buffers have.
	        Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Upper_GetUserLimits(Handle, carriers, limits,
                carriers.Length));
        }

		/// <summary>
		/// Gets the number of specified spectral flatness pass/fail limit points for the upper sideband.
		/// </summary>
		Int32 SpectralFlatnessUpperNumUserPoints
        {
            // Private because it is used only to size the arrays returned by
            // GetSpectralFlatnessUpperUserLimits.
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Upper_NumUserPoints_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets or sets the channel estimation mode used in equalization and demodulation of OFDM signals.
        /// </summary>
        /// <remarks>
        /// This property also limits the valid measurements that can be retrieved.
        /// </remarks>
        public WlanOfdmEqMode OfdmEqualizationMode
        {
            get
            {
                WlanOfdmEqMode value; Utility.CheckError(Imports.afWlanDll_Ofdm_EqualizationMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_Ofdm_EqualizationMode_Set(Handle, value));
            }
        }

		/// <summary>
		/// Sets the spectral flatness pass/fail limits for the lower sideband.
		/// </summary>
		public void SetSpectralFlatnessLowerUserLimits(Int32[] carriers, Single[] limits)
        {
            // Same pairing rule as for the upper sideband: one shared count is taken from
            // carriers.Length.
            if (carriers.Length != limits.Length)
	        {
		        throw new AnalysisException($"Array size mismatch between {nameof(limits)} and {nameof(carriers)}");
	        }
	        Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Lower_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }

		/// <summary>
		/// Returns the user specified spectral flatness pass/fail limits for the lower sideband.
		/// </summary>
		public void GetSpectralFlatnessLowerUserLimits(out Int32[] carriers, out Single[] limits)
        {
             // Sized from the lower-sideband count, which is separate from the upper-sideband
             // count.
             carriers = new Int32[SpectralFlatnessLowerNumUserPoints];
             limits = new Single[SpectralFlatnessLowerNumUserPoints];
	        Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Lower_GetUserLimits(Handle, carriers, limits,
                carriers.Length));
        }

		/// <summary>
		/// Gets the number of specified spectral flatness pass/fail limit points for the lower sideband.
		/// </summary>
		Int32 SpectralFlatnessLowerNumUserPoints
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_SpectralFlatness_Lower_NumUserPoints_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies whether to automatically detect the number of data symbols packet.
        /// When this is set to 'true', then the maximum number will be calculated based on the measurement span
        /// and the detected packet type.  If this is set to 'false', <see cref="NumSymbolsToAnalyse"/> is used.
        /// </summary>
        public Boolean NumSymbolsToAnalyseAutoDetect
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_NumSymbolsToAnalyse_AutoDetect_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                // When this is true, NumSymbolsToAnalyse is not used, and the count comes from the
                // measurement span and the detected packet type.
                Utility.CheckError(Imports.afWlanDll_NumSymbolsToAnalyse_AutoDetect_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the number of data symbols to analyze within the acquired data.
        /// The value is used only when <see cref="NumSymbolsToAnalyseAutoDetect"/> is set to 'false'.
        /// </summary>
        public Int32 NumSymbolsToAnalyse
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_NumSymbolsToAnalyse_Get(Handle, out value));
                return value;
            }
            set
            {
                // Takes effect only while NumSymbolsToAnalyseAutoDetect is false.
                Utility.CheckError(Imports.afWlanDll_NumSymbolsToAnalyse_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the OFDM burst type (field type) to analyze within the burst detection window.
        /// </summary>
        /// <remarks>
        /// <para>The OFDM burst type setting is used when retrieving the <see cref="WlanMeasurement.BurstPower"/> measurement.
        /// </para>
        /// <para>This property also limits the valid measurements that can be retrieved.</para>
        /// </remarks>
        public WlanOfdmBurstFieldType OfdmBurstFieldType
        {
            get
            {
                WlanOfdmBurstFieldType value; Utility.CheckError(Imports.afWlanDll_OfdmBurstFieldType_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_OfdmBurstFieldType_Set(Handle, value));
            }
        }
		#endregion

		#region Generic configuration

        /// <summary>
        /// Gets or sets the multiple capture mode.
        /// </summary>
        public WlanMultipleCaptureMode MultipleCaptureMode
        {
            get
            {
                WlanMultipleCaptureMode value; Utility.CheckError(Imports.afWlanDll_MultipleCaptureMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_MultipleCaptureMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets whether to equalize the most recently generated reference demodulation filter (which would be EVM)
        /// against the current IQ data set.
        /// </summary>
        public Boolean UseReferenceFile
        {
            get
            {
                Int32 value; Utility.CheckError(Imports.afWlanDll_UseReferenceFile_Get(Handle, out value));
                return (value == 0) ? false : true;
            }
            set
            {
                Utility.CheckError(Imports.afWlanDll_UseReferenceFile_Set(Handle, (value) ? ~0 : 0));
            }
        }

        /// <summary>
        /// Sets the reference waveform filename to load from the reference directory.
        /// </summary>
        public void SetReferenceFilename(String filename)
        {
            // The filename is passed to the native library as given. Whether the file exists or
            // loads is reported only through CheckError.
            Utility.CheckError(Imports.afWlanDll_SetReferenceFilename(Handle, filename));
        }

		#endregion
	}
}
