/*
 * Wraps a native TD-SCDMA bit error rate analysis library for .NET. Utility loads the library once
 * per process and can check its version, Imports declares the native entry points, and TdscdmaBer
 * and TdscdmaBerConfiguration expose them as methods and properties. Every native call returns an
 * int status that goes through Utility.CheckError, which turns negative codes into exceptions. A
 * TdscdmaBer constructor must run first: it loads the library and creates the native object whose
 * handle is shared by its instance methods and by the Configuration and Results objects it creates
 * lazily. The static IQ key helpers work only on the arrays and tag and key values they are given.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>Analysis Library DLL loader class
    /// </summary>
    internal class Utility
    {
        /// <summary>
        /// Process-wide handle from LoadLibrary. IntPtr.Zero means nothing is loaded, or that the
        /// handle was cleared after a failed version check; DllLoaded reports on this value.
        /// </summary>
        static private IntPtr dllHandle = IntPtr.Zero;

        public Utility() { }

        /// <summary>
        /// Windows loader entry point. It returns IntPtr.Zero when the module cannot be found or
        /// loaded, and that value is checked after both calls below.
        /// </summary>
        [DllImport("Kernel32.dll")]
        static extern private IntPtr LoadLibrary(string path);

        /// <summary>
        /// Load DLL and check version
        /// </summary>
        public static void LoadDLL(string path, Version version)
        {
            // A second TdscdmaBer construction skips both loading and the version check, so a
            // version passed after the first successful load is never compared.
            if (dllHandle != IntPtr.Zero)
                return; // Load the DLL once only

            if (path == null)
            {
                // With no path given, the bare file name is resolved by the Windows search order,
                // and the same name appears in the exception message if loading fails.
                path = "afTdscdmaBerDll.dll";	// in our apps dir
                dllHandle = LoadLibrary(path);
            }
            else
            {
                // Loading the module here, before any import is called, lets the DllImport
                // declarations in Imports, which name only the file, bind to the module already in
                // the process.
                dllHandle = LoadLibrary(path);
            }

            if (dllHandle == IntPtr.Zero)
            {
                // The handle is still zero at this point, so a later construction attempts the
                // load again.
                throw new AnalysisException(string.Format("Cannot load {0}", path));
            }

            if (version != null)
            {
                // Check the version of the actuall DLL file
                int[] dllVersion = new int[4];
                // The four ints are major, minor, build and revision, in the order used to build
                // actualVersion below.
                int err = Imports.afTdscdmaBerDll_GetVersion(dllVersion);
                // Clearing the handle before CheckError throws makes DllLoaded false. The
                // exception text then comes from the fallback in GetErrorMsgInternal, and a later
                // LoadDLL call tries to load again. Only the stored handle is reset; the module is
                // not released here.
                if (err < 0) dllHandle = IntPtr.Zero;
                CheckError(err);

                bool ok = true;
                if (version.Major > dllVersion[0])
                    ok = false;
                else if (version.Major == dllVersion[0])
                {
                    if (version.Minor > dllVersion[1])
                        ok = false;
                    else if (version.Minor == dllVersion[1])
                    {
                        // A required Build below the library's Build passes without looking at
                        // Revision.
                        if (version.Build > dllVersion[2])
                            ok = false;
                        else if (version.Build == dllVersion[2])
                        {
                            // Version.Revision is -1 when the Version was built with fewer than
                            // four parts, so any loaded revision satisfies it.
                            if ( version.Revision > dllVersion[3])
                                ok = false;
                            else if (version.Revision == dllVersion[3])
                            {
                                // this is the current version
                            }
                        }
                    }
                }

                // For a library that is too old, the handle is cleared so DllLoaded stays false.
                // The message shows both the four-part version found and the version that was
                // asked for.
                if (!ok)
                {
                    dllHandle = IntPtr.Zero;
                    Version actualVersion = new Version(dllVersion[0], dllVersion[1], dllVersion[2], dllVersion[3]);
                    throw new AnalysisException(string.Format("Version {0} is less than required: {1}", actualVersion, version));
                }
            }
        }

        /// <summary>
        /// Determines if an error code is the result of a failure, then throws the
        /// appropriate exception. Codes at or below -16384 are TdscdmaBer errors,
        /// other negative codes are general measurement errors.
        /// </summary>
        public static void CheckError( int err )
        {
            // Zero and positive codes count as success and return at once. Example: -16390 throws
            // TdscdmaBerErrorException, while -5 throws AnalysisErrorException with text looked up
            // through GetErrorMsgInternal.
            if (err >= 0)
                return;
            // Codes at or below -16384 map to TdscdmaBerError. All other negative
            // codes map to MeasError, and their text is fetched without throwing.
            if (err <= -16384)
                throw new TdscdmaBerErrorException((TdscdmaBerError)err);
            else
                throw new AnalysisErrorException((MeasError)err, TdscdmaBer.GetErrorMsgInternal(err));
        }

        /// <summary>
        /// True once a load has succeeded and has not been cleared by a failed version check.
        /// GetErrorMsg and GetErrorMsgInternal test it before calling into the library.
        /// </summary>
        internal static bool DllLoaded
        {
            get { return dllHandle != IntPtr.Zero; }
        }

    }


    /// <summary>Analysis Library DLL import class
    /// </summary>
    internal class Imports
    {
        public Imports() { }

        #region Dll Handling

        /// <summary>
        /// Creates a native analysis object and writes its handle to ptrID. The TdscdmaBer
        /// constructor stores that handle and passes it as nID to the per-object calls.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// Takes a handle of the kind written by CreateObject.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_DestroyObject(IntPtr nID);

        /// <summary>
        /// SizeConst = 4 makes the marshaller copy back four ints, so the array must have at least
        /// four elements; both callers here allocate exactly four.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)]
			int[] version);

        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_Analyse(IntPtr nID,
            TdscdmaBerMeasurement nMeasurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData,
            int nNumIQ);

        /// <summary>
        /// Same layout as Analyse, with nOffset after the count; the count and the offset into the
        /// arrays are passed separately.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_AnalyseWithOffset(IntPtr nID,
            TdscdmaBerMeasurement nMeasurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData,
            int nNumIQ,
            int nOffset);

        /// <summary>
        /// numIQ at index 4 sizes both arrays. analyseOffset and analyseNumber select a range
        /// within them, and tag and key go along with the data as the caller gave them.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_AnalyseIQ(IntPtr nID,
            TdscdmaBerMeasurement measurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData,
            int numIQ,
            int analyseOffset,
            int analyseNumber,
            double tag,
            double key);

        /// <summary>
        /// Index 2 is numIQ. Given a data set's tag and key and a subset range, the library writes
        /// the subset's tag and key to newTag and newKey.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_IQ_Subset_Key_Get(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrQData,
            int numIQ,
            double tag,
            double key,
            int subsetOffset,
            int subsetNumber,
            out double newTag,
            out double newKey);

        /// <summary>
        /// Each pair of arrays has its own count, at index 2 for the first set and index 7 for the
        /// second, so the two sets may differ in length.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_IQ_MergedSet_Key_Get(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrIData1,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrQData1,
            int numIQ1,
            double tag1,
            double key1,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] ptrIData2,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] ptrQData2,
            int numIQ2,
            double tag2,
            double key2,
            out double newTag,
            out double newKey);

        /// <summary>
        /// dataLength at index 1 sizes the raw input, and numIQ at index 6 sizes both output
        /// buffers. The library fills those buffers, and they are copied back because they are
        /// marked Out.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_IQ_Key_Convert16(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] short[] data,
            int dataLength,
            double tag,
            double key,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer,
            int numIQ,
            float scale,
            out double newTag,
            out double newKey);

        /// <summary>
        /// Same layout as Convert16, except that the raw samples are 32-bit integers.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_IQ_Key_Convert32(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Int32[] data,
            int dataLength,
            double tag,
            double key,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer,
            int numIQ,
            float scale,
            out double newTag,
            out double newKey);


        /// <summary>
        /// Reports the length of an error code's message, so the caller can size a buffer before
        /// fetching the text with GetErrorMsg.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);
        /// <summary>
        /// CharSet.Ansi makes the StringBuilder travel as a single-byte character buffer of
        /// nBufferSize characters.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll", CharSet = CharSet.Ansi)]
        public static extern int afTdscdmaBerDll_GetErrorMsg(IntPtr nID, int nErrorCode, 
			StringBuilder ptrBuffer,
            int nBufferSize);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_GetMinSamplingFreq(IntPtr nID, TdscdmaBerMeasurement measurements, out double sampFreq);
        /// <summary>
        /// The Set and Get pairs from here on each write or read one setting of the native object.
        /// Every Get returns its value through an out parameter, and the int return stays a status
        /// code.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_SamplingFreq_Set(IntPtr nID, double sampFreq);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_RecommendedIQCaptureSize_Get(IntPtr nID, out int nIqCaptureSize);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_BasicMidambleCode_Set(IntPtr nID, int basicMidambleCode);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_BasicMidambleCode_Get(IntPtr nID, out int basicMidambleCode);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_RefDataPatternType_Set(IntPtr nID, BitPattern refPatternType);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_RefDataPatternType_Get(IntPtr nID, out BitPattern refPatternType);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_NumBitsToAnalyse_Set(IntPtr nID, int numBits);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_NumBitsToAnalyse_Get(IntPtr nID, out int numBits);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_Burst_RisingEdge_Threshold_Set(IntPtr nID, float fThreshold);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_Burst_RisingEdge_Threshold_Get(IntPtr nID, out float fThreshold);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_Burst_FallingEdge_Threshold_Set(IntPtr nID, float fThreshold);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_Burst_FallingEdge_Threshold_Get(IntPtr nID, out float fThreshold);
        /// <summary>
        /// These Get calls read counts and error rates from the object; they have no Set
        /// counterparts.
        /// </summary>
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_NumBitsAnalysed_Get(IntPtr nID, out int numBitsAnalysed);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_NumBlocksAnalysed_Get(IntPtr nID, out int numBlocksAnalysed);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_NumErrorBits_Get(IntPtr nID, out int numErrorBits);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_NumErrorBlocks_Get(IntPtr nID, out int numErrorBlocks);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_BitErrorRate_Get(IntPtr nID, out float fBer);
        [DllImport("afTdscdmaBerDll.dll")]
        public static extern int afTdscdmaBerDll_BlockErrorRate_Get(IntPtr nID, out float fBler);

        #endregion

    }


    /// <summary>Analysis Library .Net interface class
    /// </summary>
    public class TdscdmaBer : TdscdmaBerBase
    {
        #region Class Methods

		/// <summary>Initializes the Analysis Library DLL
		/// </summary>
        public TdscdmaBer()
            : this(null, null) { }

		/// <summary>Initializes the Analysis Library DLL with the specified DLL path name
		/// </summary>
        public TdscdmaBer(string path)
            : this(path, null) { }

		/// <summary>Initializes the Analysis Library DLL with the specified DLL version
		/// </summary>
        /// <param name="version">Version of DLL</param>
        public TdscdmaBer(Version version)
            : this(null, version) { }

		/// <summary>Initializes the Analysis Library DLL with the specified DLL path name and version
		/// </summary>
        /// <param name="path">Path to DLL</param>
        /// <param name="version">Version of DLL</param>
        public TdscdmaBer(string path, Version version)
            : base(IntPtr.Zero)
        {
            // Loading comes before CreateObject because CreateObject is the first call into the
            // library, and the version check can reject the library before any object exists.
            Utility.LoadDLL(path, version);
			IntPtr ptrID;
			// If creation fails, CheckError throws before SetHandle, and the caller gets no
			// instance.
			Utility.CheckError(Imports.afTdscdmaBerDll_CreateObject(out ptrID));
            // The handle is stored through the base type, so Handle, Configuration and Results all
            // refer to the same native object.
            SetHandle(ptrID);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Allows the version of the Analysis Library to be determined
        /// </summary>
		public Version GetVersion()
		{
            // Four ints match the SizeConst of the import. Unlike LoadDLL, this reads the loaded
            // library's version without comparing it to anything.
            int[] version = new int[4];
			Utility.CheckError(Imports.afTdscdmaBerDll_GetVersion(version));
			return new Version(version[0], version[1], version[2], version[3]);
		}


		/// <summary> This method performs TDSCDMA BER measurements on a set of I-Q data captured 
        /// from a real-world TDSCDMA signal. 
		/// </summary>
        /// <param name="nMeasurements">List of measurement </param>
        /// <param name="iData">In phase (I) data.</param>
        /// <param name="qData">Quadrature(Q) data.</param>
		public void Analyse( 
            TdscdmaBerMeasurement nMeasurements,
            float[] iData, float[] qData)
		{
            Utility.CheckError(Imports.afTdscdmaBerDll_Analyse(Handle, nMeasurements, iData, qData, iData.Length));
		}

        public void Analyse(
            TdscdmaBerMeasurement nMeasurements,
            float[] iData, float[] qData, int offset)
        {
            Utility.CheckError(Imports.afTdscdmaBerDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, iData.Length, offset));
        }

        public void Analyse(
            TdscdmaBerMeasurement nMeasurements,
            float[] iData, float[] qData, int offset, int length)
        {
            // Example: with 1000 samples, offset 200 and length 500, the check passes because 700
            // <= 1000. The library then receives 700 as the count with offset 200, covering
            // samples 200 to 699. Offset 600 with length 500 gives 1100 and throws.
            if (length+offset > iData.Length)
            {
                // This error is raised before any native call.
                throw new AnalysisErrorException(MeasError.InvalidInputParameter);
            }
            else
            {
                Utility.CheckError(Imports.afTdscdmaBerDll_AnalyseWithOffset(Handle, nMeasurements, iData, qData, length+offset, offset));
            }
        }

        public void AnalyseIQ(
            TdscdmaBerMeasurement measurements,
            float[] iData,
            float[] qData,
            int analyseOffset,
            int analyseNumber,
            double tag,
            double key)
        {
            // The count is iData.Length. analyseOffset and analyseNumber choose the slice to
            // analyse, and tag and key pass through unchanged.
            Utility.CheckError(Imports.afTdscdmaBerDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, tag, key));
        }

        public void AnalyseIQ(
            TdscdmaBerMeasurement measurements,
            float[] iData,
            float[] qData,
            int analyseOffset,
            int analyseNumber,
            IQDataKey iqDataKey)
        {
            // Same call as the overload above, with tag and key read from an IQDataKey.
            Utility.CheckError(Imports.afTdscdmaBerDll_AnalyseIQ(Handle, measurements, iData, qData, iData.Length, analyseOffset, analyseNumber, iqDataKey.Tag, iqDataKey.Key));
        }

        public void AnalyseIQ(
            TdscdmaBerMeasurement measurements,
            IQData iqData,
            int analyseOffset,
            int analyseNumber)
        {
            Utility.CheckError(Imports.afTdscdmaBerDll_AnalyseIQ(Handle, measurements,
                                                                    iqData.IData, iqData.QData, iqData.IData.Length,
                                                                    analyseOffset, analyseNumber,
                                                                    iqData.IQDataKey.Tag, iqData.IQDataKey.Key));
        }

        public static Analysis.Common.IQDataKey IQ_Subset_Key_Get(
        float[] iData,
        float[] qData,
        double tag,
        double key,
        int subsetOffset,
        int subsetNumber
        )
        {
            double newTag;
            double newKey;
            // This static call uses no object handle. The library returns the key for a slice of a
            // keyed data set, and that pair is wrapped in a new IQDataKey.
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Subset_Key_Get(iData, qData, iData.Length, tag, key, subsetOffset, subsetNumber, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Analysis.Common.IQDataKey IQ_Subset_Key_Get(
        float[] iData,
        float[] qData,
        IQDataKey iqDataKey,
        int subsetOffset,
        int subsetNumber
        )
        {
            double newTag;
            double newKey;
            // Same as the overload above, with the input tag and key taken from an IQDataKey.
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Subset_Key_Get(iData, qData, iData.Length, iqDataKey.Tag, iqDataKey.Key, subsetOffset, subsetNumber, out newTag, out newKey));

            return new Common.IQDataKey(newTag, newKey);
        }

        public static Analysis.Common.IQDataKey IQ_Subset_Key_Get(
        IQData iqData,
        int subsetOffset,
        int subsetNumber
        )
        {
            double newTag;
            double newKey;
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Subset_Key_Get(iqData.IData, iqData.QData,
                                                                         iqData.IData.Length,
                                                                         iqData.IQDataKey.Tag, iqData.IQDataKey.Key,
                                                                         subsetOffset, subsetNumber,
                                                                         out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        public static Analysis.Common.IQDataKey IQ_MergedSet_Key_Get(
            float[] iData1,
            float[] qData1,
            double tag1,
            double key1,
            float[] iData2,
            float[] qData2,
            double tag2,
            double key2
        )
        {
            double newTag;
            double newKey;
            // Each set is described by its own arrays, its own count and its own key pair. The
            // library returns a single tag and key for the merged set.
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_MergedSet_Key_Get(
                iData1, qData1, iData1.Length, tag1, key1,
                iData2, qData2, iData2.Length, tag2, key2,
                out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        public static Analysis.Common.IQDataKey IQ_MergedSet_Key_Get(
            float[] iData1,
            float[] qData1,
            IQDataKey iqDataKey1,
            float[] iData2,
            float[] qData2,
            IQDataKey iqDataKey2
        )
        {
            double newTag;
            double newKey;
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_MergedSet_Key_Get(
                iData1, qData1, iData1.Length, iqDataKey1.Tag, iqDataKey1.Key,
                iData2, qData2, iData2.Length, iqDataKey2.Tag, iqDataKey2.Key,
                out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        public static Analysis.Common.IQDataKey IQ_MergedSet_Key_Get(IQData iqData1, IQData iqData2)
        {
            double newTag;
            double newKey;
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_MergedSet_Key_Get(
                iqData1.IData, iqData1.QData, iqData1.IData.Length, iqData1.IQDataKey.Tag, iqData1.IQDataKey.Key,
                iqData2.IData, iqData2.QData, iqData2.IData.Length, iqData2.IQDataKey.Tag, iqData2.IQDataKey.Key,
                out newTag, out newKey));
            return new Common.IQDataKey(newTag, newKey);
        }

        public static Analysis.Common.IQData IQ_Key_Convert16(
            short[] data,
            double tag,
            double key,
            int numIQ,
            float scale)
        {
            // A size of zero or less is refused before allocation with an AnalysisException rather
            // than a library error code; numIQ 0, for example, throws here.
            if (numIQ <= 0)
            {
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            double newTag;
            double newKey;

            // The output buffers are sized by numIQ, not by data.Length, and their length is what
            // the library is told it may fill.
            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];

            // data.Length goes in as the raw sample count, and iBuffer.Length, which equals numIQ,
            // goes in as the output size.
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Key_Convert16(data, data.Length, tag, key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));

            // The filled buffers and the new tag and key are returned together as one IQData.
            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }

        public static Analysis.Common.IQData IQ_Key_Convert16(
            short[] data,
            IQDataKey iqDataKey,
            int numIQ,
            float scale)
        {
            if (numIQ <= 0)
            {
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            double newTag;
            double newKey;

            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];

            // Same flow as the overload above, with the input key read from an IQDataKey.
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Key_Convert16(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));

            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }

        public static Analysis.Common.IQData IQ_Key_Convert32(
            int[] data,
            double tag,
            double key,
            int numIQ,
            float scale)
        {
            if (numIQ <= 0)
            {
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            double newTag;
            double newKey;

            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];

            // Same flow as IQ_Key_Convert16, with 32-bit raw input.
            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Key_Convert32(data, data.Length, tag, key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));

            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }

        public static Analysis.Common.IQData IQ_Key_Convert32(
            int[] data,
            IQDataKey iqDataKey,
            int numIQ,
            float scale)
        {
            if (numIQ <= 0)
            {
                throw new AnalysisException(string.Format("Invalid value for I-Q data set size ({0})", numIQ));
            }
            double newTag;
            double newKey;

            float[] iBuffer = new float[numIQ];
            float[] qBuffer = new float[numIQ];

            Utility.CheckError(Imports.afTdscdmaBerDll_IQ_Key_Convert32(data, data.Length, iqDataKey.Tag, iqDataKey.Key, iBuffer, qBuffer, iBuffer.Length, scale, out newTag, out newKey));

            return new Common.IQData(iBuffer, qBuffer, newTag, newKey);
        }


        /// <summary>
        /// returns string associated with the specified error number
        /// </summary>
		static public string GetErrorMsg(TdscdmaBerError nErrorCode)
        {
            // The enum overloads cast to the int code, so TdscdmaBerError and MeasError values
            // share one lookup.
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>
        /// returns string associated with the specified error number
        /// </summary>
        static public string GetErrorMsg(MeasError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }
        /// <summary>
        /// returns string associated with the specified error number
        /// </summary>
        static public string GetErrorMsg(int nErrorCode)
		{
			// Unlike GetErrorMsgInternal, this throws when the library is not loaded instead of
			// returning fallback text.
			if (! Utility.DllLoaded)
				throw new AnalysisException("Analysis Library DLL not loaded");

			StringBuilder builder;
			int length;
			// IntPtr.Zero is passed in place of an object handle, so this static method needs no
			// TdscdmaBer instance.
			Utility.CheckError(Imports.afTdscdmaBerDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out length));
			// The capacity is length plus one; the library is then told the buffer size is length.
			builder = new StringBuilder(length + 1);
			// A failure of either call goes through CheckError. For codes above -16384, CheckError
			// calls GetErrorMsgInternal, not this method, so a failed lookup does not recurse.
			Utility.CheckError(Imports.afTdscdmaBerDll_GetErrorMsg(IntPtr.Zero, nErrorCode, builder, length));
			return builder.ToString();
		}

        // does not thow exception, since it is called from error contructors
        static internal string GetErrorMsgInternal(int nErrorCode)
        {
            // Each step checks its status and falls through to the generic text on any failure.
            // Without a loaded library, code -5 gives "Error Code: -5".
            if (Utility.DllLoaded)
            {
                int length;
                int rc;
                rc = Imports.afTdscdmaBerDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out length);
                if (rc >= 0)
                {
                    StringBuilder builder = new StringBuilder(length + 1);
                    rc = Imports.afTdscdmaBerDll_GetErrorMsg(IntPtr.Zero, nErrorCode, builder, length);
                    if (rc >= 0)
                    {
                        return builder.ToString();
                    }
                }
            }
            return String.Format("Error Code: {0}", nErrorCode);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Access to TdscdmaBer Configuration
        /// </summary>
        public TdscdmaBerConfiguration Configuration
        {
            get
            {
                // Created on first access and then reused. It wraps the same handle, so settings
                // made through it change the object this instance analyses with.
                if (configuration == null)
                {
                    configuration = new TdscdmaBerConfiguration(Handle);
                }

                return configuration;
            }
        }

        /// <summary>
        /// Access to most recent TdscdmaBer Results
        /// </summary>
        public TdscdmaBerResults Results
        {
            get
            {
                if (results == null)
                {
                    // Built on first access from Configuration, which is created first if needed,
                    // together with the same handle.
                    results = new TdscdmaBerResults(Configuration, Handle);
                }

                return results;
            }
        }

        #endregion

        /// <summary>
        /// Set lazily by the two properties above; both stay null until first read.
        /// </summary>
        private TdscdmaBerConfiguration configuration = null;
        private TdscdmaBerResults results = null;
    };

    /// <summary>
    /// Configuration view of a native object created by TdscdmaBer. Its constructor is internal,
    /// and TdscdmaBer.Configuration builds it with that instance's handle.
    /// </summary>
    public class TdscdmaBerConfiguration : TdscdmaBerBase
    {

        internal TdscdmaBerConfiguration(IntPtr objectHandle)
            : base(objectHandle) { }

        #region TdscdmaBer Method

        public void GetMinSamplingFreq( TdscdmaBerMeasurement  measurements,
		    out double sampFreq)
        {
            // A negative status throws through CheckError; otherwise sampFreq holds the minimum
            // sampling frequency the library reports for the chosen measurements.
            Utility.CheckError(Imports.afTdscdmaBerDll_GetMinSamplingFreq(Handle, measurements, out sampFreq));
        }
        #endregion

        #region TdscdmaBer Properties

        /// <summary>
        /// Gets or sets the sampling frequency of the I-Q measure.
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                double sampFreq;
                // Each accessor in this class is one native call on the shared handle, so nothing
                // is cached on the .NET side. Every read returns the library's current value, and
                // any rejected write surfaces through CheckError.
                Utility.CheckError(Imports.afTdscdmaBerDll_SamplingFreq_Get(Handle, out sampFreq));
                return sampFreq;
            }
            set
            {
                Utility.CheckError(Imports.afTdscdmaBerDll_SamplingFreq_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read-only, because only a Get import exists for this value.
        /// </summary>
        public int RecommendedIQCaptureSize
        {
            get
            {
                int nIqCaptureSize;
                Utility.CheckError(Imports.afTdscdmaBerDll_RecommendedIQCaptureSize_Get(Handle, out nIqCaptureSize));
                return nIqCaptureSize;
            }
        }

        /// <summary>
        /// Gets or sets the basic midamble code
        /// </summary>
        public int BasicMidambleCode
        {
            get
            {
                int basicMidambleCode;
                Utility.CheckError(Imports.afTdscdmaBerDll_BasicMidambleCode_Get(Handle, out basicMidambleCode));
                return basicMidambleCode;
            }
            set
            {
                Utility.CheckError(Imports.afTdscdmaBerDll_BasicMidambleCode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the reference data pattern type
        /// </summary>
        public BitPattern RefDataPatternType
        {
            get
            {
                BitPattern refPatternType;
                // BitPattern crosses the native boundary as its underlying integer in both
                // directions.
                Utility.CheckError(Imports.afTdscdmaBerDll_RefDataPatternType_Get(Handle, out refPatternType));
                return refPatternType;
            }
            set
            {
                Utility.CheckError(Imports.afTdscdmaBerDll_RefDataPatternType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the number of data bits to be analyzed
        /// </summary>
        public int NumBitsToAnalyse
        {
            get
            {
                int numBits;
                Utility.CheckError(Imports.afTdscdmaBerDll_NumBitsToAnalyse_Get(Handle, out numBits));
                return numBits;
            }
            set
            {
                // The value is handed to the library as is; any range rule comes from the status
                // code it returns.
                Utility.CheckError(Imports.afTdscdmaBerDll_NumBitsToAnalyse_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the threshold used by the burst rising edge detection algorithm.
        /// </summary>
        public float BurstRisingEdgeThreshold
        {
            get
            {
                float fThreshold;
                Utility.CheckError(Imports.afTdscdmaBerDll_Burst_RisingEdge_Threshold_Get(Handle, out fThreshold));
                return fThreshold;
            }
            set
            {
                Utility.CheckError(Imports.afTdscdmaBerDll_Burst_RisingEdge_Threshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the threshold used by the burst falling edge detection algorithm.
        /// </summary>
        public float BurstFallingEdgeThreshold
        {
            get
            {
                float fThreshold;
                Utility.CheckError(Imports.afTdscdmaBerDll_Burst_FallingEdge_Threshold_Get(Handle, out fThreshold));
                return fThreshold;
            }
            set
            {
                Utility.CheckError(Imports.afTdscdmaBerDll_Burst_FallingEdge_Threshold_Set(Handle, value));
            }
        }

        #endregion

    }
}
