using System;
using System.Text;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;
namespace Fenmenia.PXI.Analysis
{
	// <summary>
	// Declares external functions from af1xEvdoRDll.dll.  
	// </summary>

	class Imports
	{	// Lifetime Functions
		/// <summary>
		/// The native side writes the new object's handle into ptrID. Nothing in this class stores
		/// it, so the caller owns the handle and pairs it with DestroyObject.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll", EntryPoint =
			 "af1xEvdoRDll_CreateObject")]
		public static extern int af1xEvdoRDll_CreateObject(out IntPtr ptrID);
		/// <summary>
		/// The handle is taken by value and nothing on the managed side clears or tracks it, so a
		/// copy the caller keeps still looks like a usable IntPtr after this call.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll", EntryPoint =
			 "af1xEvdoRDll_DestroyObject")]
		public static extern int af1xEvdoRDll_DestroyObject(IntPtr nID);

		# region Version

		// Version Information Functions

		[DllImport("af1xEvdoRDll.dll", EntryPoint =
			 "af1xEvdoRDll_GetVersion")]
		public static extern int af1xEvdoRDll_GetVersion([Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=4)] int[] version);
					
		# endregion	    
		
		# region Analyser Functions

		// Analyser Functions

		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_Analyse")]
		public static extern int af1xEvdoRDll_Analyse(IntPtr nID,
			_1xEvdoRMeasurement nMeasurements, [In, 
			MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] 
			float[] ptrIData, [In, 
			MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] 
			float[] ptrQData, int nNumIQ);

		/// <summary>
		/// Same argument layout as Analyse, with an extra trailing nOffset. SizeParamIndex=4 counts
		/// from zero at nID, so it names nNumIQ as the element count of both sample arrays. Float
		/// arrays are blittable, so they are pinned and passed as pointers. The native code sees
		/// only those pointers and nNumIQ, so the count and the real array lengths have to agree.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_AnalyseWithOffset")]
		public static extern int af1xEvdoRDll_AnalyseWithOffset(
			IntPtr nID,
			_1xEvdoRMeasurement nMeasurements, [In, 
			MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] 
			float[] ptrIData, [In, 
			MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] 
			float[] ptrQData, int nNumIQ, int nOffset);

		/// <summary>
		/// Adds analyseOffset and analyseNumber after numIQ, then tag and key doubles that are
		/// passed through unchanged. Index 4 again points at numIQ, so inserting a parameter before
		/// it would also mean changing both SizeParamIndex values.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_AnalyseIQ")]
		public static extern int af1xEvdoRDll_AnalyseIQ(IntPtr nID, 
			_1xEvdoRMeasurement measurements, 
			[In, MarshalAs(UnmanagedType.LPArray,
			SizeParamIndex=4)]
			float[] ptrIData,
			[In, MarshalAs(UnmanagedType.LPArray, 
			SizeParamIndex=4)]
			float[] ptrQData, int numIQ, 
			int analyseOffset, int analyseNumber, double tag, 
			double key);

		/// <summary>
		/// Takes no nID, so it can be called without creating an object. SizeParamIndex=2 points at
		/// numIQ for both arrays. The two results come back only through the out doubles newTag and
		/// newKey. The int return is the only sign of whether they were written.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
			 EntryPoint="af1xEvdoRDll_IQ_Subset_Key_Get")]
		public static extern int af1xEvdoRDll_IQ_Subset_Key_Get( 
			[In, MarshalAs(UnmanagedType.LPArray, 
			SizeParamIndex = 2)]
			float[] ptrIData,
			[In, MarshalAs(UnmanagedType.LPArray, 
			SizeParamIndex = 2)]
			float[] ptrQData, int numIQ, 
			double tag, double key, 
			int subsetOffset, int subsetNumber,
			out double newTag, out double newKey);
 
		/// <summary>
		/// Takes two independent sample sets, each with its own count. Counting ptrIData1 as 0, the
		/// first pair of arrays is sized by numIQ1 at index 2 and the second by numIQ2 at index 7.
		/// Each set carries its own tag and key, and one newTag/newKey pair is written back. Like
		/// the other key functions, it takes no handle.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll", 
			EntryPoint="af1xEvdoRDll_IQ_MergedSet_Key_Get")]
		public static extern int af1xEvdoRDll_IQ_MergedSet_Key_Get(
				[In, MarshalAs(UnmanagedType.LPArray, 
				SizeParamIndex = 2)]
				float[] ptrIData1,
				[In, MarshalAs(UnmanagedType.LPArray, 
				SizeParamIndex = 2)]
				float[] ptrQData1, int numIQ1, double tag1, 
				double key1, 
				[In, MarshalAs(UnmanagedType.LPArray, 
				SizeParamIndex = 7)]
				float[] ptrIData2,
				[In, MarshalAs(UnmanagedType.LPArray, 
				SizeParamIndex = 7)]
				float[] ptrQData2, int numIQ2, 
				double tag2, double key2, out double newTag, 
				out double newKey);
		
		[DllImport("af1xEvdoRDll.dll",
			EntryPoint="af1xEvdoRDll_IQ_Key_Convert16")]
		public static extern int af1xEvdoRDll_IQ_Key_Convert16(
					[In, MarshalAs(UnmanagedType.LPArray, 
					SizeParamIndex = 1)]
					short[] data, int dataLength, 
					double tag, double key, 
					[Out, MarshalAs(UnmanagedType.LPArray, 
					SizeParamIndex = 6)]
					float[] iBuffer,
					[Out, MarshalAs(UnmanagedType.LPArray, 
					SizeParamIndex = 6)]
					float[] qBuffer, int numIQ, float scale, 
					out double newTag, out double newKey);

		/// <summary>
		/// Same shape as Convert16, but the raw data is int[]. Sizes still come from dataLength at
		/// index 1 and numIQ at index 6, so any reordering of either overload's parameters has to
		/// be mirrored in its SizeParamIndex values.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll", 
			EntryPoint="af1xEvdoRDll_IQ_Key_Convert32")]
		public static extern int af1xEvdoRDll_IQ_Key_Convert32(
					[In, MarshalAs(UnmanagedType.LPArray, 
					SizeParamIndex = 1)]
					int[] data, int dataLength, 
					double tag, double key, 
					[Out, MarshalAs(UnmanagedType.LPArray, 
					SizeParamIndex = 6)]
					float[] iBuffer,
					[Out, MarshalAs(UnmanagedType.LPArray, 
					SizeParamIndex = 6)]
					float[] qBuffer, int numIQ, float scale,
					out double newTag, out double newKey);
			
		# endregion 

		# region Trace Data

		// Trace Data Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetTraceDataLength")]
		public static extern int af1xEvdoRDll_GetTraceDataLength(
					 IntPtr nID,
					 _1xEvdoRTraceData nTraceType, out int ptrLength);

		/// <summary>
		/// X and Y are separate double arrays filled in parallel, both sized by nNumPoints at index
		/// 4. GetTraceDataLength returns a count for the same trace type, which the caller can use
		/// to allocate both arrays and then pass here as nNumPoints.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetTraceData")]
		public static extern int af1xEvdoRDll_GetTraceData(
					 IntPtr nID,
					 _1xEvdoRTraceData nTraceType, [Out, 
					 MarshalAs(UnmanagedType.LPArray, 
					 SizeParamIndex=4)] 
					 double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, 
					 SizeParamIndex=4)] 
					 double[] ptrY, int nNumPoints);
					
		# endregion

		// Error Message Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetErrorMsgLength")]
		public static extern int af1xEvdoRDll_GetErrorMsgLength(
					 IntPtr nID,
					 int nErrorCode, out int ptrLength);

		/// <summary>
		/// With CharSet.Ansi the marshaler hands native code a buffer sized from the
		/// StringBuilder's capacity and converts the ANSI text back into the builder. So the
		/// builder needs a capacity of at least nBufferSize. GetErrorMsgLength gives a length for
		/// one code, and MaxErrorMsgLength_Get gives one length usable for sizing a reused builder.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  CharSet=CharSet.Ansi, 
					 EntryPoint = "af1xEvdoRDll_GetErrorMsg")]
		public static extern int af1xEvdoRDll_GetErrorMsg(
					 IntPtr nID,
					 int nErrorCode, StringBuilder ptrBuffer, 
					 int nBufferSize);

		/// <summary>
		/// Returns a single length through an out int. A caller can size one StringBuilder with it
		/// instead of asking GetErrorMsgLength for each code.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_MaxErrorMsgLength_Get")]
		public static extern int af1xEvdoRDll_MaxErrorMsgLength_Get(
					 IntPtr nID,
					 out int ptrLength);

		#region Setup Functions

		// NumCarriers Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_NumCarriers_Get")]
		public static extern int af1xEvdoRDll_NumCarriers_Get(IntPtr nID, 
				out int numCarriers);

		// CarrierFrequencies Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SetCarrierFrequencies")]
		public static extern int af1xEvdoRDll_SetCarrierFrequencies(IntPtr nID, 
				[In, Out, MarshalAs(UnmanagedType.LPArray, 
				SizeParamIndex=2)] 
				double[] carrierFreqs, int numCarriers);

		/// <summary>
		/// Although this is a getter, the array is [In, Out] and sized by numCarriers at index 2.
		/// The caller allocates it first, for example with the count from NumCarriers_Get, and the
		/// native side writes the frequencies into it in place.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetCarrierFrequencies")]
		public static extern int af1xEvdoRDll_GetCarrierFrequencies(IntPtr nID, 
				[In, Out, MarshalAs(UnmanagedType.LPArray, 
				SizeParamIndex=2)] 
				double[] carrierFreqs, int numCarriers);

		// CarrierIndex Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_CarrierIndex_Set")]
		public static extern int af1xEvdoRDll_CarrierIndex_Set(IntPtr nID, 
				int carrierIndex);

		/// <summary>
		/// The managed side does no range check on the value passed to CarrierIndex_Set. This
		/// getter only reports what the native object holds.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_CarrierIndex_Get")]
		public static extern int af1xEvdoRDll_CarrierIndex_Get(IntPtr nID, 
				out int carrierIndex);

		

		/// <summary>
		/// The measurement selection is an argument here, so the result is computed for that
		/// selection rather than read from a stored setting.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetMinSamplingFreq")]
		public static extern int af1xEvdoRDll_GetMinSamplingFreq(IntPtr nID, 
				_1xEvdoRMeasurement measurements,
				out double sampFreq);

		/// <summary>
		/// Follows the same pattern as GetMinSamplingFreq, taking a measurement selection and
		/// returning a span through an out double.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetMinMeasurementSpan")]
		public static extern int af1xEvdoRDll_GetMinMeasurementSpan(IntPtr nID, 
				_1xEvdoRMeasurement measurements,
				out double span);

		// DigitizerSpan functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_DigitizerSpan_Set")]
		public static extern int af1xEvdoRDll_DigitizerSpan_Set(IntPtr nID, 
				double span);

		/// <summary>
		/// Reads the value stored by DigitizerSpan_Set. The measurement span below is a separate
		/// setting with its own Set/Get pair.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_DigitizerSpan_Get")]
		public static extern int af1xEvdoRDll_DigitizerSpan_Get(IntPtr nID, 
				out double span);

		/// <summary>
		/// Kept separate from DigitizerSpan_Set, so the two spans are configured independently.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_MeasurementSpan_Set")]
		public static extern int af1xEvdoRDll_MeasurementSpan_Set(IntPtr nID, 
				double span);

		/// <summary>
		/// Returns the measurement span as an out double.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_MeasurementSpan_Get")]
		public static extern int af1xEvdoRDll_MeasurementSpan_Get(IntPtr nID, 
				out double span);

		// FFT STitches
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_Spectrum_NumStitches_Get")]
		public static extern int af1xEvdoRDll_Spectrum_NumStitches_Get(IntPtr nID, 
				out int numStitches);

		/// <summary>
		/// The index is passed to the native object unchanged. No managed check compares it with
		/// the count from NumStitches_Get.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_Spectrum_StitchIndex_Set")]
		public static extern int af1xEvdoRDll_Spectrum_StitchIndex_Set(IntPtr nID, 
				int index);

		/// <summary>
		/// Reads back the stitch index currently held by the native object.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_Spectrum_StitchIndex_Get")]
		public static extern int af1xEvdoRDll_Spectrum_StitchIndex_Get(IntPtr nID, 
				out int index);

		/// <summary>
		/// Takes only the handle, so which stitch it reports is decided by state held in the native
		/// object rather than by an argument.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_Spectrum_StitchOffsetFreq_Get")]
		public static extern int af1xEvdoRDll_Spectrum_StitchOffsetFreq_Get(IntPtr nID, 
				out double freq);

		// Sampling Rate Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SamplingFreq_Set")]
		public static extern int af1xEvdoRDll_SamplingFreq_Set(IntPtr nID, 
				double sampFreq);

		/// <summary>
		/// Returns the sampling frequency as an out double, matching the type used by
		/// SamplingFreq_Set.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SamplingFreq_Get")]
		public static extern int af1xEvdoRDll_SamplingFreq_Get(IntPtr nID, 
				out double sampFreq);
		

		
				
				
		/// <summary>
		/// A by-value enum marshals as its underlying integer, so the numeric values of
		/// _1xEvdoRAnaMode have to match what the native function expects. The blank lines inside
		/// the attribute have no effect.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =

		 
			 "af1xEvdoRDll_AnalysisMode_Set")]
		public static extern int af1xEvdoRDll_AnalysisMode_Set(IntPtr nID, 
				_1xEvdoRAnaMode mode);

		/// <summary>
		/// An out enum is written as its underlying integer and read back as _1xEvdoRAnaMode
		/// without any range check.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_AnalysisMode_Get")]
		public static extern int af1xEvdoRDll_AnalysisMode_Get(IntPtr nID, 
				out _1xEvdoRAnaMode mode);

		// ActiveChannels Functions

		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_ActiveChannels_Set")]
		public static extern int af1xEvdoRDll_ActiveChannels_Set(IntPtr nID, 
				int activeChannels);

		/// <summary>
		/// Returns the active-channel setting as a plain int, in the same form ActiveChannels_Set
		/// takes it.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_ActiveChannels_Get")]
		public static extern int af1xEvdoRDll_ActiveChannels_Get(IntPtr nID, 
				out int activeChannels);
					
		// SlotNumber Functions

		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SlotNumber_Set")]
		public static extern int af1xEvdoRDll_SlotNumber_Set(IntPtr nID, int slotNumber);

		// Channel Detection functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
					"af1xEvdoRDll_ChannelDetectMode_Set")]
		public static extern int af1xEvdoRDll_ChannelDetectMode_Set(IntPtr nID, 
				_1xEvdoRChannelDetectMode detectMode);

		/// <summary>
		/// Reads the detection mode back as the same enum type that ChannelDetectMode_Set takes.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
					"af1xEvdoRDll_ChannelDetectMode_Get")]
		public static extern int af1xEvdoRDll_ChannelDetectMode_Get(IntPtr nID, 
				out _1xEvdoRChannelDetectMode detectMode);

		/// <summary>
		/// The threshold crosses as a float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_ChannelDetectThreshold_Set")]
		public static extern int af1xEvdoRDll_ChannelDetectThreshold_Set(IntPtr nID, 
				float threshold);

		/// <summary>
		/// Returns the threshold through an out float, the same width as the setter's argument.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_ChannelDetectThreshold_Get")]
		public static extern int af1xEvdoRDll_ChannelDetectThreshold_Get(IntPtr nID, 
				out float threshold);

		// LongCodeMasks functions

		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SetLongCodeMasks")]
		public static extern int af1xEvdoRDll_SetLongCodeMasks(IntPtr nID, 
				double imask, double qmask);

		/// <summary>
		/// Both masks come back in one call through two out doubles, in the same order as
		/// SetLongCodeMasks: imask, then qmask.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetLongCodeMasks")]
		public static extern int af1xEvdoRDll_GetLongCodeMasks(IntPtr nID, 
				out double imask, out double qmask);

		// LevelCal Functions

		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_LevelCal_Set")]
		public static extern int af1xEvdoRDll_LevelCal_Set(IntPtr nID, float levelCal);

		/// <summary>
		/// Returns the level calibration value as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_LevelCal_Get")]
		public static extern int af1xEvdoRDll_LevelCal_Get(IntPtr nID, 
				out float levelCal);

		// AcprMethod Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_AcprSpec_Set")]
		public static extern int af1xEvdoRDll_AcprSpec_Set(IntPtr nID, 
				_1xEvdoRAcprSpec acprSpec);

		/// <summary>
		/// Reads back the ACPR spec as the enum type that AcprSpec_Set takes.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_AcprSpec_Get")]
		public static extern int af1xEvdoRDll_AcprSpec_Get(IntPtr nID, 
				out _1xEvdoRAcprSpec acprSpec);

		// MaskType Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_MaskType_Set")]
		public static extern int af1xEvdoRDll_MaskType_Set(IntPtr nID, 
				_1xEvdoRMaskType maskType);

		/// <summary>
		/// Reads back the mask type as _1xEvdoRMaskType.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_MaskType_Get")]
		public static extern int af1xEvdoRDll_MaskType_Get(IntPtr nID, 
				out _1xEvdoRMaskType maskType);

		// FreqAxisCentre functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_FreqAxis_Centre_Set")]
		public static extern int af1xEvdoRDll_FreqAxis_Centre_Set(IntPtr nID, 
				double freqAxisCentre);

		/// <summary>
		/// Returns the frequency axis centre stored by FreqAxis_Centre_Set.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_FreqAxis_Centre_Get")]
		public static extern int af1xEvdoRDll_FreqAxis_Centre_Get(IntPtr nID, 
				out double freqAxisCentre);

		/// <summary>
		/// Takes only the handle, so its answer depends on whatever settings the native object
		/// holds at the time of the call.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_GetRequiredCentreFreqForSubtype3Masks")]
		public static extern int af1xEvdoRDll_GetRequiredCentreFreqForSubtype3Masks(IntPtr nID, 
				out double centreFreqForSybtype3Masks);

		/// <summary>
		/// Sets the digitizer centre frequency, a value separate from the frequency axis centre.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_DigitizerCentreFreq_Set")]
		public static extern int af1xEvdoRDll_DigitizerCentreFreq_Set(IntPtr nID, 
				double digitizerCentreFreq);

		/// <summary>
		/// Returns the digitizer centre frequency as an out double.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_DigitizerCentreFreq_Get")]
		public static extern int af1xEvdoRDll_DigitizerCentreFreq_Get(IntPtr nID, 
				out double digitizerCentreFreq);


		// FreqAxisUnits functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_FreqAxis_Units_Set")]
		public static extern int af1xEvdoRDll_FreqAxis_Units_Set(IntPtr nID, 
				FreqUnits freqAxisUnits);

		/// <summary>
		/// FreqUnits is read back as its underlying integer and cast to the enum without
		/// validation.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_FreqAxis_Units_Get")]
		public static extern int af1xEvdoRDll_FreqAxis_Units_Get(IntPtr nID, 
				out FreqUnits freqAxisUnits);

		// AcprFreqs functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SetAcprFreqs")]
		public static extern int af1xEvdoRDll_SetAcprFreqs(IntPtr nID, [In, Out, 
				MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=5)] 
				double[] acprFreqs);

		// Physical Layer Type Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_PhysicalLayerSubType_Set")]
		public static extern int af1xEvdoRDll_PhysicalLayerSubType_Set(IntPtr nID, 
				_1xEvdoRPhysLayerSubType subType);

		/// <summary>
		/// Reads back the physical layer subtype as the enum that PhysicalLayerSubType_Set takes.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_PhysicalLayerSubType_Get")]
		public static extern int af1xEvdoRDll_PhysicalLayerSubType_Get(IntPtr nID, 
				out _1xEvdoRPhysLayerSubType subType);

		// Modulation Type Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_ModulationType_Set")]
		public static extern int af1xEvdoRDll_ModulationType_Set(IntPtr nID, 
				_1xEvdoRModulation modulationType);

		// RRI Decoding Mode Functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_RRIDecodeMode_Set")]
		public static extern int af1xEvdoRDll_RRIDecodeMode_Set(IntPtr nID, 
				_1xEvdoRDecodeMode rRIDecodeMode);

		/// <summary>
		/// Reads back the RRI decode mode as _1xEvdoRDecodeMode.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_RRIDecodeMode_Get")]
		public static extern int af1xEvdoRDll_RRIDecodeMode_Get(IntPtr nID, 
				out _1xEvdoRDecodeMode rRIDecodeMode);

		// nNumQPSKSymbols functions
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_NumQPSKSymbols_Set")]
		public static extern int af1xEvdoRDll_NumQPSKSymbols_Set(IntPtr nID, 
				int numQPSKSyms);

		/// <summary>
		/// Returns the QPSK symbol count as an out int.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_NumQPSKSymbols_Get")]
		public static extern int af1xEvdoRDll_NumQPSKSymbols_Get(IntPtr nID, 
				out int numQPSKSyms);

		// User Mask Functions

		[DllImport("af1xEvdoRDll.dll",  EntryPoint =
			 "af1xEvdoRDll_SetUserMaskPoints")]
		public static extern int af1xEvdoRDll_SetUserMaskPoints(IntPtr nID, 
				 [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] 
			double[] maskFreqs, [In, Out, 
			MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] 
			float[] maskLevels, int numMaskPoints);

		#endregion

		#region Getter functions

		/// <summary>
		/// Each import in this region reads one value through an out parameter. Nothing is cached
		/// on the managed side, so every read crosses into the native object.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint = "af1xEvdoRDll_SlotNumber_Get")]
		public static extern int af1xEvdoRDll_SlotNumber_Get(IntPtr nID, 
				out int slotNumber);

		/// <summary>
		/// ModulationType_Get lives here, apart from its setter in the setup region, but it uses
		/// the same _1xEvdoRModulation enum.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_ModulationType_Get")]
		public static extern int af1xEvdoRDll_ModulationType_Get(IntPtr nID,
				out _1xEvdoRModulation modulationType);

		/// <summary>
		/// Returns the payload index as an out int.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_PayloadIndex_Get")]
		public static extern int af1xEvdoRDll_PayloadIndex_Get(IntPtr nID,
				out int payloadIndex);

		/// <summary>
		/// Returns the sub-packet index as an out int.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_SubPacketIndex_Get")]
		public static extern int af1xEvdoRDll_SubPacketIndex_Get(IntPtr nID, 
				out int subPacketIndex);

		/// <summary>
		/// Returns the rms EVM as an out float. The peak value has its own entry point below.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_EVM_rms_Get")]
		public static extern int af1xEvdoRDll_EVM_rms_Get(IntPtr nID, 
				out float eVMrms);

		/// <summary>
		/// Returns the peak EVM as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_EVM_peak_Get")]
		public static extern int af1xEvdoRDll_EVM_peak_Get(IntPtr nID, 
				out float eVMpeak);

		/// <summary>
		/// Returns the frequency error as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_FreqError_Get")]
		public static extern int af1xEvdoRDll_FreqError_Get(IntPtr nID, 
				out float freqError);

		/// <summary>
		/// Returns the peak phase error. The rms value is a separate call.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_PhaseError_peak_Get")]
		public static extern int af1xEvdoRDll_PhaseError_peak_Get(IntPtr nID, 
				out float phaseErrorPeak);


		/// <summary>
		/// Returns the rms phase error as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_PhaseError_rms_Get")]
		public static extern int af1xEvdoRDll_PhaseError_rms_Get(IntPtr nID, 
				out float phaseErrorRms);

		/// <summary>
		/// Returns the peak magnitude error. Peak and rms are separate entry points, so reading
		/// both takes two calls.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_MagnitudeError_peak_Get")]
		public static extern int af1xEvdoRDll_MagnitudeError_peak_Get(
				IntPtr nID, out float magnitudeErrorPeak);

		/// <summary>
		/// Returns the rms magnitude error as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_MagnitudeError_rms_Get")]
		public static extern int af1xEvdoRDll_MagnitudeError_rms_Get(
				IntPtr nID, out float magnitudeErrorRms);

		/// <summary>
		/// Returns rho as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_Rho_Get")]
		public static extern int af1xEvdoRDll_Rho_Get(IntPtr nID, 
				out float rho);

		/// <summary>
		/// Unlike most results in this region, the time error comes back as a double rather than a
		/// float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_TransmitTimeError_Get")]
		public static extern int af1xEvdoRDll_TransmitTimeError_Get(IntPtr nID, 
				out double timeError);

		/// <summary>
		/// Returns the carrier leak as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_CarrierLeak_Get")]
		public static extern int af1xEvdoRDll_CarrierLeak_Get(IntPtr nID, 
				out float carrierLeak);

		/// <summary>
		/// Qpsk_OriginOffset_Get and OriginOffset_Get are distinct native entry points with
		/// identical signatures. Swapping them would still compile, but would read a different
		/// value.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_Qpsk_OriginOffset_Get")]
		public static extern int af1xEvdoRDll_Qpsk_OriginOffset_Get(IntPtr nID, 
				out float originOffset);

		/// <summary>
		/// Returns the origin offset from the general entry point, not the QPSK one above.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_OriginOffset_Get")]
		public static extern int af1xEvdoRDll_OriginOffset_Get(IntPtr nID, 
				out float originOffset);

		/// <summary>
		/// The I-branch peak CDE has its own call; the Q branch is read separately below.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_PeakCDE_I_Get")]
		public static extern int af1xEvdoRDll_PeakCDE_I_Get(IntPtr nID, 
				out float peakCDE_I);

		/// <summary>
		/// Returns the Q-branch peak CDE as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_PeakCDE_Q_Get")]
		public static extern int af1xEvdoRDll_PeakCDE_Q_Get(IntPtr nID, 
				out float peakCDE_Q);

		/// <summary>
		/// Returns the pilot power. Each channel below has a separate power getter and ratio
		/// getter, both floats.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_PilotPower_Get")]
		public static extern int af1xEvdoRDll_PilotPower_Get(IntPtr nID, 
				out float pilotPower);

		/// <summary>
		/// Returns the ACK power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_AckPower_Get")]
		public static extern int af1xEvdoRDll_AckPower_Get(IntPtr nID, 
				out float ackPower);

		/// <summary>
		/// Returns the ACK-to-pilot ratio as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_AckPilotRatio_Get")]
		public static extern int af1xEvdoRDll_AckPilotRatio_Get(IntPtr nID, 
				out float ackPilotRatio);

		/// <summary>
		/// Returns the DRC power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_DrcPower_Get")]
		public static extern int af1xEvdoRDll_DrcPower_Get(IntPtr nID, 
				out float drcPower);

		/// <summary>
		/// Returns the DRC-to-pilot ratio as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_DrcPilotRatio_Get")]
		public static extern int af1xEvdoRDll_DrcPilotRatio_Get(IntPtr nID, 
				out float drcPilotRatio);

		/// <summary>
		/// Returns the data power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_DataPower_Get")]
		public static extern int af1xEvdoRDll_DataPower_Get(IntPtr nID, 
				out float dataPower);

		/// <summary>
		/// Returns the data-to-pilot ratio as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_DataPilotRatio_Get")]
		public static extern int af1xEvdoRDll_DataPilotRatio_Get(IntPtr nID, 
				out float dataPilotRatio);

		/// <summary>
		/// Returns the auxiliary pilot power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_AuxPilotPower_Get")]
		public static extern int af1xEvdoRDll_AuxPilotPower_Get(IntPtr nID, 
				out float auxPilotPower);

		/// <summary>
		/// Returns the auxiliary pilot ratio as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_AuxPilotRatio_Get")]
		public static extern int af1xEvdoRDll_AuxPilotRatio_Get(IntPtr nID, 
				out float auxPilotRatio);

		/// <summary>
		/// Returns the RRI power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_RriPower_Get")]
		public static extern int af1xEvdoRDll_RriPower_Get(IntPtr nID, 
				out float rriPower);

		/// <summary>
		/// Returns the RRI-to-pilot ratio as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_RriPilotRatio_Get")]
		public static extern int af1xEvdoRDll_RriPilotRatio_Get(IntPtr nID, 
				out float rriPilotRatio);

		/// <summary>
		/// Returns the DSC power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_DscPower_Get")]
		public static extern int af1xEvdoRDll_DscPower_Get(IntPtr nID, 
				out float dscPower);

		/// <summary>
		/// Returns the DSC-to-pilot ratio as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_DscPilotRatio_Get")]
		public static extern int af1xEvdoRDll_DscPilotRatio_Get(IntPtr nID, 
				out float dscPilotRatio);

		/// <summary>
		/// Returns the channel power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_ChannelPower_Get")]
		public static extern int af1xEvdoRDll_ChannelPower_Get(IntPtr nID, 
				out float channelPower);

		/// <summary>
		/// The ACPR frequency count comes back as an int. The frequencies themselves are set
		/// through SetAcprFreqs.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_NumAcprFreqs_Get")]
		public static extern int af1xEvdoRDll_NumAcprFreqs_Get(IntPtr nID, 
				out int numAcprFreqs);

		/// <summary>
		/// Returns the average power as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
				EntryPoint =
				  "af1xEvdoRDll_AveragePower_Get")]
		public static extern int af1xEvdoRDll_AveragePower_Get(IntPtr nID, 
				out float avPower);

		/// <summary>
		/// The pass/fail outcome is written as the underlying integer of PassFailResult.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
		 EntryPoint = "af1xEvdoRDll_Mask_Result_Get")]
		public static extern int af1xEvdoRDll_Mask_Result_Get(IntPtr nID,
				out PassFailResult passFail);

		/// <summary>
		/// Returns the number of failing mask points as an out int.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
		 EntryPoint = "af1xEvdoRDll_Mask_NumFailPoints_Get")]
		public static extern int af1xEvdoRDll_Mask_NumFailPoints_Get(IntPtr nID,
				out int numFailPoints);

		/// <summary>
		/// The level comes back as a float, while the matching frequency below comes back as a
		/// double.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
		 EntryPoint = "af1xEvdoRDll_Mask_MaxFailLevel_Get")]
		public static extern int af1xEvdoRDll_Mask_MaxFailLevel_Get(IntPtr nID,
				out float failLevel);

		/// <summary>
		/// Returns the frequency of the maximum mask failure as an out double.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
		 EntryPoint = "af1xEvdoRDll_Mask_MaxFailFreq_Get")]
		public static extern int af1xEvdoRDll_Mask_MaxFailFreq_Get(IntPtr nID,
				out double failFreq);

		/// <summary>
		/// Returns the mask level error as an out float.
		/// </summary>
		[DllImport("af1xEvdoRDll.dll",
		 EntryPoint = "af1xEvdoRDll_Mask_LevelError_Get")]
		public static extern int af1xEvdoRDll_Mask_LevelError_Get(IntPtr nID,
				out float levelError);

		#endregion
	}
}
