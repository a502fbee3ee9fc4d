using System;
using System.Runtime.InteropServices;
using System.Text;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
	#region Generic Library
	/// <summary>
	/// Fenmenia.PXI.Analysis.Generic layer is a managed wrapper to Fenmenia.PXI.Analysis.Generic
	/// </summary>
	public class Generic : GenericBase
	{
		/// <summary>
		/// Create Object
		/// This constructor expects that the DLL is already in the path.
		/// </summary>
		/// <remarks>
		/// The DLL loader will search for the DLL in the default system path.  This will include any
		/// recently loaded DLL (e.g. afPXIGeneratorIqg) or your local directory.
		/// </remarks>
		public Generic() : this(null, null)
		{}

		/// <summary>
		/// Create Object
		/// </summary>
		/// <param name="path">Path to DLL</param>
		public Generic(String path) : this(path, null)
		{}

		/// <summary>
		/// Create Object
		/// </summary>
		/// <param name="version">Expected DLL Version</param>
		public Generic(Version version) : this(null, version)
		{}


		/// <summary>
		/// Create Object
		/// </summary>
		/// <param name="path">Path to DLL</param>
		/// <param name="version">Expected DLL Version</param>
		public Generic(String path, Version version) : base(IntPtr.Zero)
		{
			// The DLL must be loaded, and optionally version-checked, before any import is called.
			// Otherwise the CreateObject call below would fail to resolve.
			Utility.LoadDLL(path, version);

			IntPtr handleHelper;
			// The base class is built with IntPtr.Zero, and the real handle is attached only after
			// the native object is created successfully. If creation fails, CheckError throws and
			// no handle is set.
			Utility.CheckError(Imports.afGenericDll_CreateObject(out handleHelper));
			this.SetHandle(handleHelper);
		}

		/// <summary>
		/// Get Version
		/// </summary>
		/// <returns></returns>
		public Version GetVersion()
		{
			// The native call fills four ints, read in order as major, minor, build and revision.
			// The array must stay four long.
			int[] versionx = new int[4];
			Utility.CheckError(Imports.afGenericDll_GetVersion(versionx));
			return (new Version(versionx[0], versionx[1], versionx[2], versionx[3]));
		}


		///<overloads>
		///<summary>
		///Analyse
		///</summary>
		///</overloads>
		/// <summary>
		/// This method analyses the sampled IQ waveform and updates the Measurements class.
		/// The resultant measurements will be available in Generic.Results
		/// </summary>
		/// <param name="nMeasurements">Type of measurement to make.</param>
		/// <param name="iData">IData array (in Volts)</param>
		/// <param name="qData">QData array (in Volts)</param>
		public void Analyse(GenericMeasurement nMeasurements, float[] iData, float[] qData)
		{
			// iData.Length is passed as the length of both arrays, so qData must hold at least as
			// many samples as iData. Only iData's length is read.
			Utility.CheckError(Imports.afGenericDll_Analyse(this.Handle, nMeasurements, iData, qData, iData.Length));
		}

		/// <summary>
		/// This method analyses the sampled IQ waveform and updates the Measurements class.
		/// Offset parameter determines the starting index of the input sampled waveform to be analysed.
		/// </summary>
		/// <param name="nMeasurements">Type of measurement to make.</param>
		/// <param name="iData">IData array (in Volts)</param>
		/// <param name="qData">QData array (in Volts)</param>
		/// <param name="offset">Offset (starting index) to analyse the array from.</param>
		public void Analyse(GenericMeasurement nMeasurements, float[] iData, float[] qData, int offset)
		{
			// The whole iData length is passed, so analysis runs from offset to the end of the
			// array, and qData must be at least as long as iData.
			Utility.CheckError(Imports.afGenericDll_AnalyseWithOffset(this.Handle, nMeasurements, iData, qData, iData.Length, offset));
		}

		/// <summary>
		/// This method analyses the sampled IQ waveform and updates the Measurements class.
		/// Length parameter determines the number of points to analyse.
		/// </summary>
		/// <param name="nMeasurements">Type of measurement to make.</param>
		/// <param name="iData">IData array (in Volts)</param>
		/// <param name="qData">QData array (in Volts)</param>
		/// <param name="offset">Offset (starting index) to analyse the array from.</param>
		/// <param name="length">Number of points to analyse</param>
		public void Analyse(GenericMeasurement nMeasurements, float[] iData, float[] qData, int offset, int length)
		{
			// The upper end of the range must lie inside iData. For example, offset 100 and length
			// 50 need at least 150 samples. The bound is checked here, before the native call, so
			// an out-of-range request fails with InvalidInputParameter.
			if ((length + offset) > iData.Length)
			{
				throw new AnalysisErrorException(MeasError.InvalidInputParameter);
			}
			// The native call takes an end index rather than a count, so offset + length is passed
			// as the array length. For offset 100 and length 50 it receives 150, and analysis
			// stops at sample 149 even when the arrays are longer.
			Utility.CheckError(Imports.afGenericDll_AnalyseWithOffset(this.Handle, nMeasurements, iData, qData, (length + offset), offset));
		}

		/// <summary>
		/// This functions determines if can use IQData cached in analyser to analyse for new measurements
		/// </summary>
		/// <param name="measurements">Measurements required.</param>
		/// <param name="iData">IData is used to compare</param>
		/// <param name="qData">QData is used to compare</param>
		/// <param name="analyseOffset">Offset in array (iData and qData) from which you want to analyse</param>
		///	<param name="analyseNumber">Number of I and Q pairs you want to analyse from the offset</param>
		/// <param name="tag">Precalculated tag by client to identify the two sets of data should be used together</param>
		/// <param name="key">Precalculated Key to determines whether exactly the same set of IQ data are used</param>
		public void AnalyseIQ(GenericMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, double tag, double key)
		{
			// Tag and key go to the native analyser with the data. Passing the same tag and key as
			// the previous call is what lets cached IQ data be reused, so they must change
			// whenever the samples change.
			Utility.CheckError(Imports.afGenericDll_AnalyseIQ(this.Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, tag, key));
		}

		/// <summary>
		/// This functions determines if can use IQData cached in analyser to analyse for new measurements
		/// </summary>
		/// <param name="measurements">Measurements required.</param>
		/// <param name="iData">IData is used to compare</param>
		/// <param name="qData">QData is used to compare</param>
		/// <param name="analyseOffset">Offset in array (iData and qData) from which you want to analyse</param>
		///	<param name="analyseNumber">Number of I and Q pairs you want to analyse from the offset</param>
		/// <param name="iqDataKey">Precalculated tag and key to identify the IQ data set which you want to analyse</param>
		public void AnalyseIQ(GenericMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, IQDataKey iqDataKey)
		{
			Utility.CheckError(Imports.afGenericDll_AnalyseIQ(this.Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
		}

		/// <summary>
		/// This functions determines if can use IQData cached in analyser to analyse for new measurements
		/// </summary>
		/// <param name="measurements">Measurements required.</param>
		/// <param name="iqData">IQ data set which you want to analyse.</param>
		/// <param name="analyseOffset">Offset in IQData array from which you want to analyse</param>
		///	<param name="analyseNumber">Number of I and Q pairs you want to analyse from the offset</param>
		public void AnalyseIQ(GenericMeasurement measurements, IQData iqData, int analyseOffset, int analyseNumber)
		{
			// The tag and key stored in the IQData object are used as they are. An IQData object
			// whose arrays were changed after its key was set will still present the old key.
			Utility.CheckError(Imports.afGenericDll_AnalyseIQ(this.Handle, measurements, iqData.IData, iqData.QData, iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
		}

		/// <summary>
		/// This function retrieves key of a subset of IQData
		/// </summary>
		/// <param name="iData">IData of IQData set to subset</param>
		/// <param name="qData">QData of IQData set to subset</param>
		/// <param name="tag">Precalculated tag by client to identify the two sets of data should be used together</param>
		/// <param name="key">Precalculated Key to determines whether exactly the same set of IQ data are used</param>
		/// <param name="subsetOffset">Offset in array iData and iData, from which the subset generated.</param>
		/// <param name="subsetNumber">Number of I and Q pairs of the subset</param>
		/// <returns>Key of the subset</returns>
		public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key, int subsetOffset, int subsetNumber)
		{
			double newTag, newKey;

			// This is static and passes no analyser handle, so the derived key depends only on the
			// arrays, the parent tag and key, and the subset range.
			Utility.CheckError(Imports.afGenericDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out newTag, out newKey));

			return (new IQDataKey(newTag, newKey));

		}

		/// <summary>
		/// This function retrieves key of a subset of IQData
		/// </summary>
		/// <param name="iData">IData of IQData set to subset</param>
		/// <param name="qData">QData of IQData set to subset</param>
		/// <param name="iqDataKey">Precalculated tag and key to identify the IQ data set which you want to subset</param>
		/// <param name="subsetOffset">Offset in array iData and iData, from which the subset generated.</param>
		/// <param name="subsetNumber">Number of I and Q pairs of the subset</param>
		/// <returns>Key of the subset</returns>
		public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, IQDataKey iqDataKey, int subsetOffset, int subsetNumber)
		{

			double newTag, newKey;

			Utility.CheckError(Imports.afGenericDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));

			return (new IQDataKey(newTag, newKey));

		}

		/// <summary>
		/// This function retrieves key of a subset of IQData
		/// </summary>
		/// <param name="iqData">IQ data set to subset.</param>
		/// <param name="subsetOffset">Offset in IQData array from which the subset generated.</param>
		/// <param name="subsetNumber">Number of I and Q pairs of the subset</param>
		/// <returns>Key of the subset</returns>		
		public static IQDataKey IQ_Subset_Key_Get(IQData iqData, int subsetOffset, int subsetNumber)
		{

			double newTag, newKey;

			Utility.CheckError(Imports.afGenericDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));

			return (new IQDataKey(newTag, newKey));

		}

		/// <summary>
		/// This function retrieves key of two merged IQData set
		/// </summary>
		/// <param name="iData1">IData of first set of IQData set to merge.</param>
		/// <param name="qData1">QData of first set of IQData set to merge.</param>
		/// <param name="tag1">Tag of first IQData set to merge</param>
		/// <param name="key1">Key of first IQData set to merge</param>
		/// <param name="iData2">IData of second set of IQData set to merge.</param>
		/// <param name="qData2">QData of second set of IQData set to merge.</param>
		/// <param name="tag2">Tag of second IQData set to merge</param>
		/// <param name="key2">Key of second IQData set to merge</param>
		/// <returns>Key of the merged IQData set</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1,
													float[] iData2, float[] qData2, double tag2, double key2)
		{
			double newTag, newKey;
			// Each set passes its own IData length, so the two sets may differ in size. Within
			// each set, QData must be at least as long as IData.
			Utility.CheckError(Imports.afGenericDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1,
																		iData2, qData2, iData2.Length, tag2, key2, out newTag, out newKey));
			return (new IQDataKey(newTag, newKey));

		}

		/// <summary>
		/// This function retrieves key of two merged IQData set
		/// </summary>
		/// <param name="iData1">IData of first set of IQData set to merge.</param>
		/// <param name="qData1">QData of first set of IQData set to merge.</param>
		/// <param name="iqDataKey1">Precalculated tag and key to identify the first IQ data set which you want to merge</param>
		/// <param name="iData2">IData of second set of IQData set to merge.</param>
		/// <param name="qData2">QData of second set of IQData set to merge.</param>
		/// <param name="iqDataKey2">Precalculated tag and key to identify the second IQ data set which you want to merge</param>
		/// <returns>Key of the merged IQData set</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, IQDataKey iqDataKey1,
													float[] iData2, float[] qData2, IQDataKey iqDataKey2)
		{
			double newTag, newKey;			
			Utility.CheckError(Imports.afGenericDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key, 
																		iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key, out newTag, out newKey));
			return (new IQDataKey(newTag, newKey));			
		}

		/// <summary>
		/// This function retrieves key of two merged IQData set
		/// </summary>
		/// <param name="iqData1">First set of IQ data set to merge.</param>
		/// <param name="iqData2">Second set of IQ data set to merge.</param>
		/// <returns>Key of the merged IQData set</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(IQData iqData1, IQData iqData2)
		{
			double newTag, newKey;			
			Utility.CheckError(Imports.afGenericDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, 
				iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out newTag, out newKey));
			
			return (new IQDataKey(newTag, newKey));
		}

		/// <summary>
		/// This function converts a 16bit IQData set to the desired unit based on tag and key
		/// </summary>
		/// <param name="data">16 bit I,Q data set in volts</param>
		/// <param name="tag">Tag of data to convert. </param>
		/// <param name="key">Key of data to convert.</param>
		/// <param name="numIQ">Number of IQ pairs expected.</param>
		/// <param name="scale">Scale to convert from 16bit to Volts, normally (10.0 / 32768) if +/-10V mode.</param>
		/// <returns>I and Q wave form</returns>
		public static IQData IQ_Key_Convert16(Int16[] data, double tag, double key, int numIQ, float scale)
		{
			
			// Zero or negative sizes are rejected before any allocation. Otherwise new
			// float[numIQ] would either throw a different exception or produce empty output
			// arrays.
			if (numIQ <= 0)
			{
				throw (new AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ)));
			}
			
			double newTag, newKey;
			// These output arrays are filled by the native call. Their size, numIQ, is passed as
			// the capacity, and data.Length is passed separately as the raw sample count.
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];

			// The scale turns raw counts into volts. With 10.0 / 32768, for example, a count of
			// 16384 becomes 5.0 V and a count of -32768 becomes -10.0 V.
			Utility.CheckError(Imports.afGenericDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale, out newTag, out newKey));

			// The result carries the new tag and key returned by the native side, not the ones
			// passed in, so later cache checks follow the converted data.
			return (new IQData(iData, qData, newTag, newKey));
		}

		/// <summary>
		/// This function converts a 16bit IQData set to the desired unit based on tag and key
		/// </summary>
		/// <param name="data">16 bit I,Q data set in volts</param>
		/// <param name="iqDataKey">Precalculated tag and key to identify the IQ data set which you want to convert</param>
		/// <param name="numIQ">Number of IQ pairs expected.</param>
		/// <param name="scale">Scale to convert from 16bit to Volts, normally (10.0 / 32768) if +/-10V mode.</param>
		/// <returns>I and Q wave form</returns>
		public static IQData IQ_Key_Convert16(Int16[] data, IQDataKey iqDataKey, int numIQ, float scale)
		{
			
			if (numIQ <= 0)
			{
				throw (new AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ)));
			}
			
			double newTag, newKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];

			Utility.CheckError(Imports.afGenericDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out newTag, out newKey));

			return (new IQData(iData, qData, newTag, newKey));
		}

		/// <summary>
		/// This function converts a 32bit IQData set to the desired unit based on tag and key
		/// </summary>
		/// <param name="data">32 bit I,Q data set in volts</param>
		/// <param name="tag">Tag of data to convert. </param>
		/// <param name="key">Key of data to convert.</param>
		/// <param name="numIQ">Number of IQ pairs expected</param>
		/// <param name="scale">Scale to convert from 32bit to Volts, normally (10.0 / 0x80000000) if +/-10V mode</param>
		/// <returns>I and Q wave form</returns>		
		public static IQData IQ_Key_Convert32(Int32[] data, double tag, double key, int numIQ, float scale)
		{
			
			
			if (numIQ <= 0)
			{
				throw (new AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ)));
			}

			double newTag, newKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			

			// With the suggested scale of 10.0 / 0x80000000, a count of 0x40000000 becomes 5.0 V.
			// Because the scale is a float, very small per-count steps are held at single
			// precision.
			Utility.CheckError(Imports.afGenericDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale, out newTag, out newKey));

			return (new IQData(iData, qData, newTag, newKey));
		}

		/// <summary>
		/// This function converts a 32bit IQData set to the desired unit based on tag and key
		/// </summary>
		/// <param name="data">32 bit I,Q data set in volts</param>
		/// <param name="iqDataKey">Precalculated tag and key to identify the IQ data set which you want to convert</param>
		/// <param name="numIQ">Number of IQ pairs expected</param>
		/// <param name="scale">Scale to convert from 32bit to Volts, normally (10.0 / 0x80000000) if +/-10V mode</param>
		/// <returns>I and Q wave form</returns>		
		public static IQData IQ_Key_Convert32(Int32[] data, IQDataKey iqDataKey, int numIQ, float scale)
		{
			
			
			if (numIQ <= 0)
			{
				throw (new AnalysisException(String.Format("Invalid value for I-Q data set size ({0})", numIQ)));
			}

			double newTag, newKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			

			Utility.CheckError(Imports.afGenericDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out newTag, out newKey));

			return (new IQData(iData, qData, newTag, newKey));
		}


		///<overloads>
		///<summary>
		///Error Handling Methods
		///</summary>
		///</overloads>
		/// <summary>
		/// For a given error code, this function returns the corresponding
		/// error message to the specified character buffer.
		/// </summary>
		/// <param name="nErrorCode">Error code</param>		
		public static string GetErrorMsg(GenericError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// For a given error code, this function returns the corresponding
		/// error message to the specified character buffer.
		/// </summary>
		/// <param name="nErrorCode">Error code</param>		
		public static string GetErrorMsg(MeasError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// For a given error code, this function returns the corresponding
		/// error message to the specified character buffer.
		/// </summary>
		/// <param name="nErrorCode">Error code</param>		
		public static string GetErrorMsg(int nErrorCode)
		{
			// The message text comes from the native library, so nothing can be looked up before
			// it is loaded. The check is explicit here because no handle is passed; IntPtr.Zero
			// stands in for the object.
			if (!Utility.DllLoaded)
				throw (new AnalysisException("Analysis Library DLL not loaded"));

			int errorStringLength;
			// Two calls are needed. The first asks for the message length so the buffer can be
			// sized, and the second fills it.
			Utility.CheckError(Imports.afGenericDll_GetErrorMsgLength(System.IntPtr.Zero, nErrorCode, out errorStringLength));
			// One extra character of capacity leaves room for the native terminator. For a
			// 20-character message the buffer holds 21, while the native side is still told 20.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(errorStringLength + 1);
			Utility.CheckError(Imports.afGenericDll_GetErrorMsg(System.IntPtr.Zero, nErrorCode, builder, errorStringLength));
			return builder.ToString();
		}

		internal static string GetErrorMsgInternal(int nErrorCode)
		{
			// Unlike GetErrorMsg, this never throws. Every failure, including the DLL not being
			// loaded, falls back to the formatted code, so it can be used while an error is
			// already being reported.
			if (Utility.DllLoaded)
			{
				int errorStringLength;
				// Native return codes are treated as failures only when negative. Any value of
				// zero or above counts as success for both the length query and the text fetch.
				long errorCode = Imports.afGenericDll_GetErrorMsgLength(System.IntPtr.Zero, nErrorCode, out errorStringLength);
				if (errorCode >= 0)
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder(errorStringLength + 1);
					errorCode = Imports.afGenericDll_GetErrorMsg(System.IntPtr.Zero, nErrorCode, builder, errorStringLength);
					if (errorCode >= 0)
					{
						return builder.ToString();
					}
				}
			}
			// This fallback is reached when the DLL is not loaded or either native call returns a
			// negative code. For example, code -12 gives "Error Code: -12".
			return String.Format("Error Code: {0}", nErrorCode);
		}

		private GenericConfiguration configuration = null;
		private GenericResults results = null;

		/// <summary>
		/// Get Configuration
		/// </summary>
		/// <value></value>
		public GenericConfiguration Configuration
		{
			get
			{
				if (this.configuration == null)
				{
					// Created once per instance and reused. The wrapper holds the same native
					// handle as this object, so every change it makes affects this analyser.
					this.configuration = new GenericConfiguration(this.Handle);
				}
				return (this.configuration);
			}
		}

		/// <summary>
		/// Get Results
		/// </summary>
		/// <value></value>
		public GenericResults Results
		{
			get
			{
				if (this.results == null)
				{
					// Getting Results also creates Configuration if it does not exist yet, because
					// the results wrapper is built from it.
					this.results = new GenericResults(this.Configuration, this.Handle);
				}
				return (this.results);
			}
		}
	}

	#endregion

	#region Generic Library Configuration
	/// <summary>
	/// Fenmenia.PXI.Analysis.GenericConfiguration layer is a managed wrapper to Fenmenia.PXI.Analysis.Generic
	/// </summary>
	public class GenericConfiguration : GenericBase
	{
		internal GenericConfiguration(IntPtr objectHandle) : base(objectHandle)
		{
		}


		#region Class Members
		/// <summary>
		/// This function returns the minimum I & Q sampling rate required for a particular measurement type. 
		/// Generic DSP_Min_Samp_Freq_Hz is set using this minimum value.
		/// </summary>
		/// <param name="measurements">Measurements required.</param>
		/// <returns>Minimum sampling frequency required.</returns>
		public double GetMinSamplingFreq(GenericMeasurement measurements)
		{
			double minSamplingFreq;
			// The value depends on the measurements requested. The summary says
			// DSP_Min_Samp_Freq_Hz is set from this minimum.
			Utility.CheckError(Imports.afGenericDll_GetMinSamplingFreq(Handle, measurements,
																			out minSamplingFreq));
			return (double)minSamplingFreq;
		}

		/// <summary>
		/// This function returns the recommended I & Q sampling rate required to guarentee best performance
		/// for the analyser for the specified measurement type.
		/// </summary>
		/// <param name="measurements">Measurements required.</param>
		/// <returns>Recommended sampling frequency required.</returns>
		public double GetRecommendedSamplingFreq(GenericMeasurement measurements)
		{
			double recommendedSamplingFreq;
			Utility.CheckError(Imports.afGenericDll_GetRecommendedSamplingFreq(Handle, measurements,
				out recommendedSamplingFreq));
			return (double)recommendedSamplingFreq;
		}

		/// <summary>
		/// This function returns the minimum number of samples to guarentee correct measurements
		/// </summary>
		/// <param name="measurements">Measurements required.</param>
		/// <returns>Minimum number of sample points</returns>
		public int GetMinNumSamples(GenericMeasurement measurements)
		{
			int minNumSamples;
			Utility.CheckError(Imports.afGenericDll_GetMinNumSamples(Handle, measurements,
				out minNumSamples));
			return (int)minNumSamples;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Get or set I & Q sampling frequency required to analyse. (Samples per second in Hertz)
		/// </summary>
		/// <value></value>
		public double SamplingFreq
		{
			get
			{
				double samplingFreq;
				Utility.CheckError(Imports.afGenericDll_SamplingFreq_Get(this.Handle, out samplingFreq));
				return samplingFreq;
			}
			set
			{
				// Stored on the native object. Results for later Analyse calls depend on it
				// matching the actual capture rate.
				Utility.CheckError(Imports.afGenericDll_SamplingFreq_Set(this.Handle, value));
			}
		}

		/// <summary>
		/// Get or set RF Level Calibration Value.
		/// </summary>
		/// <value></value>
		public float RfLevelCal
		{
			get
			{
				float rfLevelCal;
				Utility.CheckError(Imports.afGenericDll_RfLevelCal_Get(this.Handle, out rfLevelCal));
				return rfLevelCal;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_RfLevelCal_Set(this.Handle, value));
			}
		}

		/// <summary>
		/// Set or get Analysis Mode.
		/// Generic.AnalysisMode is set to Automatic if PresetStandard
		/// </summary>
		/// <value></value>
		public GenericAnalysisMode AnalysisMode
		{
			get
			{
				GenericAnalysisMode analysisMode;
				Utility.CheckError(Imports.afGenericDll_AnalysisMode_Get(this.Handle, out analysisMode));
				return analysisMode;
			}
			set
			{
				// The mode is stored natively. Calling PresetToStandard afterwards switches it
				// back to automatic, so set this after the preset if a manual mode is wanted.
				Utility.CheckError(Imports.afGenericDll_AnalysisMode_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// This function set the preset type for Generic.
		/// Setting to a preset type will set the analysis mode to automatic
		/// </summary>
		/// <param name="stdPreset">Preset type to use</param>
		public void PresetToStandard(GenericStdPresetType stdPreset)
		{
			// Besides selecting the preset, this sets the analysis mode to automatic, overriding
			// any earlier AnalysisMode value.
			Utility.CheckError(Imports.afGenericDll_PresetToStandard(this.Handle, stdPreset));
		}

		/// <summary>
		/// Set or get Symbol Rate or Bit Rate.
		/// </summary>
		/// <value></value>
		public double SymbolRate
		{
			get
			{
				double Value;
				Utility.CheckError(Imports.afGenericDll_SymbolRate_Get(this.Handle, out Value));
				return Value;

			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_SymbolRate_Set(this.Handle, value));
			}
		}

		/// <summary>
		/// Set or get the selects the modulation format to analyse.
		/// </summary>
		/// <value></value>
		public GenericModType ModulationType
		{
			get
			{
				GenericModType Value;
				Utility.CheckError(Imports.afGenericDll_ModulationType_Get(this.Handle, out Value));
				return Value;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_ModulationType_Set(this.Handle, value));

			}
		}

		/// <summary>
		/// The Generic.NumBitsPerSymbol property returns the number of bits per symbol based on specfied modulation type.
		/// </summary>
		/// <value></value>
		public NumBitsPerSymbolCollection NumBitsPerSymbol
		{
			get
			{
				// Created on first access and then reused. The collection reads live values
				// through the shared handle, so it never holds stale copies.
				if (m_numBitsPerSymbol == null)
				{
					m_numBitsPerSymbol = new NumBitsPerSymbolCollection(this.Handle);
				}
				return m_numBitsPerSymbol;
			}
		}

		NumBitsPerSymbolCollection m_numBitsPerSymbol = null;
		#region NumBitsPerSymbolCollection
		/// <summary>
		/// Class representing the collection of NumBitsPerSymbol in GenericConfigurationCollection
		/// </summary>
		public class NumBitsPerSymbolCollection : GenericBase
		{
			internal NumBitsPerSymbolCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Generic.NumBitsPerSymbol[GenericModType] is the read-only version of the Generic.NumBitsPerSymbol property.
			/// </summary>
			/// <value></value>
			public int this[GenericModType modType]
			{
				get
				{
					int value;
					// The read is made afresh for each modType on every access. Nothing is cached
					// on the managed side.
					Utility.CheckError(Imports.afGenericDll_NumBitsPerSymbol_Get(this.Handle, modType, out value));
					return value;
				}
			}
		}
		#endregion

		/// <summary>
		/// Set or get number of symbols to analyse
		/// </summary>
		/// <value></value>
		public int NumSymbolsToAnalyse
		{
			get
			{
				int symbolsToAnalyse;
				Utility.CheckError(Imports.afGenericDll_NumSymbolsToAnalyse_Get(this.Handle, out symbolsToAnalyse));
				return symbolsToAnalyse;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_NumSymbolsToAnalyse_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Set or get symbol offset in samples
		/// </summary>
		/// <value></value>
		public int SymbolOffset
		{
			get
			{
				int symbolOffset;
				Utility.CheckError(Imports.afGenericDll_SymbolOffset_Get(this.Handle, out symbolOffset));
				return symbolOffset;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_SymbolOffset_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// To override the manual DC estimation and/or remove DC offset caused by signal processing
		/// </summary>
		/// <value></value>
		public bool IQOriginOffsetRemoval
		{
			get
			{
				int iQOriginOffsetRemoval;
				Utility.CheckError(Imports.afGenericDll_IQOriginOffsetRemoval_Get(this.Handle, out iQOriginOffsetRemoval));

				if (iQOriginOffsetRemoval == 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			set
			{
				// True is sent as -1 and false as 0. The getter treats any nonzero value as true,
				// so only 0 reads back as false.
				Utility.CheckError(Imports.afGenericDll_IQOriginOffsetRemoval_Set(this.Handle, (value) ? -1 : 0));
				return;
			}
		}

		/// <summary>
		/// Set or get enable flag of OQPSK Unity Ref Mag 
		/// </summary>
		/// <value></value>
		public bool OqpskHsUnityRefMagEnable
		{
			get
			{
				int OqpskHsUnityRefMagEnable;
				Utility.CheckError(Imports.afGenericDll_Oqpsk_Hs_Unity_Ref_Mag_Enable_Get(this.Handle, out OqpskHsUnityRefMagEnable));

				if (OqpskHsUnityRefMagEnable == 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			set
			{
				// This uses the same encoding as IQOriginOffsetRemoval: -1 for true, 0 for false,
				// and any nonzero value read back counts as true.
				Utility.CheckError(Imports.afGenericDll_Oqpsk_Hs_Unity_Ref_Mag_Enable_Set(this.Handle, (value) ? -1 : 0));
				return;
			}
		}

		/// <summary>
		/// Measurement Filter Type.
		/// Please refer to Fenmenia.PXI.Analysis.FilterType in Fenmenia.PXI.Analysis.Common for all Filter settings.
		/// </summary>
		/// <value></value>
		public FilterType MeasurementFilterType
		{
			get
			{
				FilterType filterType;
				Utility.CheckError(Imports.afGenericDll_MeasurementFilter_Type_Get(this.Handle, out filterType));
				return filterType;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_MeasurementFilter_Type_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Measurement Filter Alpha.
		/// The alpha channel filter specified is in Hertz.
		/// </summary>
		/// <value></value>
		public float MeasurementFilterAlpha
		{
			get
			{
				float filterAlpha;
				Utility.CheckError(Imports.afGenericDll_MeasurementFilter_Alpha_Get(this.Handle, out filterAlpha));
				return filterAlpha;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_MeasurementFilter_Alpha_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Reference Filter Type.
		/// Please refer to Fenmenia.PXI.Analysis.FilterType in Fenmenia.PXI.Analysis.Common for all Filter settings.
		/// </summary>
		/// <value></value>
		public FilterType ReferenceFilterType
		{
			get
			{
				FilterType filterType;
				Utility.CheckError(Imports.afGenericDll_ReferenceFilter_Type_Get(this.Handle, out filterType));
				return filterType;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_ReferenceFilter_Type_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Reference Filter Alpha.
		/// The reference filter alpha filter specified is in Hertz.
		/// </summary>
		/// <value></value>
		public float ReferenceFilterAlpha
		{
			get
			{
				float filterAlpha;
				Utility.CheckError(Imports.afGenericDll_ReferenceFilter_Alpha_Get(this.Handle, out filterAlpha));
				return filterAlpha;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_ReferenceFilter_Alpha_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Transmitter filter type.
		/// Please refer to Fenmenia.PXI.Analysis.FilterType in Fenmenia.PXI.Analysis.Common for all Filter settings.
		/// </summary>
		/// <value></value>
		public FilterType TransmitFilterType
		{
			get
			{
				FilterType filterType;
				Utility.CheckError(Imports.afGenericDll_TransmitFilter_Type_Get(this.Handle, out filterType));
				return filterType;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_TransmitFilter_Type_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Transmitter filter Alpha.
		/// This is the alpha value of the filter specified in Transmit Filter Type.
		/// The value specified is in Hertz.
		/// </summary>
		/// <value></value>
		public float TransmitFilterAlpha
		{
			get
			{
				float filterAlpha;
				Utility.CheckError(Imports.afGenericDll_TransmitFilter_Alpha_Get(this.Handle, out filterAlpha));
				return filterAlpha;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_TransmitFilter_Alpha_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Transmitter filter Bt.
		/// This is the Bt value of the filter specified in Generic.TransmitFilterType.
		/// Valid range between 0 and 1.
		/// </summary>
		/// <value></value>
		public float TransmitFilterBt
		{
			get
			{
				float filterBt;
				Utility.CheckError(Imports.afGenericDll_TransmitFilter_Bt_Get(this.Handle, out filterBt));
				return filterBt;
			}

			set
			{
				// The summary gives a valid range of 0 to 1. Values are not checked here; any
				// rejection comes from the native call through CheckError.
				Utility.CheckError(Imports.afGenericDll_TransmitFilter_Bt_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Channel filter type.
		/// Please refer to Fenmenia.PXI.Analysis.FilterType in Fenmenia.PXI.Analysis.Common for all Filter settings.
		/// </summary>
		/// <value></value>
		public FilterType ChannelFilterType
		{
			get
			{
				FilterType filterType;
				Utility.CheckError(Imports.afGenericDll_ChannelFilter_Type_Get(this.Handle, out filterType));
				return filterType;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_ChannelFilter_Type_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Channel filter alpha.
		/// This is the alpha value of the filter specified in Channel Filter Type.
		/// The value specified is in Hertz
		/// </summary>
		/// <value></value>
		public float ChannelFilterAlpha
		{
			get
			{
				float filterAlpha;
				Utility.CheckError(Imports.afGenericDll_ChannelFilter_Alpha_Get(this.Handle, out filterAlpha));
				return filterAlpha;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_ChannelFilter_Alpha_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Channel filter Bt.
		/// This is the Bt value of the filter specified in Generic.ChannelFilterType.
		/// Valid range between 0 and 1.
		/// </summary>
		/// <value></value>
		public float ChannelFilterBt
		{
			get
			{
				float filterBt;
				Utility.CheckError(Imports.afGenericDll_ChannelFilter_Bt_Get(this.Handle, out filterBt));
				return filterBt;
			}

			set
			{
				// Like the transmit Bt, no range check is made here. An invalid value is reported
				// only by the native library.
				Utility.CheckError(Imports.afGenericDll_ChannelFilter_Bt_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Burst position of the first burst located in the data buffer
		/// To find the Burst Positions of n number of bursts, use  Result.Burst.Position[n] index of the burst.
		/// In general operation to locate all the bursst in a given buffer, a single call to Analyse{A, I, Q} is required with Results.Burst bit
		/// set and then you can read all burst locations using property Result.Burst.Position&lsqb;x&rsqb;.
		/// </summary>
		/// <value></value>
		public int BurstPosition
		{
			get
			{
				int burstPosition;
				Utility.CheckError(Imports.afGenericDll_Burst_Position_Get(this.Handle, out burstPosition));
				return burstPosition;
			}

			set
			{
				// This is a native setting on the analyser, not an index into an array held here.
				Utility.CheckError(Imports.afGenericDll_Burst_Position_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Burst length in samples. To analyse a whole burst, set this value to twice the expected burst length or more,
		/// in Samples.
		/// If no burst is detected, then the Result.Burst.VSA Valid Bit is set to false.
		/// </summary>
		/// <value></value>
		public int BurstLength
		{
			get
			{
				int burstLength;
				Utility.CheckError(Imports.afGenericDll_Burst_Length_Get(this.Handle, out burstLength));
				return burstLength;
			}

			set
			{
				// The value is in samples. The summary suggests setting it to at least twice the
				// expected burst length so that a whole burst is captured.
				Utility.CheckError(Imports.afGenericDll_Burst_Length_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Pre-trigger time in seconds, to determine the position after the trigger time at which
		/// the captured waveform will commence being analysed.
		/// <remarks>
		/// The low level capture software should be synchronised so that capture begins a time
		/// equal to preTriggerTime before the trigger time.
		/// </remarks>
		/// </summary>		
		/// <value></value>
		public float BurstPreTriggerTime
		{
			get
			{
				float burstPreTriggerTime;
				Utility.CheckError(Imports.afGenericDll_Burst_PreTriggerTime_Get(this.Handle, out burstPreTriggerTime));
				return burstPreTriggerTime;
			}

			set
			{
				// The value is in seconds. Capture should begin this long before the trigger so
				// the analysed section lines up.
				Utility.CheckError(Imports.afGenericDll_Burst_PreTriggerTime_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Minimum burst on-time in seconds. This property dictates the on-time of the smallest
		/// burst to be detected. Bursts with an on-time less than this value will be ignored.
		/// </summary>
		/// <value></value>
		public float BurstMinimumOnTime
		{
			get
			{
				float burstMinimumOnTime;
				Utility.CheckError(Imports.afGenericDll_Burst_MinimumOnTime_Get(this.Handle, out burstMinimumOnTime));
				return burstMinimumOnTime;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Burst_MinimumOnTime_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Minimum burst off-time in seconds. This property dictates the off-time of the largest
		/// burst to be detected. Bursts with an off-time greater than this value will be used as separator
		/// for 2 bursts.
		/// </summary>
		/// <value></value>
		public float BurstMinimumOffTime
		{
			get
			{
				float burstMinimumOffTime;
				Utility.CheckError(Imports.afGenericDll_Burst_MinimumOffTime_Get(this.Handle, out burstMinimumOffTime));
				return burstMinimumOffTime;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Burst_MinimumOffTime_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Integration Time.
		/// Time period in Seconds to be select from the middle of the burst In Service Detection.
		/// </summary>
		/// <value></value>
		public float BurstIntegrationTime
		{
			get
			{
				float integrationTime;
				Utility.CheckError(Imports.afGenericDll_Burst_IntegrationTime_Get(this.Handle, out integrationTime));
				return integrationTime;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Burst_IntegrationTime_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Integration Skip Time.
		/// Time in Seconds to be skip from the first burst and the last burst In Service Detection.
		/// </summary>
		/// <value></value>
		public float BurstIntegrationSkipTime
		{
			get
			{
				float integrationSkipTime;
				Utility.CheckError(Imports.afGenericDll_Burst_IntegrationSkipTime_Get(this.Handle, out integrationSkipTime));
				return integrationSkipTime;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Burst_IntegrationSkipTime_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// To is only used in hardware burst detection (set to 0 otherwise)
		/// Change the burst comparator delay in As Sampled Waveform.
		/// If the signal is delayed and comparator is failed to detect bust then Adjust this property.
		/// </summary>
		/// <value></value>
		public int BurstComparatorDelay
		{
			get
			{
				int comparatorDelay;
				Utility.CheckError(Imports.afGenericDll_Burst_ComparatorDelay_Get(this.Handle, out comparatorDelay));
				return comparatorDelay;
			}

			set
			{
				// The summary says to leave this at 0 unless hardware burst detection is used.
				Utility.CheckError(Imports.afGenericDll_Burst_ComparatorDelay_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// It determines the burst raising edge threshold in Volts in Capture power to high power.
		/// Find the approxmiate burst edge level in As Sampled Waveform and set this property.
		/// Determines the power transition from low to high (off-->on) to indicate the burst start
		/// </summary>
		/// <value></value>
		public float BurstRisingEdgeThreshold
		{
			get
			{
				float risingEdgeThreshold;
				Utility.CheckError(Imports.afGenericDll_Burst_RisingEdge_Threshold_Get(this.Handle, out risingEdgeThreshold));
				return risingEdgeThreshold;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Burst_RisingEdge_Threshold_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// It determines the burst falling edge threshold in Volts in Capture power to high power.
		/// Find the approxmiate burst edge level in As Sampled Waveform and set this property.
		/// It determines the power transition from high to low (on-->off) to indicate the burst end
		/// </summary>
		/// <value></value>
		public float BurstFallingEdgeThreshold
		{
			get
			{
				float fallingEdgeThreshold;
				Utility.CheckError(Imports.afGenericDll_Burst_FallingEdge_Threshold_Get(this.Handle, out fallingEdgeThreshold));
				return fallingEdgeThreshold;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Burst_FallingEdge_Threshold_Set(this.Handle, value));
				return;
			}
		}
		#endregion

		#region SyncPatternConfiguration
		private GenericSyncPatternConfiguration syncPatternConfiguration = null;

		/// <summary>
		/// Set or Get SyncPattern
		/// </summary>
		/// <value></value>
		public GenericSyncPatternConfiguration SyncPattern
		{
			get
			{
				if (this.syncPatternConfiguration == null)
				{
					// Shares this configuration's native handle, so sync pattern settings apply to
					// the same analyser object.
					this.syncPatternConfiguration = new GenericSyncPatternConfiguration(this.Handle);
				}
				return (this.syncPatternConfiguration);
			}
		}

		#endregion

		#region Constellation
		private GenericConstellationCollection constellation = null;
		/// <summary>
		/// Generic.Constellation is the generic constellation object in the Fenmenia.PXI.Analysis.Generic.
		/// </summary>
		/// <value></value>
		public GenericConstellationCollection Constellation
		{
			get
			{
				if (this.constellation == null)
				{
					// Created once and kept. It uses the same native handle as the configuration
					// it belongs to.
					this.constellation = new GenericConstellationCollection(this.Handle);
				}
				return constellation;
			}
		}
		#endregion

		#region Audio
		private GenericAudioConfiguration audioConfiguration = null;

		/// <summary>
		/// Generic.Audio is an object that represents the audio analysis members and configuration settings in the Generic.
		/// </summary>
		/// <value></value>
		public GenericAudioConfiguration Audio
		{
			get
			{
				if (this.audioConfiguration == null)
				{
					// Created once per configuration. Audio settings go to the same native object
					// as the rest of the configuration.
					this.audioConfiguration = new GenericAudioConfiguration(this.Handle);
				}
				return (this.audioConfiguration);
			}
		}
		#endregion
	}
	#endregion

	#region Generic GenericAudioConfiguration
	/// <summary>
	/// Management wrapper of Generic.Audio
	/// </summary>
	public class GenericAudioConfiguration : GenericBase
	{
		internal GenericAudioConfiguration(IntPtr objectHandle) : base(objectHandle)
		{
		}

		/// <summary>
		/// Number of Channels on which to perform audio analysis.
		/// </summary>
		/// <value></value>
		public int NumChannels
		{
			get
			{
				int value;
				Utility.CheckError(Imports.afGenericDll_Audio_NumChannels_Get(this.Handle, out value));
				return value;
			}
			set
			{
				// Passed straight to the native side with no range check in this wrapper.
				Utility.CheckError(Imports.afGenericDll_Audio_NumChannels_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Audio weighting to use for SINAD measurement and level.
		/// </summary>
		/// <value></value>
		public GenericAudioWeighting Weighting
		{
			get
			{
				GenericAudioWeighting value;
				Utility.CheckError(Imports.afGenericDll_Audio_Weighting_Get(this.Handle, out value));
				return value;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Audio_Weighting_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Deemphasis to apply to the audio signal to be analysed.
		/// </summary>
		/// <value></value>
		public GenericAudioDeemphasisFilter Deemphasis
		{
			get
			{
				GenericAudioDeemphasisFilter value;
				Utility.CheckError(Imports.afGenericDll_Audio_Deemphasis_Get(this.Handle, out value));
				return value;
			}

			set
			{
				Utility.CheckError(Imports.afGenericDll_Audio_Deemphasis_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Units of Audio Level Result.
		/// </summary>
		/// <value></value>
		public GenericAudioLevelUnits LevelUnits
		{
			get
			{
				GenericAudioLevelUnits value;
				Utility.CheckError(Imports.afGenericDll_Audio_LevelUnits_Get(this.Handle, out value));
				return value;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_Audio_LevelUnits_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Number of harmonics to search for in Total Harmonic Distortion calculation.
		/// </summary>
		/// <value></value>
		public int NumHarmonicsForTHD
		{
			get
			{
				int value;
				Utility.CheckError(Imports.afGenericDll_Audio_NumHarmonicsForTHD_Get(this.Handle, out value));
				return value;
			}
			set
			{
				Utility.CheckError(Imports.afGenericDll_Audio_NumHarmonicsForTHD_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Lower frequency limit for Audio Bandwidth calculations.
		/// From Specification Version 1.5.1 Lower Bandwidth does not require to be set as it will take the
		/// frequency of the channel with the highest Level or Power measured as the Lower Limit automatically.
		/// Manual Control of this property is retained for backwards compatibility.
		/// </summary>
		/// <value></value>
		public double LowerFrequencyLimit
		{
			get
			{
				double value;
				Utility.CheckError(Imports.afGenericDll_Audio_LowerFrequencyLimit_Get(this.Handle, out value));
				return value;

			}

			set
			{
				// The summary says manual lower limits are still accepted. The native side may
				// take the limit from the strongest channel instead.
				Utility.CheckError(Imports.afGenericDll_Audio_LowerFrequencyLimit_Set(this.Handle, value));
				return;
			}
		}

		/// <summary>
		/// Upper frequency limit for Audio Bandwidth calculations.
		/// From Specification Version 1.5.1 Upper Bandwidth functionality is considerably changed.
		/// Bandwidth limits are now defined in terms of Lower and Upper limits below a global 
		/// Maximum harmonic limit. 
		/// Please refer to Audio Result property in GenericResults.
		/// </summary>
		/// <value></value>
		public double UpperFrequencyLimit
		{
			get
			{
				double value;
				Utility.CheckError(Imports.afGenericDll_Audio_UpperFrequencyLimit_Get(this.Handle, out value));
				return value;
			}

			set
			{
				// Stored natively as given, with no check here against LowerFrequencyLimit.
				Utility.CheckError(Imports.afGenericDll_Audio_UpperFrequencyLimit_Set(this.Handle, value));
				return;
			}
		}
	}
	#endregion
}
