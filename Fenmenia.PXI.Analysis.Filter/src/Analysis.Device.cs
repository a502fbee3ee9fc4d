// **************************************************************************
// IMPORTANT NOTE
// DO NOT CHANGE
// This file was generated directly from a schema configuration.
// Changes to this file will be OVERWRITTEN if the file is regenerated 
// from the schema configuration.
// **************************************************************************
using System;

using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;
namespace Fenmenia.PXI.Analysis
{
     /// <summary>
     /// Process-wide helper holding the one native library handle that every Filter shares. LoadDLL
     /// fills the handle and DllLoaded reads it. CheckError turns the negative status codes
     /// returned by Imports calls into exceptions.
     /// </summary>
     internal class Utility
     {
       /// <summary>
       /// Direct Windows loader call. It lets a caller-supplied path be loaded before any Imports
       /// entry point is first invoked; those entries name the module only by file name.
       /// </summary>
       [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "LoadLibrary")]
       private static extern System.IntPtr LoadLibrary(string path);

       // load the DLL if it isn't already loaded
       public static void LoadDLL(string path, Version version)
       {
         // Once a handle is held, later calls return at once, so a path or version passed to a
         // second Filter constructor is ignored.
         if(dllHandle != System.IntPtr.Zero)
         {
           return;
         }
         // A null path falls back to the bare module file name, which the Windows loader then
         // looks for along its usual search order.
         if (path == null)
         {
           // use default
           path = "afFilterDll" + ".dll";
		   dllHandle = LoadLibrary(path);
         }
         else
         {
           dllHandle = LoadLibrary(path);
         }

         // LoadLibrary returns a zero handle when the load fails. The handle stays zero, so
         // DllLoaded remains false and a later call tries again.
         if(dllHandle == IntPtr.Zero)
         {
           string errorMsg = 
             string. Format("Cannot load {0}", path);
           // The message shows the path as given, or the default module name when the caller
           // passed null.
           throw new AnalysisException(errorMsg);
         }

         // With a null version no version check runs, and whatever library was loaded is accepted.
         if(version != null)
         {
           int[] verComponents = new int[4];
           // Fills the four slots in the order major, minor, build, revision. The call takes no
           // object id because no native object exists yet.
           int ret = Imports.afFilterDll_GetVersion(verComponents);
           
           
           // Clearing the handle before raising the error makes DllLoaded false. The next LoadDLL
           // call then loads and checks again instead of keeping a library whose version could not
           // be read.
           if (ret < 0) dllHandle = IntPtr.Zero;
           CheckError(ret);

           // compare specified with actual, and throw an error if the specified
           // version is higher
           bool match = true;
           if(version.Major > verComponents[0])
             match = false;
           else if(version.Major == verComponents[0])
           {
             if(version.Minor > verComponents[1])
               match = false;
             else if(version.Minor == verComponents[1])
             {
               // A Version built from only major and minor has Build and Revision of -1, which is
               // never greater than a reported component. Such a requirement therefore checks only
               // its first two parts.
               if(version.Build > verComponents[2])
                 match = false;
               else if(version.Build == verComponents[2])
               {
                 if(version.Revision > verComponents[3])
                   match = false;
                 else if(version.Revision == verComponents[3])
                   match = true;
               }
             }
           }
           // On failure the handle is cleared too, so DllLoaded reports false after the exception
           // and a retry with a lower requirement can load again.
           if(!match)
           {
             dllHandle = IntPtr.Zero;
             // the actual version was less than specified
             string errorMsg = 
             string. Format("Version {0} is less than required: " 
               + "{1}", 
               new Version(verComponents[0], verComponents[1],
                 verComponents[2], verComponents[3]), version);
             // The message shows the actual version first, then the required one.
             throw new AnalysisException(errorMsg);
           }
         }
       } // end of method LoadDLL

       /// <summary>
       /// Non-negative codes mean success and return quietly. Codes at or below
       /// InvalidMeasurementLengthSetting (-16384) belong to this filter's own range and become
       /// FilterErrorException; e.g. -16390 becomes ParameterOutOfRange. Any other negative code,
       /// such as -5, is cast to MeasError and wrapped with text from GetErrorMsgInternal.
       /// </summary>
       public static void CheckError(int err)
       {
         if(err >= 0)
           return;

         // calculate the error code base for this component
         if(err <= (int) FilterError.InvalidMeasurementLengthSetting)
           throw new FilterErrorException((FilterError) err);

         throw new AnalysisErrorException((MeasError) err, 
           Filter.GetErrorMsgInternal(err));
       }

       // all generated code uses this value to check the dll exists
       internal static bool DllLoaded
       {
         // True only between a successful LoadDLL and any later reset of the handle. GetErrorMsg
         // refuses to run while it is false.
         get
         {
           return dllHandle != System.IntPtr.Zero;
         }
       }
       /// <summary>
       /// Zero means not loaded. Being static, it is shared by all Filter instances in the process.
       /// </summary>
       private static System.IntPtr dllHandle = System.IntPtr.Zero;
     } // end of class Utility

     /// <summary>
     /// Raw entry points into the native filter library. Each returns an int status in which a
     /// negative value is an error code meant for Utility.CheckError. Values come back through out
     /// parameters or caller-allocated arrays, and the first IntPtr argument is the native object
     /// id from afFilterDll_CreateObject.
     /// </summary>
     internal class Imports
     {
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_CreateObject")]
         public static extern int afFilterDll_CreateObject(out System.IntPtr ptrID);

        /// <summary>
        /// Counterpart of afFilterDll_CreateObject, taking the same id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_DestroyObject")]
         public static extern int afFilterDll_DestroyObject(System.IntPtr nID);

        /// <summary>
        /// The caller must pass an array of at least four ints; SizeConst fixes the marshalled
        /// length at four.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_GetVersion")]
         public static extern int afFilterDll_GetVersion([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.I4, SizeParamIndex=0, SizeConst=4)] int[] version);

        /// <summary>
        /// Paired with afFilterDll_GetTraceData: the length reported here sizes both arrays passed
        /// to that call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_GetTraceDataLength")]
         public static extern int afFilterDll_GetTraceDataLength(System.IntPtr nID, FilterTraceData nTraceType, out int ptrLength);

        /// <summary>
        /// SizeParamIndex 4 ties both array lengths to nNumPoints, so the count passed must not
        /// exceed either array's length.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_GetTraceData")]
         public static extern int afFilterDll_GetTraceData(System.IntPtr nID, FilterTraceData nTraceType, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R8, SizeParamIndex=4)] double[] ptrX, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R8, SizeParamIndex=4)] double[] ptrY, int nNumPoints);

        /// <summary>
        /// Reports the message length for a code without needing an object, so callers pass
        /// IntPtr.Zero as the id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_GetErrorMsgLength")]
         public static extern int afFilterDll_GetErrorMsgLength(System.IntPtr nID, int nErrorCode, out int ptrLength);

        /// <summary>
        /// The buffer is filled in place; nBufferSize is the count obtained from
        /// afFilterDll_GetErrorMsgLength.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_GetErrorMsg")]
         public static extern int afFilterDll_GetErrorMsg(System.IntPtr nID, int nErrorCode, System.Text.StringBuilder ptrBuffer, int nBufferSize);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_MaxErrorMsgLength_Get")]
         public static extern int afFilterDll_MaxErrorMsgLength_Get(System.IntPtr nID, out int ptrLength);

        /// <summary>
        /// The per-object configuration setters and getters start here. Each Set/Get pair writes or
        /// reads one native setting of the object named by nID.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Blocksize_Set")]
         public static extern int afFilterDll_Blocksize_Set(System.IntPtr nID, int blocksize);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Blocksize_Get")]
         public static extern int afFilterDll_Blocksize_Get(System.IntPtr nID, out int blocksize);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_OSFactor_Set")]
         public static extern int afFilterDll_OSFactor_Set(System.IntPtr nID, float oSFactor);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_OSFactor_Get")]
         public static extern int afFilterDll_OSFactor_Get(System.IntPtr nID, out float oSFactor);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_SymbolRate_Set")]
         public static extern int afFilterDll_SymbolRate_Set(System.IntPtr nID, float symbolRate);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_SymbolRate_Get")]
         public static extern int afFilterDll_SymbolRate_Get(System.IntPtr nID, out float symbolRate);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_RollOffFactor_Set")]
         public static extern int afFilterDll_RollOffFactor_Set(System.IntPtr nID, float rollOffFactor);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_RollOffFactor_Get")]
         public static extern int afFilterDll_RollOffFactor_Get(System.IntPtr nID, out float rollOffFactor);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_MeasurementOffset_Set")]
         public static extern int afFilterDll_MeasurementOffset_Set(System.IntPtr nID, int measurementOffset);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_MeasurementOffset_Get")]
         public static extern int afFilterDll_MeasurementOffset_Get(System.IntPtr nID, out int measurementOffset);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_RfLevelCal_Set")]
         public static extern int afFilterDll_RfLevelCal_Set(System.IntPtr nID, float rfLevelCal);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_RfLevelCal_Get")]
         public static extern int afFilterDll_RfLevelCal_Get(System.IntPtr nID, out float rfLevelCal);

        /// <summary>
        /// FilterTypes is marshalled as its underlying int, so the enum's numbers must match the
        /// native library's.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_FilterType_Set")]
         public static extern int afFilterDll_FilterType_Set(System.IntPtr nID, FilterTypes type);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_FilterType_Get")]
         public static extern int afFilterDll_FilterType_Get(System.IntPtr nID, out FilterTypes type);

        /// <summary>
        /// SizeParamIndex 5 points at numSamples, which sets the marshalled length of all four
        /// arrays. The output arrays are allocated by the caller and written back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_ApplyFilter")]
         public static extern int afFilterDll_ApplyFilter(System.IntPtr nID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4, SizeParamIndex=5)] float[] dataInI, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4, SizeParamIndex=5)] float[] dataInQ, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4, SizeParamIndex=5)] float[] dataOutI, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4, SizeParamIndex=5)] float[] dataOutQ, int numSamples, int filterReset);

        /// <summary>
        /// Asks how many output samples the native side produces for a given input count, without
        /// filtering anything.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_GetNumOutputSamples")]
         public static extern int afFilterDll_GetNumOutputSamples(System.IntPtr nID, int inSamps, out int outSamps);

        /// <summary>
        /// The result getters read values held by the native object and take no inputs beyond the
        /// id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Results_AveragePower_Get")]
         public static extern int afFilterDll_Results_AveragePower_Get(System.IntPtr nID, out float averagePower);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Results_PeakPower_Get")]
         public static extern int afFilterDll_Results_PeakPower_Get(System.IntPtr nID, out float peakPower);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Results_NumberOfFilterCoeffs_Get")]
         public static extern int afFilterDll_Results_NumberOfFilterCoeffs_Get(System.IntPtr nID, out int numCoeffs);

        /// <summary>
        /// SizeParamIndex 2 ties the marshalled array length to numCoeffs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Results_GetFilterCoeffs")]
         public static extern int afFilterDll_Results_GetFilterCoeffs(System.IntPtr nID, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4, SizeParamIndex=2)] float[] filtCoeffs, int numCoeffs);

        [System.Runtime.InteropServices.DllImport("afFilterDll.dll", EntryPoint = "afFilterDll_Results_MinNumSamples_Get")]
         public static extern int afFilterDll_Results_MinNumSamples_Get(System.IntPtr nID, out int minSamps);

         } // end of class Imports
     // generated code for class Filter
     public class Filter : FilterBase
     {
       /// <summary>
       /// Convenience constructors that forward nulls, meaning the default module name and no
       /// version check.
       /// </summary>
       public Filter() : this(null, null){}
       public Filter(string path) : this(path, null){}
       public Filter(Version version) : this(null, version){}

       /// <summary>
       /// Wrappers over the same native handle. Both stay null until first accessed and are then
       /// reused.
       /// </summary>
       private FilterConfiguration configuration = null;
       private FilterResults results = null;

       /// <summary>
       /// Order matters here. The library must be loaded before afFilterDll_CreateObject can be
       /// called, and CheckError runs before SetHandle, so a failed creation throws before any id
       /// is stored. The base is given a zero handle first because the id exists only after the
       /// native call.
       /// </summary>
       public Filter(string path, Version version) : base(IntPtr.Zero)
       {
         // load the dll
         Utility.LoadDLL(path, version);
         
         // allocate memory
         System.IntPtr id;
         FilterError ret = (FilterError)
          Imports.afFilterDll_CreateObject(out id);
         Utility.CheckError((int) ret);
         SetHandle(id);
       }

       /// <summary>
       /// Reads the version of the library loaded now, which may be higher than the one requested
       /// at construction.
       /// </summary>
       public Version GetVersion()
       {
         int[] verComponents = new int[4];
         FilterError ret = (FilterError) 
           Imports.afFilterDll_GetVersion(verComponents);
         Utility.CheckError((int) ret);
         return new Version(verComponents[0],
           verComponents[1], verComponents[2], verComponents[3]);
       }

       /// <summary>
       /// Both enum overloads forward their numeric value to the int overload, so FilterError and
       /// MeasError codes share one lookup.
       /// </summary>
       public static string GetErrorMsg(FilterError nErrorCode)
       {
         return GetErrorMsg((int) nErrorCode);
       }
       public static string GetErrorMsg(MeasError nErrorCode)
       {
         return GetErrorMsg((int) nErrorCode);
       }
       /// <summary>
       /// Public lookup that throws if the library is not loaded and passes any native failure to
       /// CheckError. It first asks for the message length, then allocates a builder with one extra
       /// slot and fetches the text. For example, a length of 20 gives capacity 21 and a request
       /// for 20 characters.
       /// </summary>
       public static string GetErrorMsg(int nErrorCode)
       {
         if(!Utility.DllLoaded)
           throw new AnalysisException("Analysis Library DLL not loaded");
         int length = 0;
         FilterError ret = (FilterError) 
           Imports.afFilterDll_GetErrorMsgLength(System.IntPtr.Zero, 
             (int) nErrorCode, out length);
         Utility.CheckError((int) ret);
         System.Text.StringBuilder buffer 
           = new System.Text.StringBuilder(length+1);
         
         ret = (FilterError)
            Imports.afFilterDll_GetErrorMsg(System.IntPtr.Zero, 
             (int) nErrorCode, buffer, length);
         Utility.CheckError((int) ret);
          return buffer.ToString();
        }

         // called internally before the Measurement Definition Object
         // has been instantiated, to get an error message
         internal static string GetErrorMsgInternal(int nErrorCode)
         {
           // Variant used by CheckError that never calls CheckError itself, so a failing lookup
           // cannot raise a second error from inside error handling.
           if(Utility.DllLoaded)
           {
             // valid
             int length = 0;
             long ret = Imports.afFilterDll_GetErrorMsgLength(System.IntPtr.Zero, 
               nErrorCode, out length);
             if(ret >= 0)
             {
               System.Text.StringBuilder buffer 
                 = new System.Text.StringBuilder(length+1);
               ret = Imports.afFilterDll_GetErrorMsg(System.IntPtr.Zero, 
                 nErrorCode, buffer, length);
               if(ret >= 0)
               {
                 return buffer.ToString();
               }
             }
           }
           // Reached when the library is not loaded or either native call fails; e.g. code -5
           // gives "Error Code: -5".
           return "Error Code: " + nErrorCode;
         }

         /// <summary>
         /// Created on first access and cached, so every caller gets the same wrapper bound to this
         /// Filter's native object.
         /// </summary>
         public FilterConfiguration Configuration
         {
           get
           {
             if(configuration == null)
             {
               configuration = new FilterConfiguration(Handle);
             }
             return configuration;
           }
         }
         public FilterResults Results
         {
           get
           {
             // Forces Configuration into existence first, so Results holds the same configuration
             // instance the caller sees.
             if(results == null)
             {
               results = new FilterResults(Configuration, Handle);
             }
             return results;
           }
         }
     } // end of class Filter
     // generated code for class Configuration
     public class FilterConfiguration : FilterBase
     {
       /// <summary>
       /// Internal, so only Filter creates it. It wraps the Filter's existing handle rather than a
       /// new native object, so settings written here are the ones that object uses.
       /// </summary>
       internal FilterConfiguration(System.IntPtr objectHandle) 
         : base(objectHandle){} // end of constructor

       /// <summary>
       /// Each access is a native round trip with no caching. ApplyFilter reads this value to size
       /// its output arrays.
       /// </summary>
       public int Blocksize
       {
         get
           {
          int blocksize;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_Blocksize_Get(Handle, 
             out blocksize);
          Utility.CheckError((int) ret);
          return blocksize;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_Blocksize_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       /// <summary>
       /// The value is passed to the native side unchecked here. Any rejection comes back as a
       /// negative code that CheckError raises.
       /// </summary>
       public float OSFactor
       {
         get
           {
          float oSFactor;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_OSFactor_Get(Handle, 
             out oSFactor);
          Utility.CheckError((int) ret);
          return oSFactor;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_OSFactor_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       public float SymbolRate
       {
         get
           {
          float symbolRate;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_SymbolRate_Get(Handle, 
             out symbolRate);
          Utility.CheckError((int) ret);
          return symbolRate;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_SymbolRate_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       public float RollOffFactor
       {
         get
           {
          float rollOffFactor;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_RollOffFactor_Get(Handle, 
             out rollOffFactor);
          Utility.CheckError((int) ret);
          return rollOffFactor;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_RollOffFactor_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       /// <summary>
       /// An integer setting, unlike the float settings around it. A rejected value surfaces
       /// through CheckError like the others.
       /// </summary>
       public int MeasurementOffset
       {
         get
           {
          int measurementOffset;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_MeasurementOffset_Get(Handle, 
             out measurementOffset);
          Utility.CheckError((int) ret);
          return measurementOffset;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_MeasurementOffset_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       public float RfLevelCal
       {
         get
           {
          float rfLevelCal;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_RfLevelCal_Get(Handle, 
             out rfLevelCal);
          Utility.CheckError((int) ret);
          return rfLevelCal;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_RfLevelCal_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       /// <summary>
       /// Writes and reads the enum's raw number on the native object.
       /// </summary>
       public FilterTypes FilterType
       {
         get
           {
          FilterTypes type;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_FilterType_Get(Handle, 
             out type);
          Utility.CheckError((int) ret);
          return type;
         }
         set
         {
           FilterError ret = (FilterError)
             Imports.afFilterDll_FilterType_Set(Handle, 
             value);
            Utility.CheckError((int) ret);
         }
        }
       public void ApplyFilter(float[] dataInI, float[] dataInQ, 
         out float[] dataOutI, out float[] dataOutQ, int filterReset)
       {
         if(dataInI.Length != dataInQ.Length)
         {
           throw new AnalysisException(string.Format(
             "Array size mismatch between dataInQ and dataInI", 
             dataInQ));
         }
        // Blocksize is read from the native object at this moment, so changing it before this call
        // changes the output length.
        dataOutI = new float[Blocksize];
        dataOutQ = new float[Blocksize];
        FilterError ret = (FilterError) 
          Imports.afFilterDll_ApplyFilter(Handle, 
           dataInI, dataInQ, dataOutI, 
         dataOutQ, dataInI.Length, filterReset);
        Utility.CheckError((int) ret);
      }
       /// <summary>
       /// Lets a caller learn the native output count for inSamps samples before filtering.
       /// </summary>
       public void GetNumOutputSamples(int inSamps,out int outSamps)
       {
          FilterError ret = (FilterError) 
            Imports.afFilterDll_GetNumOutputSamples(Handle, 
             inSamps, out outSamps);
          Utility.CheckError((int) ret);
     }
     } // end of class FilterConfiguration
     // generated code for class FilterResults
     public class FilterResults : FilterBase
     {
     /// <summary>
     /// Kept from construction; Results is built with the same handle as this configuration.
     /// </summary>
     private FilterConfiguration configuration;
     internal FilterResults(FilterConfiguration config, System.IntPtr objectHandle) 
      : base(objectHandle)
      {
        configuration = config;
     } // end of constructor

     /// <summary>
     /// Makes two native calls: first the point count for the trace type, then both coordinate
     /// arrays at that size. A reported length of 0 allocates empty arrays before the second call.
     /// </summary>
     public TraceData GetTraceData(FilterTraceData nTraceType)
    {
         int length;
         FilterError ret = (FilterError) Imports.afFilterDll_GetTraceDataLength(Handle, 
           nTraceType, out length);
         Utility.CheckError((int) ret);
         double[] ptrX = new double[length];
         double[] ptrY = new double[length];
         ret = (FilterError) 
           Imports.afFilterDll_GetTraceData(Handle, 
         nTraceType, ptrX, ptrY, length);
         Utility.CheckError((int) ret);
         // TraceData receives the two arrays as filled by the native call.
         return new TraceData(ptrX, ptrY);
     }

       /// <summary>
       /// Read straight from the native object each time, so the value reflects whatever state the
       /// object holds when read.
       /// </summary>
       public float AveragePower
       {
         get
           {
          float averagePower;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_Results_AveragePower_Get(Handle, 
             out averagePower);
          Utility.CheckError((int) ret);
          return averagePower;
         }
        }
       public float PeakPower
       {
         get
           {
          float peakPower;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_Results_PeakPower_Get(Handle, 
             out peakPower);
          Utility.CheckError((int) ret);
          return peakPower;
         }
        }
       /// <summary>
       /// GetFilterCoeffs uses this count to size its array.
       /// </summary>
       public int NumberOfFilterCoeffs
       {
         get
           {
          int numCoeffs;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_Results_NumberOfFilterCoeffs_Get(Handle, 
             out numCoeffs);
          Utility.CheckError((int) ret);
          return numCoeffs;
         }
        }
       /// <summary>
       /// Reads the count and the coefficients in two separate native calls. The array length is
       /// whatever NumberOfFilterCoeffs reports just before the copy, and a count of 0 sends an
       /// empty array.
       /// </summary>
       public void GetFilterCoeffs(out float[] filtCoeffs)
       {
        filtCoeffs = new float[NumberOfFilterCoeffs];
        FilterError ret = (FilterError) 
          Imports.afFilterDll_Results_GetFilterCoeffs(Handle, 
           filtCoeffs, filtCoeffs.Length);
        Utility.CheckError((int) ret);
      }
       /// <summary>
       /// Another direct native read with no caching.
       /// </summary>
       public int MinNumSamples
       {
         get
           {
          int minSamps;
          FilterError ret = (FilterError) 
            Imports.afFilterDll_Results_MinNumSamples_Get(Handle, 
             out minSamps);
          Utility.CheckError((int) ret);
          return minSamps;
         }
        }
     } // end of class FilterResults
     // generated code for class FilterErrorException
     public class FilterErrorException : AnalysisException
     {
       /// <summary>
       /// Holds the typed code alongside the message, so callers can branch on ErrorCode instead of
       /// parsing text.
       /// </summary>
       private FilterError errorCode;
       /// <summary>
       /// The message is fetched from the native library while the exception is being built,
       /// through Filter.GetErrorMsg. That call throws AnalysisException instead if no library is
       /// loaded.
       /// </summary>
       public FilterErrorException(FilterError errorCode) 
         : base(GetErrorMessage(errorCode))
       {
         this.errorCode = errorCode;
       }

       public FilterError ErrorCode
       {
         get
         {
           return errorCode;
         }
       }

       private static string GetErrorMessage(FilterError error)
       {
         return Filter.GetErrorMsg(error);
       }
     } // end of class FilterErrorException




#region Filter Types
/// <summary>
      /// A generated enumeration to identify types of error
      /// reported by the Filter
      /// </summary>
        /// <remarks>
        /// PXIT_filter error code | TE4xx5_filter error code | TE4xxB_filter error code
        ///   0xC000 - 0xC0FF      | 0xC000 - 0xC0FF          | 0xC000 - 0xC0FF 
        /// </remarks>
     public enum FilterError
    {
           /// <summary>
           /// The highest (least negative) code in this enum. Utility.CheckError uses it as the
           /// boundary, so any code added here must be -16384 or lower to be raised as
           /// FilterErrorException.
           /// </summary>
           InvalidMeasurementLengthSetting = -16384
,
           InvalidMeasurementOffsetSetting = -16385
,
           InvalidMeasurementSettings = -16386
,
           InvalidType = -16387
,
           InvalidObjectID = -16388
,
           InvalidOSFactor = -16389
,
           /// <summary>
           /// The codes run down by one, from -16384 to -16390.
           /// </summary>
           ParameterOutOfRange = -16390

	}
     /// <summary>
     /// The available trace data types
     /// </summary>
     public enum FilterTraceData
     {
        
           /// <summary>
           /// Passed by value to the native trace calls, so these numbers must match the native
           /// library's.
           /// </summary>
           PowerVsTime = 0
,
           Coeffs = 1

      }
     /// <summary>
     /// Various Filter Types
     /// </summary>
     public enum FilterTypes
     {
        
           /// <summary>
           /// The numbers are not consecutive and are sent as raw ints through FilterType, so each
           /// must keep its native value.
           /// </summary>
           None = 0
,
           RRC = 2
,
           Gaussian = 5
,
           UserDefined = 3

      }

#endregion

} // end of namespace Fenmenia.PXI.Analysis
