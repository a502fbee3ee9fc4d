namespace Fenmenia.PXI.Analysis
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
    using Fenmenia.PXI.Analysis.Common;


	/// <summary>
	/// Holds only static extern declarations, so the class keeps no state of its own. The DLL is
	/// located and each entry point is bound on the first call to it, so a missing library or
	/// export surfaces then as DllNotFoundException or EntryPointNotFoundException, not when this
	/// class loads. No attribute here sets CharSet or CallingConvention, so the platform defaults
	/// apply to every entry.
	/// </summary>
	internal class Imports
	{
		/// <summary>
		/// The native side writes the new object's handle through the out parameter; this IntPtr is
		/// the nID every instance function below expects, and it is also what DestroyObject takes.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern  int	afTdscdmaDll_CreateObject 						(out IntPtr ptrID);				

		/// <summary>
		/// The handle is passed by value, so this call cannot clear the caller's IntPtr; the caller
		/// has to stop using it on its own.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern  int 	afTdscdmaDll_DestroyObject  					(IntPtr nID);

		/// <summary>
		/// The int array is marked [Out] and declared with a constant size of four, so the caller
		/// should pass an array of at least four elements for the native side to fill.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int 	afTdscdmaDll_GetVersion  						([Out] [MarshalAs(UnmanagedType.LPArray, SizeConst=4, SizeParamIndex=0)] int[]version);

		/// <summary>
		/// Float arrays are blittable and go across as pointers to the pinned managed arrays, so
		/// the native side learns their length only from nNumIQ. nNumIQ must not exceed the length
		/// of either array: two arrays of 1000 samples allow any nNumIQ up to 1000. nMeasurements
		/// is passed through unchanged as a TdscdmaMeasurement value.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int    afTdscdmaDll_Analyse							(IntPtr nID, 
																					TdscdmaMeasurement nMeasurements,
																					[In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData,
																					[In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData,
																					int nNumIQ);

		/// <summary>
		/// Same layout as Analyse with an extra nOffset after the sample count; nNumIQ still has to
		/// fit inside both arrays.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int    afTdscdmaDll_AnalyseWithOffset				(IntPtr nID, 
																					TdscdmaMeasurement nMeasurements,
																					[In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData,
																					[In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData,
			                                                                        int nNumIQ, int nOffset);

		/// <summary>
		/// Adds analyseOffset and analyseNumber after numIQ, then a tag and key pair as doubles;
		/// numIQ at parameter index 4 still bounds both sample arrays.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_AnalyseIQ 						(IntPtr nID, 
																					TdscdmaMeasurement measurements,
                                                                                    [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData,
                                                                                    [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData,
																					int numIQ,
																					int analyseOffset,
																					int analyseNumber,
																					double tag,
																					double key);

		/// <summary>
		/// Needs no handle. It takes one sample set with its tag and key, plus a subset given by
		/// subsetOffset and subsetNumber, and writes a new tag and key through the two out doubles.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_IQ_Subset_Key_Get 				([In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrIData,
																					[In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrQData,
																					int numIQ,
																					double tag,
																					double key,
																					int subsetOffset,
																					int subsetNumber,
																					out double newTag,
																					out double newKey);

		/// <summary>
		/// Takes two sample sets, each with its own count (numIQ1 at index 2, numIQ2 at index 7)
		/// and its own tag and key, and writes one new tag and key. Each count bounds only its own
		/// pair of arrays, so nothing here forces the two sets to the same length.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_IQ_MergedSet_Key_Get 			([In][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrIData1,
																					[In][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrQData1,
																					int numIQ1,
																					double tag1,
																					double key1,
																					[In][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] ptrIData2,
																					[In][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] ptrQData2,
																					int numIQ2,
																					double tag2,
																					double key2,
																					out double newTag,
																					out double newKey);

		/// <summary>
		/// Reads dataLength Int16 values and writes into iBuffer and qBuffer, whose size numIQ is
		/// passed separately along with a float scale. Both output arrays must be allocated by the
		/// caller with at least numIQ elements, because the native side writes into the pinned
		/// arrays in place. A new tag and key come back through the out doubles.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_IQ_Key_Convert16 				([In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Int16[] data,
																					int dataLength,
																					double tag,
																					double key,
																					[Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer,
																					[Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer,
																					int numIQ,
																					float scale,
																					out double newTag,
																					out double newKey);

		/// <summary>
		/// Same shape as IQ_Key_Convert16 but for Int32 input; the element type of the caller's raw
		/// data decides which of the two to call.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_IQ_Key_Convert32 				([In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Int32[] data,
																					int dataLength,
																					double tag,
																					double key,
																					[Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer,
																					[Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer,
																					int numIQ,
																					float scale,
																					out double newTag,
																					out double newKey);

		/// <summary>
		/// Writes how many points the trace of the given TdscdmaTraceData type holds, which is the
		/// size to allocate for both arrays passed to GetTraceData.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int 	afTdscdmaDll_GetTraceDataLength 				(IntPtr nID, TdscdmaTraceData nTraceType, out int ptrLength);

		/// <summary>
		/// Fills ptrX and ptrY in place with nNumPoints doubles each. If GetTraceDataLength reports
		/// 512, both arrays need 512 elements and nNumPoints is passed as 512.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int 	afTdscdmaDll_GetTraceData 						(IntPtr nID, 
																					TdscdmaTraceData nTraceType,
																					[Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] ptrX,
																					[Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] ptrY,
																					int nNumPoints);

		/// <summary>
		/// Writes a length for the message text of nErrorCode, which can size the buffer handed to
		/// GetErrorMsg.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_GetErrorMsgLength 					(IntPtr nID, int nErrorCode, out int ptrLength);

		/// <summary>
		/// A StringBuilder parameter is marshaled as a writable character buffer whose contents are
		/// copied back into the builder after the call. nBufferSize tells the native side how much
		/// room it has, so the builder's capacity should be at least that size. With no CharSet
		/// given, the text travels as ANSI.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_GetErrorMsg 						(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);
		
		/// <summary>
		/// Writes one length that is not tied to any error code, so a single buffer can be sized
		/// once and reused for GetErrorMsg.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_MaxErrorMsgLength_Get 				(IntPtr nID, out int ptrLength);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ComputeTransmitMask				(IntPtr nID,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]  float[] iData1,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]  float[] qData1,
                                                                                    int numIQ1,
																					float levelCal1,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)]  float[] iData2,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)]  float[] qData2,
                                                                                    int numIQ2,
																					float levelCal2);
		
		/// <summary>
		/// Like ComputeTransmitMask, but each capture also carries its own tag and key. The counts
		/// sit at parameter indexes 3 and 9, and each bounds only its own pair of arrays.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_AnalyseTransmitMask				(IntPtr nID,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]  float[] iData1,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]  float[] qData1,
                                                                                    int numIQ1,
																					float levelCal1,
																					double tag1,
																					double key1,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=9)]  float[] iData2,
                                                                                    [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=9)]  float[] qData2,
                                                                                    int numIQ2,
																					float levelCal2,
																					double tag2,
																					double key2);
		/// <summary>
		/// Takes only the handle, so it acts on averaging state held by the native object across
		/// calls, the same state the two averaging accessors below set and read.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_ResetAveraging		(IntPtr nID);
		
		/// <summary>
		/// The enable value is passed as an int under the parameter name autoDetect; the matching
		/// getter reads it back through an out int.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_AveragingEnabled_Set	(IntPtr nID, int autoDetect);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_AveragingEnabled_Get	(IntPtr nID, out int autoDetect);
		
		/// <summary>
		/// Takes the same TdscdmaMeasurement type as the Analyse calls and writes a double
		/// frequency through sampFreq.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_GetMinSamplingFreq					(IntPtr nID, 
																					TdscdmaMeasurement measurements,
																					out double sampFreq);

		/// <summary>
		/// From here on, most settings come as a setter that passes a value and a getter that
		/// writes a value of the same type through an out parameter.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SamplingFreq_Set 					(IntPtr nID, double sampFreq);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SamplingFreq_Get 					(IntPtr nID, out double sampFreq);

		/// <summary>
		/// Level calibration is a float, the same type as levelCal1 and levelCal2, which the
		/// transmit mask calls take as their own arguments.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_RfLevelCal_Set 					(IntPtr nID, float levelCal);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_RfLevelCal_Get 					(IntPtr nID, out float levelCal);
		
		/// <summary>
		/// The axis centre is a double, while its units are a FreqUnits enum set through its own
		/// pair of calls.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_FreqAxis_Centre_Set 		(IntPtr nID, double freqAxisCentre);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_FreqAxis_Centre_Get 		(IntPtr nID, out double freqAxisCentre);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_FreqAxis_Scale_Units_Set 	(IntPtr nID, FreqUnits freqAxisUnits);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_FreqAxis_Scale_Units_Get 	(IntPtr nID, out FreqUnits freqAxisUnits);

		/// <summary>
		/// The mask type comes from TdscdmaSpectrumMask; the outcome of the mask check is read
		/// later through Spectrum_Mask_PassFail_Get and the fail frequency and level getters.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_Mask_Type_Set 			(IntPtr nID, TdscdmaSpectrumMask mask);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_Mask_Type_Get 			(IntPtr nID, out TdscdmaSpectrumMask mask);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_Mode_Set 						(IntPtr nID, TdscdmaAclrMode aclrMode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_Mode_Get 						(IntPtr nID, out TdscdmaAclrMode aclrMode);
		
		/// <summary>
		/// The frequencies travel in a double array whose element count is numAclrFreqs at index 2;
		/// the array is pinned, so numAclrFreqs must not exceed its length.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_SetUserFreqs 					(IntPtr nID, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double[] aclrFreqs, int numAclrFreqs);

		/// <summary>
		/// Fills the caller's array in place. Its size comes from Aclr_NumUserFreqs_Get: a count of
		/// 4 needs a double[4] with numAclrFreqs set to 4.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_GetUserFreqs 					(IntPtr nID, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double[] aclrFreqs, int numAclrFreqs);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_NumUserFreqs_Get				(IntPtr nID, out int numAclrFreqs);

		/// <summary>
		/// The slot count is a plain int with no range query of its own, unlike the code settings
		/// further down.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_NumSlots_Set			(IntPtr nID, int numSlots);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_NumSlots_Get			(IntPtr nID, out int numSlots);
		
		/// <summary>
		/// Rising and falling edge thresholds are separate floats, each with its own setter and
		/// getter.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Burst_RisingEdge_Threshold_Set 	(IntPtr nID, float threshold);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Burst_RisingEdge_Threshold_Get 	(IntPtr nID, out float threshold);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Burst_FallingEdge_Threshold_Set	(IntPtr nID, float threshold);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Burst_FallingEdge_Threshold_Get	(IntPtr nID, out float threshold);

		/// <summary>
		/// Takes a TdscdmaForceCodeGroup enum value.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ForceCodeGroup_Set 				(IntPtr nID, TdscdmaForceCodeGroup forceCodeGroup);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ForceCodeGroup_Get 				(IntPtr nID, out TdscdmaForceCodeGroup forceCodeGroup);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncDLCode_Set 					(IntPtr nID, int syncDLCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncDLCode_Get 					(IntPtr nID, out int syncDLCode);

		/// <summary>
		/// Writes a minimum and a maximum through two out ints. SyncULCode, ScrambleCode and
		/// BasicMidambleCode each have a range query of the same shape, which lets a caller check a
		/// value against the bounds before calling the matching setter.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncDLCode_GetRange 				(IntPtr nID, out int minimum, out int maximum);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncULCode_Set 					(IntPtr nID, int syncULCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncULCode_Get 					(IntPtr nID, out int syncULCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncULCode_GetRange 				(IntPtr nID, out int minimum, out int maximum);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ScrambleCode_Set 					(IntPtr nID, int scrambleCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ScrambleCode_Get 					(IntPtr nID, out int scrambleCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ScrambleCode_GetRange 				(IntPtr nID, out int minimum, out int maximum);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_BasicMidambleCode_Set 				(IntPtr nID, int basicMidambleCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_BasicMidambleCode_Get 				(IntPtr nID, out int basicMidambleCode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_BasicMidambleCode_GetRange 			(IntPtr nID, out int minimum, out int maximum);

		/// <summary>
		/// The auto-detect switch is an int, kept apart from the value set through
		/// BasicMidambleCode_Set; DetectedBasicMidambleCode_Get reads a detected code separately.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_BasicMidambleCode_AutoDetect_Set	(IntPtr nID, int autoDetect);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_BasicMidambleCode_AutoDetect_Get	(IntPtr nID, out int autoDetect);

		/// <summary>
		/// The switch point is a TdscdmaTimeSlot, the same enum used by SlotToAnalyse and by the
		/// per-slot user limit.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_UplinkSwitchPoint_Set 				(IntPtr nID, TdscdmaTimeSlot uplinkSwitchPoint);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_UplinkSwitchPoint_Get 				(IntPtr nID, out TdscdmaTimeSlot uplinkSwitchPoint);

		/// <summary>
		/// Sync mode and the slot frequency and time references below are each their own enum type,
		/// passed by value and read back through out.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncMode_Set 						(IntPtr nID, TdscdmaSyncMode syncMode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SyncMode_Get 						(IntPtr nID, out TdscdmaSyncMode syncMode);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotFreqRef_Set 					(IntPtr nID, TdscdmaSlotFrequencyRef slotFreqRef);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotFreqRef_Get 					(IntPtr nID, out TdscdmaSlotFrequencyRef slotFreqRef);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotTimeRef_Set 					(IntPtr nID, TdscdmaSlotTimeRef slotTimeRef);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotTimeRef_Get 					(IntPtr nID, out TdscdmaSlotTimeRef slotTimeRef);

		/// <summary>
		/// Takes a TdscdmaTimeSlot beside the int, so the value is addressed per slot, and the
		/// getter needs the same slot to read it back.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Slot_MaxUsersK_Set 				(IntPtr nID, TdscdmaTimeSlot timeSlot, int maxUsers);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Slot_MaxUsersK_Get 				(IntPtr nID, TdscdmaTimeSlot timeSlot, out int maxUsers);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotThreshold_Set					(IntPtr nID, float threshold);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotThreshold_Get 					(IntPtr nID, out float threshold);
		
		/// <summary>
		/// Selects a slot with the TdscdmaTimeSlot enum.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotToAnalyse_Set 					(IntPtr nID, TdscdmaTimeSlot timeSlot);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_SlotToAnalyse_Get 					(IntPtr nID, out TdscdmaTimeSlot timeSlot);
		
		/// <summary>
		/// The channel threshold is a float, and a separate int switch controls its auto-detect;
		/// the detected threshold has its own getter further down.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ChannelThreshold_Set 				(IntPtr nID, float threshold);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ChannelThreshold_Get 				(IntPtr nID, out float threshold);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ChannelThreshold_AutoDetect_Set	(IntPtr nID, int autoDetect);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ChannelThreshold_AutoDetect_Get	(IntPtr nID, out int autoDetect);

		/// <summary>
		/// Channel configuration auto-detect is an int switch, apart from the per-channel settings
		/// that follow.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ChannelConfig_AutoDetect_Set 		(IntPtr nID, int autoDetect);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_ChannelConfig_AutoDetect_Get 		(IntPtr nID, out int autoDetect);

		/// <summary>
		/// channelIndex addresses one channel entry. Status, code, spreading factor and modulation
		/// type are each set and read per index, with the same index needed for the getter.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_Status_Set 				(IntPtr nID, int channelIndex, TdscdmaChannelStatus status);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_Status_Get 				(IntPtr nID, int channelIndex, out TdscdmaChannelStatus status);
 
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_Code_Set 					(IntPtr nID, int channelIndex, int code);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_Code_Get 					(IntPtr nID, int channelIndex, out int code);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_SpreadingFactor_Set 		(IntPtr nID, int channelIndex, TdscdmaSpreadingFactor spreadingFactor);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_SpreadingFactor_Get 		(IntPtr nID, int channelIndex, out TdscdmaSpreadingFactor spreadingFactor);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_ModulationType_Set 		(IntPtr nID, int channelIndex, TdscdmaModulationType modulation);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Channel_ModulationType_Get 		(IntPtr nID, int channelIndex, out TdscdmaModulationType modulation);
	
		/// <summary>
		/// The functions from here on take only the handle and either an out parameter or a caller
		/// array, and no samples, so what they report comes from state held behind nID.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_OccupiedBandwidth_Get 				(IntPtr nID, out double occBw);

		/// <summary>
		/// The spectrum mask outcome is a PassFailResult, with the fail frequency as a double and
		/// the fail level and reference level as floats.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_Mask_PassFail_Get 		(IntPtr nID, out PassFailResult passFail);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_Mask_FailFreq_Get 		(IntPtr nID, out double freq);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_Mask_FailLevel_Get 		(IntPtr nID, out float level);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Spectrum_Mask_RefLevel_Get 		(IntPtr nID, out float refLevel);

		/// <summary>
		/// Fills aclrFreqs in place with numChannels doubles, where numChannels comes from
		/// Aclr_NumChannels_Get; Aclr_GetResults takes a float array sized by the same count.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_GetFreqs						(IntPtr nID, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] double[] aclrFreqs, int numChannels);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_GetResults					(IntPtr nID, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] aclrResults, int numChannels);

		/// <summary>
		/// Writes the count used to size the arrays for Aclr_GetFreqs and Aclr_GetResults.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Aclr_NumChannels_Get				(IntPtr nID, out int numChannels);
		
		/// <summary>
		/// The transmit mask outcome is a PassFailResult, read independently of the spectrum mask
		/// one.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_PassFail_Get			(IntPtr nID, out PassFailResult passFail);

		/// <summary>
		/// The fail time comes back as an int, while the fail level and every power result around
		/// it are floats.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_FailTime_Get			(IntPtr nID, out int time);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_FailLevel_Get			(IntPtr nID, out float power);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_OffPower_Get			(IntPtr nID, out float power);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_LeadingOffPower_Get	(IntPtr nID, out float power);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_OnPower_Get			(IntPtr nID, out float power);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TransmitMask_TrailingOffPower_Get 	(IntPtr nID, out float power);

		/// <summary>
		/// Total, data, midamble, left data and right data power are each read through their own
		/// out float.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TotalPower_Get 					(IntPtr nID, out float totalPower);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_DataPower_Get 						(IntPtr nID, out float dataPower);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_MidamblePower_Get 					(IntPtr nID, out float midamblePower);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_LeftDataPower_Get 					(IntPtr nID, out float leftDataPower);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_RightDataPower_Get 				(IntPtr nID, out float rightDataPower);

		/// <summary>
		/// Detected scramble and basic midamble codes are ints, the same type as the values their
		/// setters take.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_DetectedScrambleCode_Get			(IntPtr nID, out int code);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_DetectedBasicMidambleCode_Get		(IntPtr nID, out int midamble);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_DetectedChannelThreshold_Get		(IntPtr nID, out float threshold);

		/// <summary>
		/// Writes the count used to size the three arrays passed to GetDetectedChannelResults.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_NumDetectedChannels_Get 			(IntPtr nID, out int numChannels);

		/// <summary>
		/// Fills three caller arrays in place, channel codes, spreading factors and modulation
		/// types, all sized by the one numChannels at index 4. With 3 detected channels each array
		/// needs 3 elements.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_GetDetectedChannelResults			(	IntPtr nID,
																						[In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] int[] channelCodes,
																						[In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] TdscdmaSpreadingFactor[] spreadingFactors,
																						[In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] TdscdmaModulationType[] modulationTypes,
																						int numChannels);
		
		/// <summary>
		/// Peak CDE and peak active CDE are separate float results.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_PeakCDE_Get 						(IntPtr nID, out float peakCDE);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_PeakActiveCDE_Get 					(IntPtr nID, out float peakActiveCDE);

		/// <summary>
		/// DwPTS phase coding, timing error and frequency error are each one float.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_DwPtsPhaseCoding_Get 				(IntPtr nID, out float dwPtsPhaseCoding);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_TimingError_Get 					(IntPtr nID, out float timingError);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_FrequencyError_Get 				(IntPtr nID, out float freqError);

		/// <summary>
		/// The Data_ getters here and the Midamble_ getters below form matching sets of the same
		/// types: rho, EVM, magnitude error and phase error as floats, peak positions as ints, and
		/// IQ origin offset, skew and gain imbalance as floats.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_Rho_Get 						(IntPtr nID, out float dataRho);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_Evm_Rms_Get 					(IntPtr nID, out float evmRms);

		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_Evm_Peak_Get 					(IntPtr nID, out float evmPeak);
		
		/// <summary>
		/// The peak position is an int, unlike the float peak value it goes with; the magnitude and
		/// phase error peaks follow the same pattern.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_Evm_PeakPos_Get 				(IntPtr nID, out int evmPeakPos);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_MagnitudeError_Peak_Get 		(IntPtr nID, out float magnitudeError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_MagnitudeError_PeakPos_Get 	(IntPtr nID, out int peakPos);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_MagnitudeError_Rms_Get 		(IntPtr nID, out float magnitudeError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_PhaseError_Peak_Get 			(IntPtr nID, out float phaseError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_PhaseError_PeakPos_Get 		(IntPtr nID, out int peakPos);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_PhaseError_Rms_Get 			(IntPtr nID, out float phaseError);
		
		/// <summary>
		/// IQ origin offset, skew and gain imbalance for the data part are three separate floats.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_IQOriginOffset_Get 			(IntPtr nID, out float iQOffset);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_IQSkew_Get 					(IntPtr nID, out float iQSkew);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Data_IQGainImbalance_Get 			(IntPtr nID, out float gainImbalance);
		
		/// <summary>
		/// The midamble results mirror the data results above, one getter for each.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_Rho_Get 					(IntPtr nID, out float midambleRho);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_Evm_Rms_Get 				(IntPtr nID, out float evmRms);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_Evm_Peak_Get 				(IntPtr nID, out float evmPeak);
		
		/// <summary>
		/// As with the data part, the midamble EVM peak position is an int.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_Evm_PeakPos_Get 			(IntPtr nID, out int evmPeakPos);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_MagnitudeError_Peak_Get 	(IntPtr nID, out float magnitudeError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_MagnitudeError_PeakPos_Get(IntPtr nID, out int peakPos);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_MagnitudeError_Rms_Get 	(IntPtr nID, out float magnitudeError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_PhaseError_Peak_Get 		(IntPtr nID, out float phaseError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_PhaseError_PeakPos_Get 	(IntPtr nID, out int peakPos);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_PhaseError_Rms_Get 		(IntPtr nID, out float phaseError);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_IQOriginOffset_Get 		(IntPtr nID, out float iQOffset);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_IQSkew_Get 				(IntPtr nID, out float iQSkew);
		
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_IQGainImbalance_Get 		(IntPtr nID, out float gainImbalance);
		
		/// <summary>
		/// Writes the count used to size the array for Midamble_GetMidShifts.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_NumMidShifts_Get 			(IntPtr nID, out int numMidShifts);
		
		/// <summary>
		/// Fills midShifts in place with numMidShifts ints: a count of 8 means passing an int[8]
		/// together with 8.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_Midamble_GetMidShifts 				(IntPtr nID, [In] [Out] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int[] midShifts, int numMidShifts);
		
		/// <summary>
		/// Reports the burst position as an int through the parameter named numSamples.
		/// </summary>
		[DllImport("afTdscdmaDll.dll")]
		public static extern int	afTdscdmaDll_AnalysisBurstPosition_Get			(IntPtr nID, out int numSamples);
	}
}
