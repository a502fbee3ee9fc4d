using System;
using System.Text;

namespace Fenmenia.PXI.Analysis
{
	using Common;

	/// <summary>
	/// The LteTdd class represents the Analysis Library LTE-TDD DLL (afLteTddDll).
	/// </summary>
	public class LteTdd : LteTddBase
	{
		/// <summary>
		/// Initializes a new instance of the LteTdd class.
		/// </summary>
		public LteTdd() : this((string)null, (Version)null) { }

		/// <summary>
		/// Initializes a new instance of the LteTdd class from the specified DLL path.
		/// </summary>
		/// <param name="path">The path of the DLL.</param>
		public LteTdd(string path) : this(path, (Version)null) { }

		/// <summary>
		/// Initializes a new instance of the LteTdd class from the specified DLL version.
		/// </summary>
		/// <param name="version">The version of the required DLL.</param>
		public LteTdd(Version version) : this((string)null, version) { }

		/// <summary>
		/// Initializes a new instance of the LteTdd class from the specified DLL path and version.
		/// </summary>
		/// <param name="path">The path of the DLL.</param>
		/// <param name="version">The version of the required DLL.</param>
		public LteTdd(string path, Version version) : base(IntPtr.Zero)
		{
			Utility.LoadDLL(path, version);
			IntPtr lteTddHandle;
			Utility.CheckError(Imports.afLteTddDll_CreateObject(out lteTddHandle));
			SetHandle(lteTddHandle);
		}

		/// <summary>
		/// Gets the version from the DLL.
		/// </summary>
		/// <returns>The DLL version.</returns>
		public Version GetVersion()
		{
			int[] version = new int[4];
			Utility.CheckError(Imports.afLteTddDll_GetVersion(version));
			return new Version(version[0], version[1], version[2], version[3]);
		}

		/// <summary>
		/// Invokes the Analyse method of the native DLL for the specified measurements.
		/// </summary>
		/// <param name="nMeasurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		public void Analyse(LteMeasurement nMeasurements, float[] iData, float[] qData)
		{
			Utility.CheckError(Imports.afLteTddDll_Analyse(this.Handle, nMeasurements, iData, qData, iData.Length));
		}

		/// <summary>
		/// Invokes the AnalyseWithOffset method of the native DLL for the specified measurements and offset.
		/// </summary>
		/// <param name="nMeasurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		/// <param name="offset">The offset.</param>
		public void Analyse(LteMeasurement nMeasurements, float[] iData, float[] qData, int offset)
		{
			Utility.CheckError(Imports.afLteTddDll_AnalyseWithOffset(this.Handle, nMeasurements, iData, qData, iData.Length, offset));
		}

		/// <summary>
		/// Invokes the AnalyseWithOffset method of the native DLL for the specified measurements, offset and length.
		/// </summary>
		/// <param name="nMeasurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="length">The length.</param>
		public void Analyse(LteMeasurement nMeasurements, float[] iData, float[] qData, int offset, int length)
		{
			if (length + offset > iData.Length)
				throw new AnalysisErrorException(MeasError.InvalidInputParameter);
			// The count passed is the end index of the window, not its length.
			Utility.CheckError(Imports.afLteTddDll_AnalyseWithOffset(this.Handle, nMeasurements, iData, qData, length + offset, offset));
		}

		/// <summary>
		/// Invokes the AnalyseIQ method of the native DLL for the specified measurements, I and Q data arrays, analysis offset and number.
		/// </summary>
		/// <param name="measurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data subset array.</param>
		/// <param name="qData">The imaginary part of the IQ data subset array.</param>
		/// <param name="analyseOffset">The analyse offset.</param>
		/// <param name="analyseNumber">The analyse number.</param>
		/// <param name="tag">The tag.</param>
		/// <param name="key">The key.</param>
		public void AnalyseIQ(LteMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, double tag, double key)
		{
			Utility.CheckError(Imports.afLteTddDll_AnalyseIQ(this.Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, tag, key));
		}

		/// <summary>
		/// Invokes the AnalyseIQ method of the native DLL for the specified measurements, I and Q data arrays, analysis offset and number.
		/// </summary>
		/// <param name="measurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data subset array.</param>
		/// <param name="qData">The imaginary part of the IQ data subset array.</param>
		/// <param name="analyseOffset">The analyse offset.</param>
		/// <param name="analyseNumber">The analyse number.</param>
		/// <param name="iqDataKey">The IQ data key.</param>
		public void AnalyseIQ(LteMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, IQDataKey iqDataKey)
		{
			Utility.CheckError(Imports.afLteTddDll_AnalyseIQ(this.Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
		}

		/// <summary>
		/// Invokes the AnalyseIQ method of the native DLL for the specified measurements, I and Q data arrays, analysis offset and number.
		/// </summary>
		/// <param name="measurements">The measurements.</param>
		/// <param name="iqData">The IQ data.</param>
		/// <param name="analyseOffset">The analyse offset.</param>
		/// <param name="analyseNumber">The analyse number.</param>
		public void AnalyseIQ(LteMeasurement measurements, IQData iqData, int analyseOffset, int analyseNumber)
		{
			Utility.CheckError(Imports.afLteTddDll_AnalyseIQ(this.Handle, measurements, iqData.IData, iqData.QData, iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
		}

		/// <summary>
		/// Gets the IQ data key.
		/// </summary>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		/// <param name="tag">The tag.</param>
		/// <param name="key">The key.</param>
		/// <param name="subsetOffset">The subset offset.</param>
		/// <param name="subsetNumber">The subset number.</param>
		/// <returns>A new IQDataKey.</returns>
		public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, double tag, double key, int subsetOffset, int subsetNumber)
		{
			double rtnTag, rtnKey;
			Utility.CheckError(Imports.afLteTddDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out rtnTag, out rtnKey));
			return new IQDataKey(rtnTag, rtnKey);
		}

		/// <summary>
		/// Gets the IQ data key.
		/// </summary>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		/// <param name="iqDataKey">The IQ data key.</param>
		/// <param name="subsetOffset">The subset offset.</param>
		/// <param name="subsetNumber">The subset number.</param>
		/// <returns>A new IQDataKey.</returns>
		public static IQDataKey IQ_Subset_Key_Get(float[] iData, float[] qData, IQDataKey iqDataKey, int subsetOffset, int subsetNumber)
		{
			double rtnTag, rtnKey;
			Utility.CheckError(Imports.afLteTddDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out rtnTag, out rtnKey));
			return new IQDataKey(rtnTag, rtnKey);
		}

		/// <summary>
		/// Gets the IQ data key.
		/// </summary>
		/// <param name="iqData">The IQ data.</param>
		/// <param name="subsetOffset">The subset offset.</param>
		/// <param name="subsetNumber">The subset number.</param>
		/// <returns>A new IQDataKey.</returns>
		public static IQDataKey IQ_Subset_Key_Get(IQData iqData, int subsetOffset, int subsetNumber)
		{
			double rtnTag, rtnKey;
			Utility.CheckError(Imports.afLteTddDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out rtnTag, out rtnKey));
			return new IQDataKey(rtnTag, rtnKey);
		}

		/// <summary>
		/// Gets the IQ data key.
		/// </summary>
		/// <param name="iData1">The first real part of the IQ data.</param>
		/// <param name="qData1">The first imaginary part of the IQ data.</param>
		/// <param name="tag1">The first tag.</param>
		/// <param name="key1">The first key.</param>
		/// <param name="iData2">The second real part of the IQ data.</param>
		/// <param name="qData2">The second imaginary part of the IQ data.</param>
		/// <param name="tag2">The second tag.</param>
		/// <param name="key2">The second key.</param>
		/// <returns>A new IQDataKey.</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, double tag1, double key1,
			float[] iData2, float[] qData2, double tag2, double key2)
		{
			double rtnTag, rtnKey;
			Utility.CheckError(Imports.afLteTddDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1, iData2, qData2, iData2.Length, tag2, key2, out rtnTag, out rtnKey));
			return new IQDataKey(rtnTag, rtnKey);
		}

		/// <summary>
		/// Gets the IQ data key.
		/// </summary>
		/// <param name="iData1">The first real part of the IQ data.</param>
		/// <param name="qData1">The first imaginary part of the IQ data.</param>
		/// <param name="iqDataKey1">The first IQ data key.</param>
		/// <param name="iData2">The second real part of the IQ data.</param>
		/// <param name="qData2">The second imaginary part of the IQ data.</param>
		/// <param name="iqDataKey2">The second IQ data key.</param>
		/// <returns>A new IQDataKey.</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(float[] iData1, float[] qData1, IQDataKey iqDataKey1,
			float[] iData2, float[] qData2, IQDataKey iqDataKey2)
		{
			double rtnTag, rtnKey;
			Utility.CheckError(Imports.afLteTddDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key, out rtnTag, out rtnKey));
			return new IQDataKey(rtnTag, rtnKey);
		}

		/// <summary>
		/// Gets the IQ data key.
		/// </summary>
		/// <param name="iqData1">The first IQ data.</param>
		/// <param name="iqData2">The second IQ data.</param>
		/// <returns>A new IQDataKey.</returns>
		public static IQDataKey IQ_MergedSet_Key_Get(IQData iqData1, IQData iqData2)
		{
			double rtnTag, rtnKey;
			Utility.CheckError(Imports.afLteTddDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out rtnTag, out rtnKey));
			return new IQDataKey(rtnTag, rtnKey);
		}

		/// <summary>
		/// Gets the IQ data from the key using 16-bit scaling.
		/// </summary>
		/// <param name="data">The source data.</param>
		/// <param name="tag">The tag.</param>
		/// <param name="key">The key.</param>
		/// <param name="numIQ">Number of I-Q pairs to convert</param>
		/// <param name="scale">Required scale reference</param>
		/// <returns>An IQData object</returns>
		/// <remarks>
		/// <para>
		/// This function returns an IQData structure extracted from the key values.
		/// The 'numIQ' value overrides the Key size that is stored within the key, and can be
		/// used to extract a subset of the complete analysis data.
		/// </para>
		/// <para>
		/// The data is scaled using the 'scale' parameter using 16-bit scaling to +/-32767 counts.
		/// </para>
		/// </remarks>
		public static IQData IQ_Key_Convert16(short[] data, double tag, double key, int numIQ, float scale)
		{
			if (numIQ <= 0)
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

			double recoveredTag, recoveredKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afLteTddDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
			return new IQData(iData, qData, recoveredTag, recoveredKey);
		}

		/// <summary>
		/// Gets the IQ data from the key using 16-bit scaling.
		/// </summary>
		/// <param name="data">The source data.</param>
		/// <param name="iqDataKey">The IQ data key.</param>
		/// <param name="numIQ">Number of I-Q pairs to convert</param>
		/// <param name="scale">Required scale reference</param>
		/// <returns>An IQData object</returns>
		/// <remarks>
		/// <para>
		/// This function returns an IQData structure extracted from the key values.
		/// The 'numIQ' value overrides the Key size that is stored within the key, and can be
		/// used to extract a subset of the complete analysis data.
		/// </para>
		/// <para>
		/// The data is scaled using the 'scale' parameter using 16-bit scaling to +/-32767 counts.
		/// </para>
		/// </remarks>
		public static IQData IQ_Key_Convert16(short[] data, IQDataKey iqDataKey, int numIQ, float scale)
		{
			if (numIQ <= 0)
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

			double recoveredTag, recoveredKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afLteTddDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
			return new IQData(iData, qData, recoveredTag, recoveredKey);
		}

		/// <summary>
		/// Gets the IQ data from the key using 32-bit scaling.
		/// </summary>
		/// <param name="data">The source data.</param>
		/// <param name="tag">The tag.</param>
		/// <param name="key">The key.</param>
		/// <param name="numIQ">Number of I-Q pairs to convert</param>
		/// <param name="scale">Required scale reference</param>
		/// <returns>An IQData object</returns>
		/// <remarks>
		/// <para>
		/// This function returns an IQData structure extracted from the key values.
		/// The 'numIQ' value overrides the Key size that is stored within the key, and can be
		/// used to extract a subset of the complete analysis data.
		/// </para>
		/// <para>
		/// The data is scaled using the 'scale' parameter using 32-bit scaling to +/-2147483647.0 counts.
		/// </para>
		/// </remarks>
		public static IQData IQ_Key_Convert32(int[] data, double tag, double key, int numIQ, float scale)
		{
			if (numIQ <= 0)
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

			double recoveredTag, recoveredKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afLteTddDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
			return new IQData(iData, qData, recoveredTag, recoveredKey);
		}

		/// <summary>
		/// Gets the IQ data from the key using 32-bit scaling.
		/// </summary>
		/// <param name="data">The source data.</param>
		/// <param name="iqDataKey">The IQ data key.</param>
		/// <param name="numIQ">Number of I-Q pairs to convert</param>
		/// <param name="scale">Required scale reference</param>
		/// <returns>An IQData object</returns>
		/// <remarks>
		/// <para>
		/// This function returns an IQData structure extracted from the key values.
		/// The 'numIQ' value overrides the Key size that is stored within the key, and can be
		/// used to extract a subset of the complete analysis data.
		/// </para>
		/// <para>
		/// The data is scaled using the 'scale' parameter using 32-bit scaling to +/-2147483647.0 counts.
		/// </para>
		/// </remarks>
		public static IQData IQ_Key_Convert32(int[] data, IQDataKey iqDataKey, int numIQ, float scale)
		{
			if (numIQ <= 0)
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

			double recoveredTag, recoveredKey;
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			Utility.CheckError(Imports.afLteTddDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
			return new IQData(iData, qData, recoveredTag, recoveredKey);
		}

		/// <summary>
		/// Gets the error message from the specified error code.
		/// </summary>
		/// <param name="nErrorCode">The error code.</param>
		/// <returns>The error message string.</returns>
		/// <remarks>
		/// <para>
		/// The cached instance of the analysis library must be loaded prior to this
		/// function being called.
		/// </para>
		/// </remarks>
		public static string GetErrorMsg(LteTddError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// Gets the error message from the specified error code.
		/// </summary>
		/// <param name="nErrorCode">The error code.</param>
		/// <returns>The error message string.</returns>
		/// <remarks>
		/// <para>
		/// The cached instance of the analysis library must be loaded prior to this
		/// function being called.
		/// </para>
		/// </remarks>
		public static string GetErrorMsg(MeasError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>
		/// Gets the error message from the specified error code.
		/// </summary>
		/// <param name="nErrorCode">The error code.</param>
		/// <returns>The error message string.</returns>
		/// <remarks>
		/// <para>
		/// The cached instance of the analysis library must be loaded prior to this
		/// function being called.
		/// </para>
		/// </remarks>
		public static string GetErrorMsg(int nErrorCode)
		{
			if (!Utility.DllLoaded)
				throw new AnalysisException("Analysis Library DLL not loaded");
			int errorMessageLength;
			Utility.CheckError(Imports.afLteTddDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out errorMessageLength));
			StringBuilder errorMessage = new StringBuilder(errorMessageLength + 1);
			Utility.CheckError(Imports.afLteTddDll_GetErrorMsg(IntPtr.Zero, nErrorCode, errorMessage, errorMessageLength));
			return errorMessage.ToString();
		}

		/// <summary>
		/// Used while an error is already being reported, so it never throws: any failure falls
		/// back to the plain numeric text.
		/// </summary>
		internal static string GetErrorMsgInternal(int nErrorCode)
		{
			if (Utility.DllLoaded)
			{
				int errorMessageLength;
				if (Imports.afLteTddDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out errorMessageLength) >= 0)
				{
					StringBuilder errorMessage = new StringBuilder(errorMessageLength + 1);
					if (Imports.afLteTddDll_GetErrorMsg(IntPtr.Zero, nErrorCode, errorMessage, errorMessageLength) >= 0)
						return errorMessage.ToString();
				}
			}
			return string.Format("Error Code: {0}", nErrorCode);
		}

		private LteTddConfiguration configuration = null;
		/// <summary>
		/// Gets the LteTddConfiguration class.
		/// </summary>
		public LteTddConfiguration Configuration
		{
			get
			{
				if (configuration == null)
					configuration = new LteTddConfiguration(Handle);
				return configuration;
			}
		}

		private LteTddResults results = null;
		/// <summary>
		/// Gets the LteTddResults class.
		/// </summary>
		public LteTddResults Results
		{
			get
			{
				if (results == null)
					results = new LteTddResults(Configuration, Handle);
				return results;
			}
		}
	}
}
