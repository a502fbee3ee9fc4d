using System;
using System.Text;

using Fenmenia.PXI.Analysis.Common;
using IQDataKey = Fenmenia.PXI.Analysis.Common.IQDataKey;
using IQData = Fenmenia.PXI.Analysis.Common.IQData;

namespace Fenmenia.PXI.Analysis
{
	#region Main object

	/// <summary>
	/// Analysis object for UMTS downlink signals
	/// </summary>
	public class UmtsDownlink : UmtsDownlinkBase
	{
		#region Constructors

		/// <summary>
		/// Create an analysis object
		/// </summary>
		public UmtsDownlink() : this(null, null)
		{
		}

		/// <summary>
		/// Create an analysis object, overriding DLL path and build version
		/// </summary>
		/// <param name="path">Path to DLL to load</param>
		public UmtsDownlink(string path) : this(path, null)
		{
		}

		/// <summary>
		/// Create an analysis object, specifying build version
		/// </summary>
		/// <param name="version">Version of build required</param>
		public UmtsDownlink(Version version) : this(null, version)
		{
		}

		/// <summary>
		/// Create an analysis object, overriding DLL path and build version
		/// </summary>
		/// <param name="path">Path to DLL to load</param>
		/// <param name="version">Version of build required</param>
		public UmtsDownlink(string path, Version version) :
			base(IntPtr.Zero)
		{
			// The native library must be loaded before any import below is called; CreateObject
			// would otherwise fail to resolve.
			Utility.LoadDLL(path, version);

			IntPtr UmtsDownlinkObjHandle;
			// CheckError runs before SetHandle, so a failed native create throws and the object is
			// never given a handle.
			Utility.CheckError(Imports.afUmtsDownlinkDll_CreateObject(out UmtsDownlinkObjHandle));
			SetHandle(UmtsDownlinkObjHandle);
		}

		#endregion


		#region Version

		/// <summary>
		/// Retrieve build version
		/// </summary>
		/// <returns>Version of loaded DLL</returns>
		public Version GetVersion()
		{
			// The native call fills four integers, taken as major, minor, build and revision in
			// that order.
			int[] versionArray = new int[4];
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetVersion(versionArray));
			return new Version(versionArray[0],
								versionArray[1],
								versionArray[2],
								versionArray[3]);
		}
		#endregion

		#region Main analysis function

		/// <summary>
		/// Analyse I-Q data set for selected measurements
		/// </summary>
		/// <param name="measurements">Measurements to execute</param>
		/// <param name="iData">Array of I data for analysis</param>
		/// <param name="qData">Array of Q data for analysis</param>
		/// <param name="analyseOffset">Offset in I-Q data from start to start analysis from</param>
		/// <param name="analyseNumber">Number of I-Q samples to analyse after the offset</param>
		/// <param name="tag">Tag to associate with I-Q data set</param>
		/// <param name="key">Key to associate with I-Q data set</param>
		public void AnalyseIQ(UmtsDownlinkMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, double tag, double key)
		{
			Utility.CheckError(Imports.afUmtsDownlinkDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, tag, key));
		}

		/// <summary>
		/// Analyse I-Q data set for selected measurements
		/// </summary>
		/// <param name="measurements">Measurements to execute</param>
		/// <param name="iData">Array of I data for analysis</param>
		/// <param name="qData">Array of Q data for analysis</param>
		/// <param name="analyseOffset">Offset in I-Q data from start to start analysis from</param>
		/// <param name="analyseNumber">Number of I-Q samples to analyse after the offset</param>
		/// <param name="iqDataKey">Key associated with I-Q data set</param>
		public void AnalyseIQ(UmtsDownlinkMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, IQDataKey iqDataKey)
		{
			Utility.CheckError(Imports.afUmtsDownlinkDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
		}

		#region with IQData reference

		/// <summary>
		/// Analyse I-Q data set for selected measurements
		/// </summary>
		/// <param name="measurements">Measurements to execute</param>
		/// <param name="iqData">I-Q data set to analyse. Tag and key from I-Q data set will be used in analysis operation</param>
		/// <param name="analyseOffset">Offset in I-Q data from start to start analysis from</param>
		/// <param name="analyseNumber">Number of I-Q samples to analyse after the offset</param>
		public void AnalyseIQ(UmtsDownlinkMeasurement measurements, IQData iqData, int analyseOffset, int analyseNumber)
		{
			Utility.CheckError(Imports.afUmtsDownlinkDll_AnalyseIQ(Handle, measurements, iqData.IData, iqData.QData, iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
		}

		#endregion

		#endregion

		#region I-Q data set utility functions


		/// <summary>
		/// Returns Tag and Key values for a sub-set I-Q data set.
		/// </summary>
		/// <param name="iData">Array of I data</param>
		/// <param name="qData">Array of Q data</param>
		/// <param name="tag">Tag value for I-Q data</param>
		/// <param name="key">Key value for I-Q data</param>
		/// <param name="subsetOffset">Offset in the I-Q data to start the sub-set from</param>
		/// <param name="subsetNumber">Number of I-Q samples in the sub-set</param>
		/// <returns>Key for the Sub-Set I-Q Data</returns>
		public static IQDataKey IQ_Subset_Key_Get(
			float[] iData,
			float[] qData,
			double tag,
			double key,
			int subsetOffset, int subsetNumber)
		{
			// Filled by the native call; only read after CheckError has passed.
			double SubsetKeyTag;
			double SubsetKeyKey;
			// The tag and key passed in must belong to the full arrays given; the returned pair is
			// derived for samples subsetOffset to subsetOffset + subsetNumber - 1 only.
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out SubsetKeyTag, out SubsetKeyKey));
			return new IQDataKey(SubsetKeyTag, SubsetKeyKey);
		}


		/// <summary>
		/// Returns Tag and Key values for a sub-set I-Q data set.
		/// </summary>
		/// <param name="iData">Array of I data</param>
		/// <param name="qData">Array of Q data</param>
		/// <param name="iqDataKey">Key associated with I-Q data set</param>
		/// <param name="subsetOffset">Offset in the I-Q data to start the sub-set from</param>
		/// <param name="subsetNumber">Number of I-Q samples in the sub-set</param>
		/// <returns>Key for the Sub-Set I-Q Data</returns>
		public static IQDataKey IQ_Subset_Key_Get(
			float[] iData,
			float[] qData,
			IQDataKey iqDataKey,
			int subsetOffset, int subsetNumber)
		{
			double SubsetKeyTag;
			double SubsetKeyKey;
			// Same derivation as the tag/key overload, with the parent tag and key taken from the
			// key object.
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out SubsetKeyTag, out SubsetKeyKey));
			return new IQDataKey(SubsetKeyTag, SubsetKeyKey);
		}


		#region IQData class overloads

		/// <summary>
		/// Returns Tag and Key values for a sub-set I-Q data set.
		/// </summary>
		/// <param name="iqData">I-Q data set</param>
		/// <param name="subsetOffset">Offset in the I-Q data to start the sub-set from</param>
		/// <param name="subsetNumber">Number of I-Q samples in the sub-set</param>
		/// <returns>Key for the Sub-Set I-Q Data</returns>
		public static IQDataKey IQ_Subset_Key_Get(
			IQData iqData,
			int subsetOffset, int subsetNumber)
		{
			double SubsetKeyTag;
			double SubsetKeyKey;
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out SubsetKeyTag, out SubsetKeyKey));
			return new IQDataKey(SubsetKeyTag, SubsetKeyKey);
		}
		#endregion


		/// <summary>
		/// Returns Tag and Key values for a merged I-Q data set formed from merging two I-Q sets
		/// </summary>
		/// <param name="iData1">I data set to be merged</param>
		/// <param name="qData1">Q data set to be merged</param>
		/// <param name="tag1">Tag value for master I-Q data</param>
		/// <param name="key1">Key value for master I-Q data</param>
		/// <param name="iData2">I data set to be merged</param>
		/// <param name="qData2">Q data set to be merged</param>
		/// <param name="tag2">Tag value for I-Q data to be merged</param>
		/// <param name="key2">Key value for I-Q data to be merged</param>
		/// <returns>Key for For I-Q data to be merged</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(
			float[] iData1,
			float[] qData1,
			double tag1,
			double key1,
			float[] iData2,
			float[] qData2,
			double tag2,
			double key2)
		{
			// Filled by the native call; only read after CheckError has passed.
			double MergedKeyTag;
			double MergedKeyKey;
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1, iData2, qData2, iData2.Length, tag2, key2, out MergedKeyTag, out MergedKeyKey));
			return new IQDataKey(MergedKeyTag, MergedKeyKey);
		}

		/// <summary>
		/// Returns Tag and Key values for a merged I-Q data set formed from merging two I-Q sets
		/// </summary>
		/// <param name="iData1">I data set to be merged</param>
		/// <param name="qData1">Q data set to be merged</param>
		/// <param name="iqDataKey1">Key associated with I-Q data set</param>
		/// <param name="iData2">I data set to be merged</param>
		/// <param name="qData2">Q data set to be merged</param>
		/// <param name="iqDataKey2">Key associated with I-Q data set</param>
		/// <returns>Key for For I-Q data to be merged</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(
			float[] iData1,
			float[] qData1,
			IQDataKey iqDataKey1,
			float[] iData2,
			float[] qData2,
			IQDataKey iqDataKey2)
		{
			double MergedKeyTag;
			double MergedKeyKey;
			// Same as the tag/key overload, with each set's tag and key taken from its key object.
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key, out MergedKeyTag, out MergedKeyKey));
			return new IQDataKey(MergedKeyTag, MergedKeyKey);
		}

		#region IQData class overloads

		/// <summary>
		/// Returns Tag and Key values for a merged I-Q data set formed from merging two I-Q sets
		/// </summary>
		/// <param name="iqData1">First I-Q data set to be merged</param>
		/// <param name="iqData2">Second I-Q data set to be merged</param>
		/// <returns>Key for For I-Q data to be merged</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(
			IQData iqData1,
			IQData iqData2)
		{
			double MergedKeyTag;
			double MergedKeyKey;
			// The first argument is treated as the master set and the second as the set merged
			// into it, so the argument order matters.
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out MergedKeyTag, out MergedKeyKey));
			return new IQDataKey(MergedKeyTag, MergedKeyKey);
		}
		#endregion


		/// <summary>
		/// Convert an I-Q data set acquired from a 16-bit integer data set, together with key to
		/// a floating point format I-Q data set.
		/// </summary>
		/// <param name="data">Data array</param>
		/// <param name="tag">Data array tag</param>
		/// <param name="key">Data array key</param>
		/// <param name="numIQ">Required number of IQ pairs required</param>
		/// <param name="scale">Scaling to applied</param>
		/// <returns>Converted IQ data set</returns>
		public static IQData IQ_Key_Convert16(
			short[] data,
			double tag,
			double key,
			int numIQ,
			float scale)
		{
			// Rejects zero or negative sizes before allocating, since a negative array length
			// would throw a different exception and a zero size gives nothing to convert.
			if (numIQ <= 0)
			{
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
			}
			double iqKeyTag;
			double iqKeyKey;
			// Output buffers are sized here and filled in place by the native call; their length
			// tells the native code how many I-Q pairs to produce.
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Key_Convert16(
				data,
				data.Length,
				tag,
				key,
				iData,
				qData,
				iData.Length,
				scale,
				out iqKeyTag,
				out iqKeyKey
				)
			);
			// The returned tag and key are the ones the native conversion produced, not the
			// inputs.
			return new IQData(iData, qData, iqKeyTag, iqKeyKey);
		
		}


		/// <summary>
		/// Convert an I-Q data set acquired from a 16-bit integer data set, together with key to
		/// a floating point format I-Q data set.
		/// </summary>
		/// <param name="data">Data array</param>
		/// <param name="iqDataKey">Key associated with data array</param>
		/// <param name="numIQ">Required number of IQ pairs required</param>
		/// <param name="scale">Scaling to applied</param>
		/// <returns>Converted IQ data set</returns>
		public static IQData IQ_Key_Convert16(
			short[] data,
			IQDataKey iqDataKey,
			int numIQ,
			float scale)
		{
			// Rejects zero or negative sizes before allocating the output buffers.
			if (numIQ <= 0)
			{
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
			}
			double iqKeyTag;
			double iqKeyKey;
			// Output buffers are sized here and filled in place by the native call.
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Key_Convert16(
				data,
				data.Length,
				iqDataKey.Tag,
				iqDataKey.Key,
				iData,
				qData,
				iData.Length,
				scale,
				out iqKeyTag,
				out iqKeyKey
				)
			);
			// The returned tag and key are the ones the native conversion produced, not the
			// inputs.
			return new IQData(iData, qData, iqKeyTag, iqKeyKey);
		
		}


		/// <summary>
		/// Convert an I-Q data set acquired from a 32-bit integer data set, together with key to
		/// a floating point format I-Q data set.
		/// </summary>
		/// <param name="data">Data array</param>
		/// <param name="tag">Data array tag</param>
		/// <param name="key">Data array key</param>
		/// <param name="numIQ">Required number of IQ pairs required</param>
		/// <param name="scale">Scaling to applied</param>
		/// <returns>Converted IQ data set</returns>
		public static IQData IQ_Key_Convert32(
			int[] data,
			double tag,
			double key,
			int numIQ,
			float scale)
		{
			// Rejects zero or negative sizes before allocating the output buffers.
			if (numIQ <= 0)
			{
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
			}
			double iqKeyTag;
			double iqKeyKey;
			// Output buffers are sized here and filled in place by the native call; their length
			// tells the native code how many I-Q pairs to produce.
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Key_Convert32(
				data,
				data.Length,
				tag,
				key,
				iData,
				qData,
				iData.Length,
				scale,
				out iqKeyTag,
				out iqKeyKey
				)
			);
			// The returned tag and key are the ones the native conversion produced, not the
			// inputs.
			return new IQData(iData, qData, iqKeyTag, iqKeyKey);
		
		}


		/// <summary>
		/// Convert an I-Q data set acquired from a 32-bit integer data set, together with key to
		/// a floating point format I-Q data set.
		/// </summary>
		/// <param name="data">Data array</param>
		/// <param name="iqDataKey">Key associated with data array</param>
		/// <param name="numIQ">Required number of IQ pairs required</param>
		/// <param name="scale">Scaling to applied</param>
		/// <returns>Converted IQ data set</returns>
		public static IQData IQ_Key_Convert32(
			int[] data,
			IQDataKey iqDataKey,
			int numIQ,
			float scale)
		{
			// Rejects zero or negative sizes before allocating the output buffers.
			if (numIQ <= 0)
			{
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
			}
			double iqKeyTag;
			double iqKeyKey;
			// Output buffers are sized here and filled in place by the native call.
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afUmtsDownlinkDll_IQ_Key_Convert32(
				data,
				data.Length,
				iqDataKey.Tag,
				iqDataKey.Key,
				iData,
				qData,
				iData.Length,
				scale,
				out iqKeyTag,
				out iqKeyKey
				)
			);
			// The returned tag and key are the ones the native conversion produced, not the
			// inputs.
			return new IQData(iData, qData, iqKeyTag, iqKeyKey);
		
		}


		#endregion

		#region Utility functions

		/// <summary>
		/// Return the error message for a given error code
		/// </summary>
		/// <param name="nErrorCode">Error code to find message for</param>
		/// <returns>Message for error code</returns>
		[Obsolete("Please transition to overload with MeasError type parameter", false)]
		public static string GetErrorMsg(UmtsDownlinkError nErrorCode)
		{
			// Forwards through the int overload, so the enum value must match the native error
			// code numerically.
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// Return the error message for a given error code
		/// </summary>
		/// <param name="nErrorCode">Error code to find message for</param>
		/// <returns>Message for error code</returns>
		public static string GetErrorMsg(MeasError nErrorCode)
		{
			// Forwards through the int overload, so the enum value must match the native error
			// code numerically.
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// Return the error message for a given error code
		/// </summary>
		/// <param name="nErrorCode">Error code to find message for</param>
		/// <returns>Message for error code</returns>
		public static string GetErrorMsg(int nErrorCode)
		{
			// Error text comes from the native library, so this throws rather than returning a
			// fallback when the DLL has not been loaded yet.
			if (!Utility.DllLoaded)
			{
				throw new AnalysisException("Analysis Library DLL not loaded");
			}
			int bufferSize;
			// Two native calls are made: the first reports the message length, the second fills a
			// buffer of that size.
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out bufferSize));
			// Capacity is one more than the reported length to leave room for a terminating
			// character.
			StringBuilder stringBuffer = new StringBuilder(bufferSize + 1);
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetErrorMsg(IntPtr.Zero, nErrorCode, stringBuffer, bufferSize));
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Unlike GetErrorMsg, this never throws: if the DLL is not loaded or either native call
		/// reports a negative status, it falls back to a plain text holding the numeric code, so it
		/// can be used while building an exception message.
		/// </summary>
		internal static string GetErrorMsgInternal(int nErrorCode)
		{
			if (Utility.DllLoaded)
			{
				int bufferSize;
				Int64 retVal = Imports.afUmtsDownlinkDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out bufferSize);

				// A negative return means the length query failed and bufferSize cannot be relied
				// on, so no buffer is allocated from it.
				if (retVal >= 0)
				{
					StringBuilder stringBuffer = new StringBuilder(bufferSize + 1);
					retVal = Imports.afUmtsDownlinkDll_GetErrorMsg(IntPtr.Zero, nErrorCode, stringBuffer, bufferSize);
					if (retVal >= 0)
					{
						return stringBuffer.ToString();
					}
				}
			}
			// Reached when the DLL is unloaded or either native call failed; for example code -5
			// gives "Error Code: -5".
			return String.Format("Error Code: {0}", nErrorCode);
		}
		
		#endregion

		#region Enclosed object access

		UmtsDownlinkConfiguration configuration = null;

		/// <summary>
		/// Child object providing configuration properties and methods
		/// </summary>
		public UmtsDownlinkConfiguration Configuration
		{
			get
			{
				if (null == configuration)
				{
					// Created lazily and cached, so every access returns the same configuration
					// object sharing this object's native handle.
					configuration = new UmtsDownlinkConfiguration(Handle);
				}
				return configuration;
			}
		}

		UmtsDownlinkResults results = null;

		/// <summary>
		/// Child object providing results properties and methods
		/// </summary>
		public UmtsDownlinkResults Results
		{
			get
			{
				if (null == results)
				{
					// Results are built from the Configuration property, which forces the
					// configuration child into existence first; both children share this object's
					// handle.
					results = new UmtsDownlinkResults(Configuration, Handle);
				}
				return results;
			}
		}

		#endregion
	}

	#endregion

	#region Configuration object

	/// <summary>
	/// Configuration class for UMTS downlink signals object
	/// </summary>
	public class UmtsDownlinkConfiguration : UmtsDownlinkBase
	{
		#region Configuration properties

		#region UmtsDownlinkObj property access

		#region UmtsDownlinkObj Sampling_Freq

		/// <summary>
		/// Only created by UmtsDownlink, which passes its own handle; this object does not create a
		/// native object of its own.
		/// </summary>
		internal UmtsDownlinkConfiguration(IntPtr objectHandle):
			base(objectHandle)
		{
		}

		/// <summary>
		/// UMTS Downlink sampling frequency
		/// </summary>
		public Double SamplingFreq
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SamplingFreq_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SamplingFreq_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj RF_Level_Cal

		/// <summary>
		/// RF level cal in dBm
		/// </summary>
		public Single RfLevelCal
		{
			get
			{
				float newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_RfLevelCal_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_RfLevelCal_Set(Handle, (Single)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj MinSamplingFreq

		/// <summary>
		/// Minimum sampling frequency required for specified measurements
		/// </summary>
		/// <param name="eMeasurements">Measurements to return minimum sampling frequency for</param>
		/// <returns>Minimum sampling frequency</returns>
		public Double GetMinSamplingFreq(UmtsDownlinkMeasurement eMeasurements)
		{
			double newValue;
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetMinSamplingFreq(Handle, eMeasurements, out newValue));
			return newValue;
		}

		#endregion

		#region UmtsDownlinkObj MinNumSamples

		/// <summary>
		/// Minimum number of I-Q data set samples required for a specified set of measurements
		/// </summary>
		/// <param name="eMeasurements">Measurements to return minimum number of samples for</param>
		/// <returns>Minimum number of I-Q samples</returns>
		public Int32 GetMinNumSamples(UmtsDownlinkMeasurement eMeasurements)
		{
			int newValue;
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetMinNumSamples(Handle, eMeasurements, out newValue));
			return newValue;
		}

		#endregion

		#region UmtsDownlinkObj RecommendedNumSamples

		/// <summary>
		/// Recommended number of I-Q data set samples required for a specified set of measurements
		/// </summary>
		/// <param name="eMeasurements">Measurements to return recommended number of samples for</param>
		/// <returns>Recommended number of I-Q samples</returns>
		public Int32 GetRecommendedNumSamples(UmtsDownlinkMeasurement eMeasurements)
		{
			int newValue;
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetRecommendedNumSamples(Handle, eMeasurements, out newValue));
			return newValue;
		}

		#endregion

		#region UmtsDownlinkObj SetupForTestModel

		/// <summary>
		/// Set up configuration for a specified test model
		/// </summary>
		/// <param name="testModel">Test model index</param>
		public void SetupForTestModel(UmtsDownlinkTestModel testModel)
		{
			Utility.CheckError(Imports.afUmtsDownlinkDll_SetupForTestModel(Handle, testModel));
		}

		#endregion

		#region UmtsDownlinkObj Scrambling_Code

		/// <summary>
		/// Scrambling code to use in analysis
		/// </summary>
		public Int32 ScramblingCode
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_ScramblingCode_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_ScramblingCode_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj ChannelConfig array access

		/// <summary>
		/// Set channel configuration parameters
		/// </summary>
		/// <param name="chType">Array of channel types</param>
		/// <param name="chSFs">Array of channel spreading factors</param>
		/// <param name="chCodes">Array of channel code numbers</param>
		/// <param name="chTimeOffsetsx256chips">Array of channel time offsets (in 256 chip steps)</param>
		/// <param name="chModTypes">Array of channel modulation types</param>
		public void SetChannelConfig(
			UmtsDownlinkChannelType[] chType,
			Int32[] chSFs,
			Int32[] chCodes,
			Int32[] chTimeOffsetsx256chips,
			UmtsDownlinkModType[] chModTypes)
		{
			// All five arrays must have the same length, because the native call receives one
			// shared count and reads each array up to it.
			if (chType.Length != chSFs.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between chSFs and chType"));
			}
			if (chType.Length != chCodes.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between chCodes and chType"));
			}
			if (chType.Length != chTimeOffsetsx256chips.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between chTimeOffsetsx256chips and chType"));
			}
			if (chType.Length != chModTypes.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between chModTypes and chType"));
			}
			// All lengths were checked above, so chSFs.Length equals every array's length.
			Utility.CheckError(Imports.afUmtsDownlinkDll_SetChannelConfig(Handle, chType, chSFs, chCodes, chTimeOffsetsx256chips, chModTypes, chSFs.Length));
		}

		/// <summary>
		/// Read channel configuration parameters
		/// </summary>
		/// <param name="chType">Array of channel types</param>
		/// <param name="chSFs">Array of channel spreading factors</param>
		/// <param name="chCodes">Array of channel code numbers</param>
		/// <param name="chTimeOffsetsx256chips">Array of channel time offsets (in 256 chip steps)</param>
		/// <param name="chModTypes">Array of channel modulation types</param>
		public void GetChannelConfig(
			out UmtsDownlinkChannelType[] chType,
			out Int32[] chSFs,
			out Int32[] chCodes,
			out Int32[] chTimeOffsetsx256chips,
			out UmtsDownlinkModType[] chModTypes)
		{
			// Each output array is sized from a separate NumChannels query, so each allocation
			// makes its own native call; the native call then fills them to that length.
			chType = new UmtsDownlinkChannelType[NumChannels];
			chSFs = new Int32[NumChannels];
			chCodes = new Int32[NumChannels];
			chTimeOffsetsx256chips = new Int32[NumChannels];
			chModTypes = new UmtsDownlinkModType[NumChannels];
			// The count passed is the size just allocated; the native side fills up to that many
			// entries.
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetChannelConfig(Handle, chType, chSFs, chCodes, chTimeOffsetsx256chips, chModTypes, chSFs.Length));
		}


		#endregion

		#region UmtsDownlinkObj NumChannels

		/// <summary>
		/// Get number of channels
		/// </summary>
		int NumChannels
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_NumChannels_Get(Handle, out newValue));
				return newValue;
			}
		}

		#endregion

		#region UmtsDownlinkObj Enable_Channel_Autodetection

		/// <summary>
		/// Enable channel type autodetection
		/// </summary>
		public bool EnableChannelAutodetection
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableChannelAutodetection_Get(Handle, out newValue));
				// The native flag treats any non-zero value as true.
				if (newValue == 0) return false;
				else return true;
			}
			set
			{
				// True is sent as -1 and false as 0; a getter reading any non-zero value back as
				// true still round-trips.
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableChannelAutodetection_Set(Handle, value ? (int)-1 : (int)0));
			}
		}

		#endregion

		#region UmtsDownlinkObj Enable_DTX_Channel_Detection

		/// <summary>
		/// Enable DTX channel detection
		/// </summary>
		public bool EnableDtxChannelDetection
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableDtxChannelDetection_Get(Handle, out newValue));
				// Any non-zero native value reads as true.
				if (newValue == 0) return false;
				else return true;
			}
			set
			{
				// True is sent as -1, false as 0.
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableDtxChannelDetection_Set(Handle, value ? (int)-1 : (int)0));
			}
		}

		#endregion

		#region UmtsDownlinkObj Enable_HSDPA_Channel_Detection

		/// <summary>
		/// Enable HSPDSCH channel detection
		/// </summary>
		public bool EnableHsdpaChannelDetection
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableHsdpaChannelDetection_Get(Handle, out newValue));
				// Any non-zero native value reads as true.
				if (newValue == 0) return false;
				else return true;
			}
			set
			{
				// True is sent as -1, false as 0.
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableHsdpaChannelDetection_Set(Handle, value ? (int)-1 : (int)0));
			}
		}

		#endregion

		#region UmtsDownlinkObj Enable_Auto_Active_Channel_Detection_Threshold

		/// <summary>
		/// Enable auto active channel detection threshold
		/// </summary>
		public bool EnableAutoActiveChannelDetectionThreshold
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableAutoActiveChannelDetectionThreshold_Get(Handle, out newValue));
				// Any non-zero native value reads as true.
				if (newValue == 0) return false;
				else return true;
			}
			set
			{
				// True is sent as -1, false as 0.
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableAutoActiveChannelDetectionThreshold_Set(Handle, value ? (int)-1 : (int)0));
			}
		}

		#endregion

		#region UmtsDownlinkObj Active_Channel_Detection_Threshold

		/// <summary>
		/// Threshold level for active channel detection
		/// </summary>
		public Single ActiveChannelDetectionThreshold
		{
			get
			{
				float newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_ActiveChannelDetectionThreshold_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_ActiveChannelDetectionThreshold_Set(Handle, (Single)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Sync_Method

		/// <summary>
		/// Synchronisation method to use
		/// </summary>
		public UmtsDownlinkSyncMethod SyncMethod
		{
			get
			{
				UmtsDownlinkSyncMethod newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SyncMethod_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SyncMethod_Set(Handle, value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Analysis_Mode

		/// <summary>
		/// Select between slot analysis and frame analysis
		/// </summary>
		public UmtsDownlinkAnalysisMode AnalysisMode
		{
			get
			{
				UmtsDownlinkAnalysisMode newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_AnalysisMode_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_AnalysisMode_Set(Handle, value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Sync_Start_Slot

		/// <summary>
		/// Starting slot to use when synchronising with Common Pilot channel
		/// </summary>
		public Int32 SyncStartSlot
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SyncStartSlot_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SyncStartSlot_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Num_Slots_To_Analyse

		/// <summary>
		/// Number of slots to analyse, when using Slot analysis mode
		/// </summary>
		public Int32 NumSlotsToAnalyse
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_NumSlotsToAnalyse_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_NumSlotsToAnalyse_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Enable_IQ_Origin_Offset_Removal

		/// <summary>
		/// Enable IQ origin offset removal
		/// </summary>
		public bool EnableIQOriginOffsetRemoval
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableIQOriginOffsetRemoval_Get(Handle, out newValue));
				// Any non-zero native value reads as true.
				if (newValue == 0) return false;
				else return true;
			}
			set
			{
				// True is sent as -1, false as 0.
				Utility.CheckError(Imports.afUmtsDownlinkDll_EnableIQOriginOffsetRemoval_Set(Handle, value ? (int)-1 : (int)0));
			}
		}

		#endregion

		#region UmtsDownlinkObj Cde_SpreadingFactor

		/// <summary>
		/// The spreading factor value returned by cde modulation measurements and defined as the result.
		/// </summary>
		public Int32 CdeSpreadingFactor
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_Cde_SpreadingFactor_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_Cde_SpreadingFactor_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj ChannelResults_Spreading_Factor

		/// <summary>
		/// Sets the spreading factor for channel results
		/// </summary>
		public Int32 ChannelResultsSpreadingFactor
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelResults_SpreadingFactor_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelResults_SpreadingFactor_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj ChannelResults_Code_Number

		/// <summary>
		/// Sets the spreading code number for channel results
		/// </summary>
		public Int32 ChannelResultsCodeNumber
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelResults_CodeNumber_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelResults_CodeNumber_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj SlotResults_Slot_Offset

		/// <summary>
		/// Sets the slot number to return results for, this is relative to the start of the burst
		/// </summary>
		public Int32 SlotResultsSlotOffset
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SlotResults_SlotOffset_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SlotResults_SlotOffset_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj DigitizerSpan

		/// <summary>
		/// Digitizer span
		/// </summary>
		public Double DigitizerSpan
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_DigitizerSpan_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_DigitizerSpan_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj MinMeasSpan

		/// <summary>
		/// Minimum measurement span required for specified measurements
		/// </summary>
		/// <param name="eMeasurements">Measurements to return minimum bandwidth for</param>
		/// <returns>Minimum span</returns>
		public Double GetMinMeasurementSpan(UmtsDownlinkMeasurement eMeasurements)
		{
			double newValue;
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetMinMeasurementSpan(Handle, eMeasurements, out newValue));
			return newValue;
		}

		#endregion

		#region UmtsDownlinkObj Measurement_Span

		/// <summary>
		/// Measurement span to analyse
		/// </summary>
		public Double MeasurementSpan
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_MeasurementSpan_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_MeasurementSpan_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj NumAclrFrequencies

		/// <summary>
		/// Retrieves the number of user ACLR frequencies
		/// </summary>
		public Int32 NumAclrFrequencies
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_NumAclrFrequencies_Get(Handle, out newValue));
				return newValue;
			}
		}

		#endregion

		#region UmtsDownlinkObj AclrFrequencies array access

		/// <summary>
		/// Sets the ACLR frequencies to test
		/// </summary>
		/// <param name="aclrFreqs">Array of ACLR frequency values</param>
		public void SetAclrFrequencies(Double[] aclrFreqs)
		{
			// The stored frequency count is the array length, so NumAclrFrequencies afterwards
			// reflects this array.
			Utility.CheckError(Imports.afUmtsDownlinkDll_SetAclrFrequencies(Handle, aclrFreqs, aclrFreqs.Length));
		}

		/// <summary>
		/// Gets the ACLR frequencies to test
		/// </summary>
		/// <returns>Array of ACLR frequency values</returns>
		public Double[] GetAclrFrequencies()
		{
			// Sized from the current native count, so the returned array matches what was last
			// set; an empty list gives a zero-length array.
			Double[] dArray = new Double[NumAclrFrequencies];
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetAclrFrequencies(Handle, dArray, dArray.Length));
			return dArray;
		}

		#endregion

		#region UmtsDownlinkObj Spectrum_NumStitches

		/// <summary>
		/// Get number of spectrum stitches
		/// </summary>
		public Int32 SpectrumNumStitches
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_NumStitches_Get(Handle, out newValue));
				return newValue;
			}
		}

		#endregion

		#region UmtsDownlinkObj Spectrum_StitchIndex

		/// <summary>
		/// Select stitch index to return spectrum results for
		/// </summary>
		public Int32 SpectrumStitchIndex
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_StitchIndex_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_StitchIndex_Set(Handle, (Int32)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Spectrum_StitchOffsetFreq

		/// <summary>
		/// Get offset frequency from spectrum result start frequency to results stitch index time
		/// </summary>
		public Double SpectrumStitchOffsetFreq
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_StitchOffsetFreq_Get(Handle, out newValue));
				return newValue;
			}
		}

		#endregion

		#region UmtsDownlinkObj Spectrum_FreqAxis_Scale_Units

		/// <summary>
		/// Frequency scaling units
		/// </summary>
		public FreqUnits SpectrumFreqAxisScaleUnits
		{
			get
			{
				FreqUnits newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_FreqAxis_Scale_Units_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_FreqAxis_Scale_Units_Set(Handle, value));
			}
		}

		#endregion

		#region UmtsDownlinkObj Spectrum_FreqAxis_Centre

		/// <summary>
		/// Frequency centre spectrum results for current stitch index
		/// </summary>
		public Double SpectrumFreqAxisCentre
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_FreqAxis_Centre_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_Spectrum_FreqAxis_Centre_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj SpectrumMask_NumUserPoints

		/// <summary>
		/// Retrieves number of points in a user defined spectrum mask
		/// </summary>
		public Int32 SpectrumMaskNumUserPoints
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMaskNumUserPoints_Get(Handle, out newValue));
				return newValue;
			}
		}

		#endregion

		#region UmtsDownlinkObj SpectrumMask_UserDefined array access

		/// <summary>
		/// Defines a user spectrum mask
		/// </summary>
		/// <param name="freqs">Array of mask frequency definitions</param>
		/// <param name="levels">Array of mask power level definitions (each must in the same sequence as defined in freqs tags)</param>
		/// <param name="bWs">Array of mask measurement bandwidth definitions (each must in the same sequence as defined in freqs tags)</param>
		public void SetSpectrumMaskUserDefined(
			Double[] freqs,
			Single[] levels,
			Double[] bWs)
		{
			// Frequencies, levels and bandwidths are matched by index, so all three arrays must be
			// the same length; the native call gets one shared count.
			if (freqs.Length != levels.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between levels and freqs"));
			}
			if (freqs.Length != bWs.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between bWs and freqs"));
			}
			Utility.CheckError(Imports.afUmtsDownlinkDll_SetSpectrumMaskUserDefined(Handle, freqs, levels, bWs, freqs.Length));
		}

		/// <summary>
		/// Retrieves a user defined spectrum mask
		/// </summary>
		/// <param name="freqs">Array of mask frequency definitions</param>
		/// <param name="levels">Array of mask power level definitions (each must in the same sequence as defined in freqs tags)</param>
		/// <param name="bWs">Array of mask measurement bandwidth definitions (each must in the same sequence as defined in freqs tags)</param>
		public void GetSpectrumMaskUserDefined(
			out Double[] freqs,
			out Single[] levels,
			out Double[] bWs)
		{
			// Each array is sized by its own SpectrumMaskNumUserPoints query, one native call
			// each; the native call fills all three to the length of freqs.
			freqs = new Double[SpectrumMaskNumUserPoints];
			levels = new Single[SpectrumMaskNumUserPoints];
			bWs = new Double[SpectrumMaskNumUserPoints];
			Utility.CheckError(Imports.afUmtsDownlinkDll_GetSpectrumMaskUserDefined(Handle, freqs, levels, bWs, freqs.Length));
		}

		#endregion

		#region UmtsDownlinkObj SpectrumMask_Type

		/// <summary>
		/// Select spectrum mask to use for spectrum level tests
		/// </summary>
		public UmtsDownlinkSpectrumMaskType SpectrumMaskType
		{
			get
			{
				UmtsDownlinkSpectrumMaskType newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_Type_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_Type_Set(Handle, value));
			}
		}

		#endregion

		#region UmtsDownlinkObj SpectrumMask_HomeBS

		/// <summary>
		/// Specifies home or medium range Base Station for Specification 25.104
		/// </summary>
		public bool SpectrumMaskHomeBS
		{
			get
			{
				int newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_HomeBS_Get(Handle, out newValue));
				// Any non-zero native value reads as true.
				if (newValue == 0) return false;
				else return true;
			}
			set
			{
				// True is sent as -1, false as 0.
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_HomeBS_Set(Handle, value ? (int)-1 : (int)0));
			}
		}

		#endregion

		#region UmtsDownlinkObj SpectrumMask_MaxOutputPower

		/// <summary>
		/// Maximum output power, in dBm
		/// </summary>
		public Double SpectrumMaskMaxOutputPower
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_MaxOutputPower_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_MaxOutputPower_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj OperatingBand_HighFreq

		/// <summary>
		/// Operating Band Moderate Mask high frequency
		/// </summary>
		public Double OperatingBandHighFreq
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_OperatingBand_HighFreq_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_OperatingBand_HighFreq_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj OperatingBand_LowFreq

		/// <summary>
		/// Operating Band Moderate Mask low frequency
		/// </summary>
		public Double OperatingBandLowFreq
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_OperatingBand_LowFreq_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_OperatingBand_LowFreq_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj ChannelFreq

		/// <summary>
		/// Carrier frequency for moderate requirements
		/// </summary>
		public Double ChannelFreq
		{
			get
			{
				double newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelFreq_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelFreq_Set(Handle, (Double)value));
			}
		}

		#endregion

		#region UmtsDownlinkObj SpectrumMask_ResultSelect

		/// <summary>
		/// Select spectrum level result type
		/// </summary>
		public UmtsDownlinkSpectrumMaskResultType SpectrumMaskResultSelect
		{
			get
			{
				UmtsDownlinkSpectrumMaskResultType newValue;
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_ResultSelect_Get(Handle, out newValue));
				return newValue;
			}
			set
			{
				Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_ResultSelect_Set(Handle, value));
			}
		}

		#endregion

		#endregion

		#endregion


	}

	#endregion
}
