using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Provides access to metering and evaluation of spectral components.
	/// </summary>
	public class Spectrum: SpectrumBase
	{
		/// <summary>
		/// Spectrum constructor.
		/// </summary>
		public Spectrum(): this(null, null) {}

		/// <summary>
		/// Spectrum constructor.
		/// </summary>
		/// <param name="path">Path to the location of the DLL file.</param>
		public Spectrum(string path): this(path, null) {}

		/// <summary>
		/// Spectrum constructor.
		/// </summary>
		/// <param name="version">Version of the DLL to use.</param>
		public Spectrum(Version version): this(null, version) {}

		// Instrument properties
		private SpectrumConfiguration configuration = null;
		/// <summary>
		/// Both stay null until first access through their properties.
		/// </summary>
		private SpectrumResults results = null;

		/// <summary>
		/// Spectrum constructor.
		/// </summary>
		/// <param name="path">Path to the location of the DLL file.</param>
		/// <param name="version">Version of the DLL to use.</param>
		public Spectrum(string path, Version version): base(System.IntPtr.Zero)
		{
			// The DLL must be loaded before CreateObject, because that is a native export. Until
			// SetHandle runs, the base holds IntPtr.Zero.
			Utility.LoadDLL(path, version);

			IntPtr handle;
			// If creation fails, CheckError throws and the handle is never set, so no instance
			// leaves the constructor with a zero handle.
			Utility.CheckError(Imports.afSpectrumDll_CreateObject(out handle));
			SetHandle(handle);
		}

		/// <summary>
		/// Returns the version of the DLL in use.
		/// </summary>
		/// <returns>The version of the DLL in use.</returns>
		public Version GetVersion()
		{
			// The native side fills four parts in the order major, minor, build, revision,
			// matching the Version constructor arguments.
			int[] version = new int[4];
			Utility.CheckError(Imports.afSpectrumDll_GetVersion(version));
			return new Version(version[0],version[1],version[2],version[3]);
		}

		/// <summary>
		/// Analyse data provided by the first I-Q data framework.
		/// </summary>
		/// <param name="nMeasurements">Spectral measurements to analyse.</param>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		public void Analyse(SpectrumMeasurement nMeasurements,float[] iData,float[] qData)
		{
			// Only iData.Length reaches the native call, and there is no length check here, so
			// qData must hold at least as many samples as iData.
			Utility.CheckError(Imports.afSpectrumDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
		}

		/// <summary>
		/// Analyse data provided by the first I-Q data framework.
		/// </summary>
		/// <param name="nMeasurements">Spectral measurements to analyse.</param>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="offset">Start position of analysis.</param>
		public void Analyse(SpectrumMeasurement nMeasurements,float[] iData,float[] qData,int offset)
		{
			// iData.Length is passed as the full extent, so analysis runs from offset to the end
			// of the arrays. qData must be at least as long as iData.
			Utility.CheckError(Imports.afSpectrumDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset));
		}

		/// <summary>
		/// Analyse data provided by the first I-Q data framework.
		/// </summary>
		/// <param name="nMeasurements">Spectral measurements to analyse.</param>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="offset">Start position of analysis.</param>
		/// <param name="length">Number of data points to analyse, must be smaller or equal to the original iData.Length.</param>
		public void Analyse(SpectrumMeasurement nMeasurements,float[] iData,float[] qData,int offset,int length)
		{
			// The end of the requested window must lie inside iData, because the native side reads
			// up to offset+length. Equality is allowed, since the window may end on the last
			// sample.
			if ((length+offset)>iData.Length)
			{
				throw new AnalysisErrorException(MeasError.InvalidInputParameter);
			}
			// The native call takes offset+length as the array length and starts at offset, so it
			// analyses exactly length samples. For example, offset 100 and length 400 pass 500,
			// and samples 100 to 499 are analysed.
			Utility.CheckError(Imports.afSpectrumDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, length+offset, offset));
		}

		/// <summary>
		/// Analyse an I-Q data subset as specified and described by the passed I-Q subset key.
		/// </summary>
		/// <param name="measurements">Spectral measurements to analyse.</param>
		/// <param name="iData">Set of valid I samples.</param>
		/// <param name="qData">Set of valid Q samples.</param>
		/// <param name="analyseOffset">The I-Q sample index (corresponding with an I-Q determination of iData[n], qData[n])
		/// that the data set analysis should commence.</param>
		/// <param name="analyseNumber">The length of the I-Q data subset to analyse</param>
		/// <param name="tag">Key tag</param>
		/// <param name="key">Key value</param>
		public void AnalyseIQ(SpectrumMeasurement measurements, float[] iData, float[] qData,
			int analyseOffset, int analyseNumber, double tag, double key)
		{
			// The full length of iData is passed as the extent, and analyseOffset and
			// analyseNumber select the window inside it. qData must be at least as long as iData.
			Utility.CheckError(Imports.afSpectrumDll_AnalyseIQ(Handle, measurements,
				iData, qData, iData.Length, analyseOffset, analyseNumber, tag, key));
		}

		/// <summary>
		/// Analyse an I-Q data subset as specified and described by the passed I-Q subset key.
		/// </summary>
		/// <param name="measurements">Spectral measurements to analyse.</param>
		/// <param name="iData">Set of valid I samples.</param>
		/// <param name="qData">Set of valid Q samples.</param>
		/// <param name="analyseOffset">The I-Q sample index (corresponding with an I-Q determination of iData[n], qData[n])
		/// that the data set analysis should commence.</param>
		/// <param name="analyseNumber">The length of the I-Q data subset to analyse</param>
		/// <param name="iqDataKey">I-Q data key structure</param>
		public void AnalyseIQ(SpectrumMeasurement measurements, float[] iData, float[] qData,
			int analyseOffset, int analyseNumber, IQDataKey iqDataKey)
		{
			Utility.CheckError(Imports.afSpectrumDll_AnalyseIQ(Handle, measurements,
				iData, qData, iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
		}

		/// <summary>
		/// Analyse an I-Q data subset as specified and described by the passed I-Q subset key.
		/// </summary>
		/// <param name="measurements">Spectral measurements to analyse.</param>
		/// <param name="iqData">I-Q data structure</param>
		/// <param name="analyseOffset">The I-Q sample index (corresponding with an I-Q determination of iData[n], qData[n])
		/// that the data set analysis should commence.</param>
		/// <param name="analyseNumber">The length of the I-Q data subset to analyse</param>
		public void AnalyseIQ(SpectrumMeasurement measurements, IQData iqData,
			int analyseOffset, int analyseNumber)
		{
			Utility.CheckError(Imports.afSpectrumDll_AnalyseIQ(Handle, measurements,
				iqData.IData, iqData.QData, iqData.IData.Length,
				analyseOffset, analyseNumber,
				iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
		}

		/// <summary>
		/// Carries out integrity checking on the I-Q data subset and extracts information from that key.
		/// </summary>
		/// <param name="iData">Set of valid I samples.</param>
		/// <param name="qData">Set of valid Q samples.</param>
		/// <param name="tag">Key tag</param>
		/// <param name="key">Key value</param>
		/// <param name="subsetOffset">Start of subset</param>
		/// <param name="subsetNumber">Length of subset</param>
		/// <returns>Updated I-Q data key structure</returns>
		public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key,
			int subsetOffset, int subsetNumber)
		{
			double nTag, nKey;
			// The input key is not modified. A new key describing the subset is built from the
			// native outputs.
			Utility.CheckError(Imports.afSpectrumDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out nTag, out nKey));
			return (new IQDataKey(nTag, nKey));
		}

		/// <summary>
		/// Carries out integrity checking on the I-Q data subset and
		/// extracts information from that key.
		/// </summary>
		/// <param name="iData">Set of valid I samples.</param>
		/// <param name="qData">Set of valid Q samples.</param>
		/// <param name="iqDataKey">I-Q data key structure</param>
		/// <param name="subsetOffset">Start of subset</param>
		/// <param name="subsetNumber">Length of subset</param>
		/// <returns>Updated I-Q data key structure</returns>
		public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, IQDataKey iqDataKey,
			int subsetOffset, int subsetNumber)
		{
			double nTag, nKey;
			Utility.CheckError(Imports.afSpectrumDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out nTag, out nKey));
			return (new IQDataKey(nTag, nKey));
		}

		/// <summary>
		/// Carries out integrity checking on the I-Q data subset and
		/// extracts information from that key.
		/// </summary>
		/// <param name="iqData">I-Q data structure</param>
		/// <param name="subsetOffset">Start of subset</param>
		/// <param name="subsetNumber">Length of subset</param>
		/// <returns>Updated I-Q data key structure</returns>
		public static IQDataKey IQ_Subset_Key_Get(IQData iqData, int subsetOffset, int subsetNumber)
		{
			double nTag, nKey;
			Utility.CheckError(Imports.afSpectrumDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out nTag, out nKey));
			return (new IQDataKey(nTag, nKey));
		}

		/// <summary>
		/// Carries out mutual analysis on two valid I-Q data sets (where
		/// the valid I-Q components from set two are logically appended to
		/// the valid I-Q components from set one). The returned IQDataKey
		/// corresponds to the combined set of valid I-Q values in the
		/// conventional I-Q data form.
		/// </summary>
		/// <param name="iData1">Set one I</param>
		/// <param name="qData1">Set one Q</param>
		/// <param name="tag1">Key tag</param>
		/// <param name="key1">Key value</param>
		/// <param name="iData2">Set two I</param>
		/// <param name="qData2">Set two Q</param>
		/// <param name="tag2">Key tag</param>
		/// <param name="key2">Key value</param>
		/// <returns>Updated I-Q data key structure</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1,
			float[] iData2, float[] qData2, double tag2, double key2)
		{
			double nTag, nKey;
			// Each set passes its own length, so the two sets may differ in size. Set two is taken
			// as following set one.
			Utility.CheckError(Imports.afSpectrumDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1,
				iData2, qData2, iData2.Length, tag2, key2,
				out nTag, out nKey));
			return (new IQDataKey(nTag, nKey));
		}

		/// <summary>
		/// Carries out mutual analysis on two valid I-Q data sets (where
		/// the valid I-Q components from set two are logically appended to
		/// the valid I-Q components from set one). The returned IQDataKey
		/// corresponds to the combined set of valid I-Q values in the
		/// conventional I-Q data form.
		/// </summary>
		/// <param name="iData1">Set one I</param>
		/// <param name="qData1">Set one Q</param>
		/// <param name="iqDataKey1">I-Q data key structure for set one</param>
		/// <param name="iData2">Set two I</param>
		/// <param name="qData2">Set two Q</param>
		/// <param name="iqDataKey2">I-Q data key structure for set two</param>
		/// <returns>Updated I-Q data key structure</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, IQDataKey iqDataKey1,
			float[] iData2, float[] qData2, IQDataKey iqDataKey2)
		{
			double nTag, nKey;
			Utility.CheckError(Imports.afSpectrumDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key,
				iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key,
				out nTag, out nKey));
			return (new IQDataKey(nTag, nKey));
		}

		/// <summary>
		/// Carries out mutual analysis on two valid I-Q data sets (where
		/// the valid I-Q components from set two are logically appended to
		/// the valid I-Q components from set one). The returned IQDataKey
		/// corresponds to the combined set of valid I-Q values in the
		/// conventional I-Q data form.
		/// </summary>
		/// <param name="iqData1">I-Q data structure for set one</param>
		/// <param name="iqData2">I-Q data structure for set two</param>
		/// <returns>Updated I-Q data key structure</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(IQData iqData1, IQData iqData2)
		{
			double nTag, nKey;
			Utility.CheckError(Imports.afSpectrumDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData,
				iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key,
				iqData2.IData, iqData2.QData, iqData2.IData.Length,
				iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key,
				out nTag, out nKey));
			return (new IQDataKey(nTag, nKey));
		}

		/// <summary>
		/// Convert RAW 16 bit integer data into floats using a defined I-Q key structure
		/// and an additional scale factor.
		/// </summary>
		/// <param name="data">Packed 16 bit array of I and Q values (signed 8 bit if required). </param>
		/// <param name="tag">Key tag</param>
		/// <param name="key">Key value</param>
		/// <param name="numIQ">Number of IQ values to convert.</param>
		/// <param name="scale">Scaling value.</param>
		/// <returns>I-Q data structure</returns>
		public static IQData IQ_Key_Convert16(short[] data, double tag, double key, int numIQ, float scale)
		{
	        // Zero or negative counts are rejected before the output arrays are allocated, so the
	        // native converter always receives buffers of at least one sample.
	        if (numIQ <= 0)
	        {
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})",numIQ));
	        }
			double nTag, nKey;
	        // Output arrays are sized by numIQ, not by data.Length. The native side gets
	        // data.Length as input size and numIQ as output capacity.
	        float[] iData = new float[numIQ];
	        float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afSpectrumDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale,out nTag,out nKey));
			// The returned IQData carries the key reported by the native converter, not the key
			// that was passed in.
			return (new IQData(iData, qData, nTag, nKey));
		}

		/// <summary>
		/// Convert RAW 16 bit integer data into floats using a defined I-Q key structure
		/// and an additional scale factor.
		/// </summary>
		/// <param name="data">Packed 16 bit array of I and Q values (signed 8 bit if required). </param>
		/// <param name="iqDataKey">I-Q data key structure</param>
		/// <param name="numIQ">Number of IQ values to convert.</param>
		/// <param name="scale">Scaling value.</param>
		/// <returns>I-Q data structure</returns>
        public static IQData IQ_Key_Convert16(short[] data, IQDataKey iqDataKey, int numIQ, float scale)
		{
	        // Same rule as the tag and key overload: numIQ must be positive.
	        if (numIQ <= 0)
	        {
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})",numIQ));
	        }
			double nTag, nKey;
	        float[] iData = new float[numIQ];
	        float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afSpectrumDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,out nTag,out nKey));
			return (new IQData(iData, qData, nTag, nKey));
		}

		/// <summary>
		/// Convert RAW 32 bit integer data into floats using a defined I-Q key structure
		/// and an additional scale factor.
		/// </summary>
		/// <param name="data">Packed 32 bit array of I and Q values (signed 16 bit if required). </param>
		/// <param name="tag">Key tag</param>
		/// <param name="key">Key value</param>
		/// <param name="numIQ">Number of IQ values to convert.</param>
		/// <param name="scale">Scaling value.</param>
		/// <returns>I-Q data structure</returns>
		public static IQData IQ_Key_Convert32(int[] data, double tag, double key, int numIQ, float scale)
		{
	        // Same rule as the 16 bit overload: numIQ must be positive before buffers are
	        // allocated.
	        if (numIQ <= 0)
	        {
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})",numIQ));
	        }
			double nTag, nKey;
	        float[] iData = new float[numIQ];
	        float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afSpectrumDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale,out nTag,out nKey));
			return (new IQData(iData, qData, nTag, nKey));
		}

		/// <summary>
		/// Convert RAW 32 bit integer data into floats using a defined I-Q key structure
		/// and an additional scale factor.
		/// </summary>
		/// <param name="data">Packed 32 bit array of I and Q values (signed 16 bit if required). </param>
		/// <param name="iqDataKey">I-Q data key structure</param>
		/// <param name="numIQ">Number of IQ values to convert.</param>
		/// <param name="scale">Scaling value.</param>
		/// <returns>I-Q data structure</returns>
		public static IQData IQ_Key_Convert32(int[] data, IQDataKey iqDataKey, int numIQ, float scale)
		{
	        // numIQ must be positive before buffers are allocated.
	        if (numIQ <= 0)
	        {
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})",numIQ));
	        }
			double nTag, nKey;
	        float[] iData = new float[numIQ];
	        float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afSpectrumDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale,out nTag,out nKey));
			return (new IQData(iData, qData, nTag, nKey));
		}

		/// <summary>
		/// Get error message for a given error code.
		/// </summary>
		/// <param name="nErrorCode">Error code.</param>
		/// <returns>Error message.</returns>
		public static string GetErrorMsg(MeasError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// Get error message for a given error code.
		/// </summary>
		/// <param name="nErrorCode">Error code.</param>
		/// <returns>Error message.</returns>
		public static string GetErrorMsg(int nErrorCode)
		{
			// This is static, so it can be called before any Spectrum has loaded the DLL. Without
			// this check the native call below would fail.
			if (Utility.DllLoaded == false)
			{
				throw new AnalysisException("Analysis Library DLL not loaded");
			}
			int nLen;
			// IntPtr.Zero is passed as the handle because error texts do not depend on an
			// instance.
			Utility.CheckError(Imports.afSpectrumDll_GetErrorMsgLength(System.IntPtr.Zero, nErrorCode,out nLen));
			// The capacity is one more than the reported length, which leaves room for a
			// terminating null after nLen characters.
			System.Text.StringBuilder sb = new System.Text.StringBuilder(nLen+1);
			Utility.CheckError(Imports.afSpectrumDll_GetErrorMsg(System.IntPtr.Zero, nErrorCode, sb,nLen));
			return (sb.ToString());
		}

		/// <summary>
		/// Never throws, so it can build a message while another error is being reported. It falls
		/// back to "Error Code: n" when the DLL is not loaded or either native call fails.
		/// </summary>
		internal static string GetErrorMsgInternal(int nErrorCode)
		{
			if (Utility.DllLoaded == true)
			{
				int nLen;
				long errorCode = Imports.afSpectrumDll_GetErrorMsgLength(System.IntPtr.Zero, nErrorCode,out nLen);
				// A negative return from the native call means failure. Only a non-negative result
				// lets the message be fetched.
				if (errorCode>=0)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder(nLen+1);
					errorCode = Imports.afSpectrumDll_GetErrorMsg(System.IntPtr.Zero, nErrorCode, sb, nLen);
					if (errorCode>=0)
					{
						return (sb.ToString());
					}
				}
			}
			return string.Format("Error Code: {0}", nErrorCode);
		}

		/// <summary>
		/// Generates the correct SA, ACPR and Time Domain results based on the data capture provided and
		/// the requested measurements.
		/// The analysed data is also able to be retrieved using the provided API calls.
		/// </summary>
		/// <remarks>Results are retrived using <see cref="Results"/> and various child classes</remarks>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		public void ComputeSpectrum(float[] iData, float[] qData)
		{
			if(iData.Length != qData.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between {0} and {1}","qData","iData"));
			}
			Utility.CheckError(Imports.afSpectrumDll_ComputeSpectrum(Handle,iData,qData,iData.Length));
		}

		/// <summary>
		/// Generates the correct ACPR results based on the provided instrument configuration.
		/// </summary>
		/// <remarks>Results are retrived using <see cref="Results"/> and ACPR class</remarks>
		/// <param name="numResults">The maximum number of results</param>
		/// <returns>An array of ACPR values.</returns>
		public float[] ComputeAcp(int numResults)
		{
			// The buffer size sets how many results the native side may write. A negative
			// numResults throws OverflowException from the allocation before the native call.
			float[] results = new float[numResults];
			Utility.CheckError(Imports.afSpectrumDll_ComputeAcp(Handle,results,numResults));
			return results;
		}

		/// <summary>
		/// Resets all spectral results.
		/// </summary>
		/// <remarks>Does not reset any other measurement or time domain settings</remarks>
		public void ResetSpectrum()
		{
			Utility.CheckError(Imports.afSpectrumDll_ResetSpectrum(Handle));
		}

		/// <summary>
		/// Returns a array of timestamps and power values based on the signal from an I-Q data capture.
		/// </summary>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="time">Returned array of timestamps in (s).</param>
		/// <param name="power">Returned array of power values in (dBm).</param>
		public void ZeroSpanPowerVsTime(float[] iData,float[] qData,out double[] time,out float[] power)
		{
			if(iData.Length != qData.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between {0} and {1}","qData","iData"));
			}
			// One time entry and one power entry are allocated per input sample, so the native
			// side writes iData.Length values into each.
			time = new double[iData.Length];
			power = new float[iData.Length];
			Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_PowerVsTime(Handle,iData,qData,time,power,iData.Length));
		}

		/// <summary>
		/// Returns a array of timestamps and frequency values based on the signal from an I-Q data capture.
		/// </summary>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="time">Returned array of timestamps in (s).</param>
		/// <param name="frequency">Returned array of frequency values in (Hz).</param>
		public void ZeroSpanFrequencyVsTime(float[] iData,float[] qData,out double[] time,out double[] frequency)
		{
			if(iData.Length != qData.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between {0} and {1}","qData","iData"));
			}
			// One time entry and one frequency entry are allocated per input sample.
			time = new double[iData.Length];
			frequency = new double[iData.Length];
			Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_FrequencyVsTime(Handle,iData,qData,time,frequency,iData.Length));
		}

		/// <summary>
		/// Returns the average power value based on the signal from an I-Q data capture.
		/// </summary>
		/// <param name="iData">One of the captured I-Q components of the analysed signal.</param>
		/// <param name="qData">One of the captured I-Q components of the analysed signal.</param>
		/// <returns>Average power value (in dBm).</returns>
		public Single ZeroSpanAveragePower(float[] iData,float[] qData)
		{
			// Lengths must match, because only iData.Length is passed to the native call.
			if(iData.Length != qData.Length)
			{
				throw new AnalysisException(string.Format("Array size mismatch between {0} and {1}","qData","iData"));
			}
			float nAvPower;
			Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_AveragePower(Handle,iData,qData,out nAvPower,iData.Length));
			return nAvPower;
		}

		/// <summary>
		/// Configure a spectrum analysis measurement.
		/// </summary>
		public SpectrumConfiguration Configuration
		{
			get
			{
				// Created on first access and then reused, so every caller shares one
				// configuration bound to this instance's handle.
				if (configuration == null)
				{
					configuration = new SpectrumConfiguration(Handle);
				}
				return configuration;
			}
		}

		/// <summary>
		/// Access measurement results.
		/// </summary>
		public SpectrumResults Results
		{
			get
			{
				if (results == null)
				{
					// Reading Results also creates Configuration if it does not exist yet, because
					// results are read against it.
					results = new SpectrumResults(Configuration, Handle);
				}
				return results;
			}
		}
	}
}
