using System;
using System.Text;

namespace Fenmenia.PXI.Analysis
{
	using Common;

	/// <summary>
	/// The Tdscdma class represents the Analysis Library Tdscdma DLL.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Before using a instance of this class, it should be tested for a valid
	/// <see cref="TdscdmaBase.Handle"/> by calling <see cref="TdscdmaBase.IsInvalid"/>.
	/// </para>
	/// </remarks>
	public class Tdscdma : TdscdmaBase
	{
		/// <summary>
		/// Initializes a new instance of the Tdscdma class.
		/// </summary>
		public Tdscdma() : this((string)null, (Version)null) { }

		/// <summary>
		/// Initializes a new instance of the Tdscdma class from the specified DLL path.
		/// </summary>
		/// <param name="path">The path of the DLL.</param>
		public Tdscdma(string path) : this(path, (Version)null) { }

		/// <summary>
		/// Initializes a new instance of the Tdscdma class from the specified DLL version.
		/// </summary>
		/// <param name="version">The version of the required DLL.</param>
		public Tdscdma(Version version) : this((string)null, version) { }

		/// <summary>
		/// Initializes a new instance of the Tdscdma class from the specified DLL path and version.
		/// </summary>
		/// <param name="path">The path of the DLL.</param>
		/// <param name="version">The version of the required DLL.</param>
		public Tdscdma(string path, Version version) : base(IntPtr.Zero)
		{
			// The DLL has to be loaded before any import is called, so this must come before the
			// native object is created.
			Utility.LoadDLL(path, version);
			IntPtr tdscdmaHandle;
			// CheckError throws on a failing native code, so SetHandle is never reached and the
			// instance keeps the zero handle passed to the base constructor.
			Utility.CheckError(Imports.afTdscdmaDll_CreateObject(out tdscdmaHandle));
			// From here on every call on this instance passes this handle to the native library.
			SetHandle(tdscdmaHandle);
		}

		/// <summary>
		/// Gets the version from the DLL.
		/// </summary>
		/// <returns>The DLL version.</returns>
		public Version GetVersion()
		{
			// The native call fills exactly four integers, which become the major, minor, build
			// and revision fields in that order.
			int[] version = new int[4];
			Utility.CheckError(Imports.afTdscdmaDll_GetVersion(version));
			return new Version(version[0], version[1], version[2], version[3]);
		}

		/// <summary>
		/// Invokes the Analyse method of the native DLL for the specified measurements.
		/// </summary>
		/// <param name="nMeasurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		public void Analyse(TdscdmaMeasurement nMeasurements, float[] iData, float[] qData)
		{
			// The sample count is taken from iData alone, so qData must be at least as long as
			// iData; nothing here checks that.
			Utility.CheckError(Imports.afTdscdmaDll_Analyse(this.Handle, nMeasurements, iData, qData, iData.Length));
		}

		/// <summary>
		/// Invokes the AnalyseWithOffset method of the native DLL for the specified measurements and offset.
		/// </summary>
		/// <param name="nMeasurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		/// <param name="offset">The offset.</param>
		public void Analyse(TdscdmaMeasurement nMeasurements, float[] iData, float[] qData, int offset)
		{
			// The whole iData length is passed as the count, and the offset is handed to the
			// native code without a range check here.
			Utility.CheckError(Imports.afTdscdmaDll_AnalyseWithOffset(this.Handle, nMeasurements, iData, qData, iData.Length, offset));
		}

		/// <summary>
		/// Invokes the AnalyseWithOffset method of the native DLL for the specified measurements, offset and length.
		/// </summary>
		/// <param name="nMeasurements">The measurements.</param>
		/// <param name="iData">The real part of the IQ data.</param>
		/// <param name="qData">The imaginary part of the IQ data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="length">The length.</param>
		public void Analyse(TdscdmaMeasurement nMeasurements, float[] iData, float[] qData, int offset, int length)
		{
			// The end of the analysed window is offset plus length, so for offset 100 and length
			// 400 iData needs at least 500 samples; a shorter array fails with InvalidInputParameter
			// before the native call.
			if (length + offset > iData.Length)
				throw new AnalysisErrorException(MeasError.InvalidInputParameter);
			// The count passed is the end index, not the length: offset 100 and length 400 pass
			// 500 and 100, matching the convention of the overload without a length.
			Utility.CheckError(Imports.afTdscdmaDll_AnalyseWithOffset(this.Handle, nMeasurements, iData, qData, length + offset, offset));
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
		public void AnalyseIQ(TdscdmaMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, double tag, double key)
		{
			// Tag and key describe the whole array, and the offset and number choose the part that
			// is analysed; the full iData length is always passed as the array size.
			Utility.CheckError(Imports.afTdscdmaDll_AnalyseIQ(this.Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, tag, key));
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
		public void AnalyseIQ(TdscdmaMeasurement measurements, float[] iData, float[] qData, int analyseOffset, int analyseNumber, IQDataKey iqDataKey)
		{
			Utility.CheckError(Imports.afTdscdmaDll_AnalyseIQ(this.Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
		}

		/// <summary>
		/// Invokes the AnalyseIQ method of the native DLL for the specified measurements, I and Q data arrays, analysis offset and number.
		/// </summary>
		/// <param name="measurements">The measurements.</param>
		/// <param name="iqData">The IQ data.</param>
		/// <param name="analyseOffset">The analyse offset.</param>
		/// <param name="analyseNumber">The analyse number.</param>
		public void AnalyseIQ(TdscdmaMeasurement measurements, IQData iqData, int analyseOffset, int analyseNumber)
		{
			// IQData supplies both arrays and its own key, so the three AnalyseIQ overloads reach
			// the same native call.
			Utility.CheckError(Imports.afTdscdmaDll_AnalyseIQ(this.Handle, measurements, iqData.IData, iqData.QData, iqData.IData.Length, analyseOffset, analyseNumber, iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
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
			// The native code derives a new tag and key for the subset starting at subsetOffset
			// with subsetNumber pairs, taking the parent key as input; the arrays themselves are
			// not copied here.
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out rtnTag, out rtnKey));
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
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out rtnTag, out rtnKey));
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
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData, iqData.IData.Length, iqData.IQDataKey.Tag, iqData.IQDataKey.Key, subsetOffset, subsetNumber, out rtnTag, out rtnKey));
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
			// Each set passes its own length and key; the result is one key describing both sets
			// together, so the order of the two sets is part of the input.
			Utility.CheckError(Imports.afTdscdmaDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, tag1, key1, iData2, qData2, iData2.Length, tag2, key2, out rtnTag, out rtnKey));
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
			Utility.CheckError(Imports.afTdscdmaDll_IQ_MergedSet_Key_Get(iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key, iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key, out rtnTag, out rtnKey));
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
			Utility.CheckError(Imports.afTdscdmaDll_IQ_MergedSet_Key_Get(iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key, iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key, out rtnTag, out rtnKey));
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
			// Zero or negative sizes are rejected before allocation, because new float[numIQ]
			// would throw on a negative size and a zero size gives nothing to convert.
			if (numIQ <= 0)
				throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));

			double recoveredTag, recoveredKey;
			// The output arrays are sized by numIQ, not by the key, so numIQ decides how many
			// pairs are converted even when the key describes more.
			float[] iData = new float[numIQ];
			float[] qData = new float[numIQ];
			// data.Length counts shorts, not I-Q pairs; the recovered tag and key come back from
			// the native code and are stored with the converted arrays.
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Key_Convert16(data, data.Length, tag, key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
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
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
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
			// Same as the 16-bit path, but data holds ints and the scale reference maps to the
			// 32-bit full-scale count.
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Key_Convert32(data, data.Length, tag, key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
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
			Utility.CheckError(Imports.afTdscdmaDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iData, qData, iData.Length, scale, out recoveredTag, out recoveredKey));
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
		public static string GetErrorMsg(TdscdmaError nErrorCode)
		{
			// Both enum overloads cast to int, so TdscdmaError and MeasError codes share one
			// lookup.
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
			// The lookup is static and uses no instance handle, so it needs the DLL loaded by an
			// earlier constructor call.
			if (!Utility.DllLoaded)
				throw new AnalysisException("Analysis Library DLL not loaded");
			int errorMessageLength;
			// IntPtr.Zero is passed in place of an object handle, since message lookup is not tied
			// to one instance.
			Utility.CheckError(Imports.afTdscdmaDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out errorMessageLength));
			// One extra character of capacity leaves room for the terminator the native side
			// writes after the message.
			StringBuilder errorMessage = new StringBuilder(errorMessageLength + 1);
			// A failure while fetching a message throws through CheckError, unlike
			// GetErrorMsgInternal.
			Utility.CheckError(Imports.afTdscdmaDll_GetErrorMsg(IntPtr.Zero, nErrorCode, errorMessage, errorMessageLength));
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
				// A negative return means failure, so only non-negative results go on to fetch the
				// text.
				if (Imports.afTdscdmaDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out errorMessageLength) >= 0)
				{
					StringBuilder errorMessage = new StringBuilder(errorMessageLength + 1);
					if (Imports.afTdscdmaDll_GetErrorMsg(IntPtr.Zero, nErrorCode, errorMessage, errorMessageLength) >= 0)
						return errorMessage.ToString();
				}
			}
			// Reached when the DLL is not loaded or either native call fails; for code -5 this
			// gives "Error Code: -5".
			return string.Format("Error Code: {0}", nErrorCode);
		}

		private TdscdmaConfiguration configuration = null;
		/// <summary>
		/// Gets the TdscdmaConfiguration class.
		/// </summary>
		public TdscdmaConfiguration Configuration
		{
			get
			{
				// Created lazily on first access and then reused, sharing this instance's handle;
				// it is not thread-safe.
				if (configuration == null)
					configuration = new TdscdmaConfiguration(Handle);
				return configuration;
			}
		}

		private TdscdmaResults results = null;
		/// <summary>
		/// Gets the TdscdmaResults class.
		/// </summary>
		public TdscdmaResults Results
		{
			get
			{
				if (results == null)
					results = new TdscdmaResults(Configuration, Handle);
				return results;
			}
		}
	}
}
