/*
 * Declares the exports of a native Bluetooth measurement library as static extern methods, so
 * managed code can drive that library through platform invoke. The create import writes out an
 * instance pointer, and every other import except the version query takes that pointer as its
 * first argument. The calls set up instruments, change parameters, start or abort measurements,
 * and read back scalars, traces and capture data. Every import returns an int, and its data comes
 * back through out parameters or through arrays the caller allocates. Array reads take two steps:
 * first a count query, then a fill call given arrays of that size.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
  #region Imports Class

      /// <summary>
      /// The class holds only static extern declarations and no state, and being internal it is
      /// reachable only from this assembly. No EntryPoint is given, so each method binds by its own
      /// name to the export of that name in afMeasureBluetoothDll.dll. Renaming a method compiles
      /// but fails with EntryPointNotFoundException on its first call. The library itself is found
      /// and loaded on the first call into it, not when the class is referenced. The create import
      /// writes the new instance pointer through its out parameter, and that pointer is the handle
      /// the rest of this class expects.
      /// </summary>
      internal class Imports
      {
            // ************************* DLL IMPORTED FUNCTIONS **************************
            // FUNCTIONS THAT ARE USED TO CREATE, OPERATE WITH AND DESTROY AN INSTANCE OF
            // THE DLL BASED BLUETOOTH MEASUREMENT
#region CreateObject
		    [DllImport("afMeasureBluetoothDll.dll")] 
            public static extern int afMeasureBluetoothDll_CreateObject(out System.IntPtr ptrID);
#endregion
#region DestroyObject
		    /// <summary>
		    /// Takes the pointer that the create import wrote out. Every other handle-taking import
		    /// here receives the same value as the instance to act on, so once this returns the
		    /// pointer should not be passed to any of them. Nothing on the managed side clears the
		    /// IntPtr, so the caller must discard or zero its own copy.
		    /// </summary>
		    [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DestroyObject(System.IntPtr ptrID);
#endregion
#region GetVersion
		    /// <summary>
		    /// This is the only import that takes no handle, so it can be called before any
		    /// instance exists. SizeConst=4 gives the marshaler a fixed count of four ints, so the
		    /// caller should pass an int[] with at least four elements. The Out attribute marks the
		    /// array as written by native code for the caller to read after the call returns.
		    /// </summary>
		    [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetVersion([MarshalAs(UnmanagedType.LPArray, SizeConst=4), Out()] int[] version);
#endregion
#region Reset
		    /// <summary>
		    /// Takes nothing but the handle and returns nothing but the int, so whatever it resets
		    /// stays inside the native instance. Any managed copies of settings read earlier
		    /// through the getters here should be read again afterwards rather than trusted.
		    /// </summary>
		    [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Reset(IntPtr handle);
#endregion
#region AssignDigitizerByResource
            /// <summary>
            /// No CharSet is set on the attribute, so the default ANSI marshaling applies. Both
            /// resource strings go to native code as null-terminated single-byte strings, and
            /// characters outside the current ANSI code page do not survive the conversion. The
            /// string and String spellings are the same System.String type. freqStandardIsInternal
            /// is an int, not a bool, so no Boolean marshaling conversion happens and the integer
            /// passed is exactly the integer received.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AssignDigitizerByResource(IntPtr handle, string pLOResourceString, String pRFResourceString, int freqStandardIsInternal);
#endregion
#region AssignDigitizerByInstance
            /// <summary>
            /// Binds an already existing digitizer, given as a raw pointer, instead of naming it by
            /// resource strings. The measurement handle comes first and the digitizer pointer
            /// second. Both are IntPtr, so the compiler will not catch the two being swapped.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AssignDigitizerByInstance(IntPtr handle, IntPtr digitizerHandle);
#endregion
#region UnassignDigitizerByInstance
            /// <summary>
            /// The out parameter receives the digitizer pointer that was assigned. Keeping that
            /// value allows it to be passed back to the by-instance assign import later, or handed
            /// to other code that works with the same digitizer.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_UnassignDigitizerByInstance(IntPtr handle, out IntPtr pDigitizerHandle);
#endregion
#region AssignSigGenByResource
            /// <summary>
            /// Same shape and same ANSI string marshaling as the digitizer-by-resource import, but
            /// for the signal generator. Here both resource parameters are written as String, which
            /// is the same System.String type as string.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AssignSigGenByResource(IntPtr handle, String pLOResourceString, String pRFResourceString, int freqStandardIsInternal);
#endregion
#region AssignSigGenByInstance
            /// <summary>
            /// The signal-generator counterpart of the by-instance digitizer assignment: the
            /// measurement handle comes first and the generator pointer second, both as IntPtr.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AssignSigGenByInstance(IntPtr handle, IntPtr sigGenHandle);
#endregion
#region UnassignSigGenByInstance
            /// <summary>
            /// Writes back the signal-generator pointer through the out parameter, in the same way
            /// the digitizer unassign does, so the caller can keep or reuse it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_UnassignSigGenByInstance(IntPtr handle, out IntPtr pSigGenHandle);
#endregion
#region GetErrorMsgLength
            /// <summary>
            /// Takes the int code returned by another import as errorCode and writes the length of
            /// its message to pLength. That length lets the caller size the buffer for the message
            /// import that follows, so this call has to come first.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]    
            public static extern int afMeasureBluetoothDll_GetErrorMsgLength(System.IntPtr handle, int errorCode, out int pLength);
#endregion
#region GetErrorMsg
            /// <summary>
            /// A StringBuilder is marshaled as a writable ANSI character buffer of its current
            /// capacity. The builder should therefore be created with a capacity of at least
            /// bufferLength: for example new StringBuilder(n) paired with bufferLength n keeps the
            /// two in step. If bufferLength is larger than the capacity, native code could write
            /// past the buffer the marshaler allocated.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]    
            public static extern int afMeasureBluetoothDll_GetErrorMsg(System.IntPtr handle, int errorCode, System.Text.StringBuilder pBuffer, int bufferLength);
#endregion
#region GetParamValidity
            /// <summary>
            /// Writes an int validity flag for a single parameter to pValid. The BluetoothParamId
            /// enum crosses the boundary as its underlying integer, so the enum member values must
            /// match the native numbering.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetParamValidity(System.IntPtr handle, BluetoothParamId paramId, out int pValid);
#endregion
#region GetParamNumConflicts
            /// <summary>
            /// Writes the conflict count for a parameter to pNumConflicts. Use it to size the int
            /// array passed to the conflict-list import that follows.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetParamNumConflicts(System.IntPtr handle, BluetoothParamId paramId, out int pNumConflicts);
#endregion
#region GetParamConflicts
            /// <summary>
            /// SizeParamIndex=3 counts parameters from zero (handle 0, paramId 1, pConflictIds 2,
            /// length 3), so the array's element count is taken from length. For example, if the
            /// count query reported 3, pass new int[3] and length 3. The native side also writes
            /// pNumConflicts, which the caller can compare with length after the call.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetParamConflicts(System.IntPtr handle, BluetoothParamId paramId, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), Out()] int[] pConflictIds, int length, out int pNumConflicts);
#endregion
#region InstallParamConflictCallback 
            /// <summary>
            /// The delegate is marshaled to a native function pointer, but the runtime keeps it
            /// reachable only for the duration of this call. The caller must hold a reference to
            /// the delegate, for example in a field, for as long as it stays installed; otherwise
            /// garbage collection can leave native code calling into freed memory. userData is an
            /// opaque IntPtr, so a GCHandle.ToIntPtr value can carry a managed object through it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallParamConflictCallback(System.IntPtr handle, BluetoothParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
#endregion
#region RemoveParamConflictCallback
            /// <summary>
            /// Takes the same paramId, handler and userData arguments as the install call. Passing
            /// the same delegate instance kept from install means the same function pointer is
            /// supplied here, since a newly created delegate would marshal to a different pointer.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RemoveParamConflictCallback(System.IntPtr handle, BluetoothParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
#endregion
#region GetMeasValidity
            /// <summary>
            /// The measurement-level counterpart of the parameter validity query. It is keyed by
            /// BluetoothMeasId and writes an int flag to pValid.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetMeasValidity(System.IntPtr handle, BluetoothMeasId measId, out int pValid);
#endregion
#region GetMeasNumConflicts
            /// <summary>
            /// Writes the conflict count for one measurement. Use it to size the array passed to
            /// the measurement conflict-list import.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetMeasNumConflicts(System.IntPtr handle, BluetoothMeasId measId, out int pNumConflicts);
#endregion
#region GetMeasConflicts                     
            /// <summary>
            /// SizeParamIndex=3 again points at length (handle 0, measId 1, pConflictIds 2, length
            /// 3), and pNumConflicts is written separately, exactly as in the parameter form.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetMeasConflicts(System.IntPtr handle, BluetoothMeasId measId, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), Out()]  int[] pConflictIds, int length, out int pNumConflicts);
#endregion
#region InstallMeasConflictCallback
            /// <summary>
            /// The same delegate lifetime rule applies as for parameter conflict callbacks: the
            /// delegate must stay referenced from managed code for as long as it is installed for
            /// this measId.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallMeasConflictCallback(IntPtr handle, BluetoothMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
#endregion
#region RemoveMeasConflictCallback
            /// <summary>
            /// Pass the same delegate instance and userData that were given at install, so the
            /// native side receives the same function pointer.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RemoveMeasConflictCallback(IntPtr handle, BluetoothMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
#endregion
#region GetNumParamsAssociatedWithConflict
            /// <summary>
            /// conflictId is a plain int, of the kind the conflict-list imports write into their
            /// int arrays. The count written here is the length to use for the BluetoothParamId
            /// array in the next import.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GetNumParamsAssociatedWithConflict(IntPtr handle, int conflictId, out int pNumParams);
#endregion
#region GetParamsAssociatedWithConflict
            /// <summary>
            /// SizeParamIndex=3 makes length (handle 0, conflictId 1, paramsIds 2, length 3) the
            /// element count of the BluetoothParamId array. Each element crosses the boundary as
            /// the enum's underlying integer.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]  
            public static extern int afMeasureBluetoothDll_GetParamsAssociatedWithConflict(IntPtr handle, int conflictId, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), Out()]BluetoothParamId[] paramsIds, int length, out int pNumParams);
#endregion
//******************************************
// Underlying DLL Implementation
//******************************************
#region Measurement_Start
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_Start(System.IntPtr handle);
#endregion
#region Measurement_Abort
            /// <summary>
            /// Takes only the handle, like the start import just above it. Neither declaration
            /// carries a timeout or a callback, so finding out whether a run is still going takes
            /// the run-state query or the installed callbacks.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_Abort(System.IntPtr handle);
#endregion
#region Measurement_Enabled_Set
            /// <summary>
            /// Switches one measurement on or off. The state travels as an int rather than a bool,
            /// so the caller chooses the integer and no Boolean conversion happens.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_Enabled_Set(System.IntPtr handle, BluetoothMeasId measId, int state);
#endregion
#region Measurement_Enabled_Get
           /// <summary>
           /// Reads back the int state that the enabled setter writes, for the same measId.
           /// </summary>
           [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_Enabled_Get(System.IntPtr handle, BluetoothMeasId measId, out int pState);
#endregion
#region ResultTypes_Set
            /// <summary>
            /// Sets the ResultType value for one measurement. The enum crosses the boundary as its
            /// underlying integer, so its members have to match the native values.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ResultTypes_Set(System.IntPtr handle, BluetoothMeasId measId, ResultType resultTypes);
#endregion
#region ResultTypes_Get                
            /// <summary>
            /// Writes the ResultType currently set for measId. The same enum type appears as the
            /// selector parameter in the GetValue result imports later in this class.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ResultTypes_Get(System.IntPtr handle, BluetoothMeasId measId, out ResultType resultTypes);           
#endregion
#region MaxIterationCount_Set
            /// <summary>
            /// Both this setter and its getter are keyed by a measurement and a ResultType, so each
            /// pair of those values has its own iteration limit.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxIterationCount_Set(System.IntPtr handle, BluetoothMeasId measId, ResultType resultTypes, int value);
#endregion
#region MaxIterationCount_Get          
            /// <summary>
            /// The getter names its selector resultType while the setter names it resultTypes.
            /// Names do not affect binding, because arguments are matched by position.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxIterationCount_Get(System.IntPtr handle, BluetoothMeasId measId, ResultType resultType, out int value);           
#endregion
#region StatisticsOptions_Set
            /// <summary>
            /// StatisticsOptions is passed by value and is keyed by a measurement and a ResultType,
            /// in the same way as the iteration limit.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_StatisticsOptions_Set(System.IntPtr handle, BluetoothMeasId measId, ResultType resultTypes, StatisticsOptions options);
#endregion
#region StatisticsOptions_Get
            /// <summary>
            /// Writes back, through its out parameter, the options set for the same measId and
            /// ResultType pair.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_StatisticsOptions_Get(System.IntPtr handle, BluetoothMeasId measId, ResultType resultTypes, out StatisticsOptions options);
#endregion
#region ValidResultTypes_Get
            /// <summary>
            /// Get-only: it writes the ResultType that the native side reports for measId, and this
            /// class declares no setter for it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ValidResultTypes_Get(System.IntPtr handle, BluetoothMeasId measId, out ResultType resultTypes);
#endregion
#region Reset_IterationCount
            /// <summary>
            /// Takes a measurement and a ResultType, matching the keys of the iteration-count
            /// getter below, so it acts on the same counter that getter reads.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Reset_IterationCount(System.IntPtr handle, BluetoothMeasId measId, ResultType resultTypes);
#endregion
#region IterationCount_Get            
            /// <summary>
            /// Writes the current iteration count for the measId and resultType pair to value.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_IterationCount_Get(System.IntPtr handle, BluetoothMeasId measId, ResultType resultType, out int value);           
#endregion              
#region Measurement_CaptureState_Get
            /// <summary>
            /// Writes a CaptureState enum value. As with every enum out parameter here, the managed
            /// members must match the native numbering.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_CaptureState_Get(System.IntPtr handle, out CaptureState pState);
#endregion
#region Measurement_RunState_Get            
            /// <summary>
            /// Reports an int rather than an enum, unlike the capture-state query above.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_RunState_Get(System.IntPtr handle, out int pRunning);
 #endregion
#region InstallMeasAbortedCallback
            /// <summary>
            /// Installs a handler together with userData, and this class declares no matching
            /// removal for it. The delegate must therefore stay referenced from managed code for as
            /// long as the handle exists.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallMeasAbortedCallback(System.IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData);
#endregion
//**********************************
// Underlying DLL Implementation
//**********************************
#region Measurement_RunMode_Set
            [DllImport("afMeasureBluetoothDll.dll")]      
            public static extern int afMeasureBluetoothDll_Measurement_RunMode_Set(System.IntPtr handle, Fenmenia.PXI.Measure.Common.RunMode runMode);
#endregion
#region Measurement_RunMode_Get
            /// <summary>
            /// The getter paired with the run-mode setter just above it. Both spell out the RunMode
            /// type with its full namespace, and that type is the one the using directive at the
            /// top brings in.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]      
            public static extern int afMeasureBluetoothDll_Measurement_RunMode_Get(System.IntPtr handle, out Fenmenia.PXI.Measure.Common.RunMode pRunMode);
#endregion
//**********************************
#region ResultsSet_Get
            [DllImport("afMeasureBluetoothDll.dll")]      
            public static extern int afMeasureBluetoothDll_ResultsSet_Get(System.IntPtr handle, out System.IntPtr pResultsSetHandle);
#endregion
#region Measurement_ResultsAvailable_Get
            /// <summary>
            /// Writes an int flag through pAvailable, with the same signature as the new-results
            /// query that follows.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_ResultsAvailable_Get(System.IntPtr handle, out int pAvailable);
#endregion
#region Measurement_NewResultsAvailable_Get
            /// <summary>
            /// Same signature as the results-available query above. Which native state each one
            /// reads is decided by the library, not by these declarations.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_NewResultsAvailable_Get(System.IntPtr handle, out int pAvailable);
#endregion
#region Measurement_InstallResultsAvailableCallback
            /// <summary>
            /// Hands native code a function pointer built from the delegate. Keep the delegate
            /// referenced for as long as it is installed, or a later call into it can reach memory
            /// the collector has reclaimed.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Measurement_InstallResultsAvailableCallback(System.IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData);
#endregion
#region ResultsSetDuplicate_Get
            /// <summary>
            /// Writes a second native pointer, separate from the measurement handle. It must not be
            /// passed where these imports expect the measurement handle, because every parameter is
            /// just an IntPtr and nothing checks which kind it holds.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ResultsSetDuplicate_Get(System.IntPtr handle, out System.IntPtr pResultsSetDuplicateHandle);
#endregion
#region InputOffset_Set
            /// <summary>
            /// The offset is a 4-byte float. Declaring it as double would compile but misread the
            /// argument on the native side, because the declared types have to match the native
            /// prototype exactly.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InputOffset_Set(System.IntPtr handle, float offsetAsLoss);
#endregion
#region InputOffset_Get
            /// <summary>
            /// Writes back the input offset that the matching setter passes as offsetAsLoss.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InputOffset_Get(System.IntPtr handle, out float pOffsetAsLoss);           
#endregion
#region TotalInputOffset_Get
            /// <summary>
            /// Get-only. Its value can differ from the plain input offset, because the native side
            /// fills it on its own; this class declares no setter for it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_TotalInputOffset_Get(System.IntPtr handle, out float pOffsetAsLoss);
#endregion
#region InstallGetLossHandler 
            /// <summary>
            /// This handler, the input-loss handler and the output-loss handler all take the same
            /// afMeasure_GetLoss_Handler_t delegate type. One delegate instance can therefore be
            /// installed in all three places, provided it is kept referenced for as long as any of
            /// them uses it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallGetLossHandler(IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);
#endregion            
#region InstallGetInputLossHandler 
            /// <summary>
            /// Installs a loss handler for the input side. The same delegate lifetime rule applies
            /// as for the other install imports.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallGetInputLossHandler(IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);
#endregion
#region OutputOffset_Set
            /// <summary>
            /// The output-side counterpart of the input offset setter, with the same float
            /// offsetAsLoss parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_OutputOffset_Set(System.IntPtr handle, float offsetAsLoss);
#endregion
#region OutputOffset_Get
            /// <summary>
            /// Reads back the output offset that the matching setter writes.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_OutputOffset_Get(System.IntPtr handle, out float pOffsetAsLoss);          
#endregion
#region TotalOutputOffset_Get
            /// <summary>
            /// Get-only, like the total input offset.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_TotalOutputOffset_Get(System.IntPtr handle, out float pOffsetAsLoss);
#endregion
#region InstallGetOutputLossHandler 
            /// <summary>
            /// Installs a loss handler for the output side, with the same delegate type as the
            /// other two loss handlers.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallGetOutputLossHandler(IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);
#endregion
#region InstallARBFileHandler
            /// <summary>
            /// Uses its own delegate type, afMeasure_ARBFile_Handler_t, and has no removal import
            /// here. The delegate must live as long as the handle does.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InstallARBFileHandler(IntPtr handle, afMeasure_ARBFile_Handler_t handler, IntPtr userData);
#endregion
#region HeadroomLevel_Set
            /// <summary>
            /// The headroom level is a float in both directions, and its getter writes through out
            /// float pLevel.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_HeadroomLevel_Set(IntPtr handle, float level);
#endregion
#region HeadroomLevel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_HeadroomLevel_Get(IntPtr handle, out float pLevel);
#endregion
#region AttenuatorMode_Set
            /// <summary>
            /// AttenuatorMode is passed by value, and the getter below writes the same enum type
            /// back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AttenuatorMode_Set(IntPtr handle, AttenuatorMode attenuatorMode);
#endregion
#region AttenuatorMode_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AttenuatorMode_Get(IntPtr handle, out AttenuatorMode pAttenuatorMode);
#endregion
#region InputOptimization_Set
            /// <summary>
            /// InputOptimizationMode is passed by value, and its getter returns the same enum
            /// through an out parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InputOptimization_Set(IntPtr handle, InputOptimizationMode optimizationMode);
#endregion
#region InputOptimization_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InputOptimization_Get(IntPtr handle, out InputOptimizationMode pOptimizationMode);
#endregion
#region RFPreAmp_Enabled_Set
            /// <summary>
            /// The preamp state travels as an int. The current-preamp query below is get-only and
            /// is declared separately, so what it reports need not be the value set here.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFPreAmp_Enabled_Set(IntPtr handle, int state);
#endregion
#region RFPreAmp_Enabled_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFPreAmp_Enabled_Get(IntPtr handle, out int pState);
#endregion
#region RFCurrentPreAmp_Enabled_Get
            /// <summary>
            /// Get-only, with no setter declared. Read it when the preamp state actually in use is
            /// needed rather than the one that was requested.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFCurrentPreAmp_Enabled_Get(IntPtr handle, out int pState);
#endregion
#region RFAttenuation_Set
            /// <summary>
            /// Attenuation is an int here. Its counterparts are the current-attenuation and
            /// attenuation-step getters further down, which also return ints.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFAttenuation_Set(IntPtr handle, int attenuation);
#endregion
#region RFAttenuation_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFAttenuation_Get(IntPtr handle, out int pAttenuation);
#endregion
#region MinCaptureTime_Set
            /// <summary>
            /// The capture time is a double, unlike the float burst times further on, so the two
            /// kinds of timing cannot share one declaration pattern.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MinCaptureTime_Set(IntPtr handle, double captureTime);
#endregion
#region MinCaptureTime_Get
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_MinCaptureTime_Get(IntPtr handle, out double pCaptureTime);
#endregion
#region Trigger_Delay_Set
            /// <summary>
            /// The trigger delay is a double, and its getter writes the same type through out
            /// double pDelay.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Trigger_Delay_Set(IntPtr handle, double delay);
#endregion
#region Trigger_Delay_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Delay_Get(IntPtr handle, out double pDelay);
#endregion
#region Trigger_ExternalSource_Set
            /// <summary>
            /// TriggerExternalSource is set here, while BluetoothTriggerSource is set by a separate
            /// pair of imports below. The two enums are distinct types and cannot be swapped at a
            /// call site.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_ExternalSource_Set(IntPtr handle, TriggerExternalSource source);
#endregion
#region Trigger_ExternalSource_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_ExternalSource_Get(IntPtr handle, out TriggerExternalSource pSource);
#endregion
#region Trigger_Level_Set
            /// <summary>
            /// The trigger level is a float and is separate from the reference level and the
            /// headroom level, each of which has its own setter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Level_Set(IntPtr handle, float level);
#endregion
#region Trigger_Level_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Level_Get(IntPtr handle, out float pLevel);
#endregion
#region Trigger_Source_Set
            /// <summary>
            /// BluetoothTriggerSource is passed by value, and its getter writes the same enum type
            /// back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Source_Set(IntPtr handle, BluetoothTriggerSource triggerSource);
#endregion
#region Trigger_Source_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Source_Get(IntPtr handle, out BluetoothTriggerSource pTriggerSource);
#endregion
#region Trigger_Polarity_Set
            /// <summary>
            /// TriggerPolarity is passed by value, and its getter writes the same enum type back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Polarity_Set(IntPtr handle, TriggerPolarity triggerPolarity);
#endregion
#region Trigger_Polarity_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_Polarity_Get(IntPtr handle, out TriggerPolarity pTriggerPolarity);
#endregion
#region RFCurrentAttenuation_Get
            /// <summary>
            /// Get-only: it returns an int attenuation, separate from the value passed to the
            /// attenuation setter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFCurrentAttenuation_Get(IntPtr handle, out int pAttenuation);
#endregion
#region RFAttenuationStep_Get
            /// <summary>
            /// Get-only: it returns the attenuation step as an int, in the same integer type that
            /// the attenuation setter takes.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFAttenuationStep_Get(IntPtr handle, out int pAttenuationStep);
#endregion
#region RFReferenceLocked_Get
            /// <summary>
            /// This lock query and the digitizer lock query below each report an int flag, and
            /// nothing here ties the two together.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RFReferenceLocked_Get(IntPtr handle, out int pLocked);
#endregion
#region DigitizerReferenceLocked_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DigitizerReferenceLocked_Get(IntPtr handle, out int pLocked);
#endregion
#region CurrentMeasurementSpan_Get
            /// <summary>
            /// Get-only: it returns the span as a double, with no setter declared in this class.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CurrentMeasurementSpan_Get(IntPtr handle, out double pSpan);
#endregion
#region ADCOverloaded_Get
            /// <summary>
            /// Reports the ADC overload flag as an int through pIsOverloaded.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ADCOverloaded_Get(IntPtr handle, out int pIsOverloaded);
#endregion
#region FenmeniaPrivateData_Set
            /// <summary>
            /// Passes a raw pointer across unchanged. Whatever it points at must stay allocated
            /// and, if it is managed memory, pinned for as long as native code may read it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FenmeniaPrivateData_Set(IntPtr handle, IntPtr pData);
#endregion
#region TestInterface_Get
            /// <summary>
            /// Writes back a raw pointer. Its layout and lifetime are the native library's, and
            /// nothing in this class describes them.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_TestInterface_Get(IntPtr handle, out IntPtr pData); 
#endregion
#region ChannelNum_Set
            /// <summary>
            /// The channel number is an int. Further down the class, DUT input and output channels,
            /// including LE channels, each have their own separate int setters.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ChannelNum_Set(IntPtr handle, int channelNum);
#endregion
#region ChannelNum_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_ChannelNum_Get(IntPtr handle, out int channelNum);
#endregion
#region PacketType_Set
            /// <summary>
            /// BluetoothPacketType is passed by value, and its getter names the out parameter
            /// packetType, the same name as the setter's input.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PacketType_Set(IntPtr handle, BluetoothPacketType packetType);
#endregion
#region PacketType_Get
           [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PacketType_Get(IntPtr handle, out BluetoothPacketType packetType);
#endregion
#region PayloadLength_Set
            /// <summary>
            /// The payload length is an int, and its getter writes an int back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PayloadLength_Set(IntPtr handle, int payloadLength);
#endregion
#region PayloadLength_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PayloadLength_Get(IntPtr handle, out int payloadLength);
#endregion
#region Burst_PreTriggerTime_Set
            /// <summary>
            /// The burst times, thresholds and pre-trigger time below are all float. Only the
            /// comparator delay in this group is an int, so that pair must stay int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_PreTriggerTime_Set(IntPtr handle, float burstPreTriggerTime);
#endregion
#region Burst_PreTriggerTime_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_PreTriggerTime_Get(IntPtr handle, out float burstPreTriggerTime);
#endregion
#region Burst_MinimumOnTime_Set
            /// <summary>
            /// Sets the minimum on time as a float, the same type as the other burst times.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_MinimumOnTime_Set(IntPtr handle, float burstMinimumOnTime);
#endregion
#region Burst_MinimumOnTime_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_MinimumOnTime_Get(IntPtr handle, out float burstMinimumOnTime);
#endregion
#region Burst_MinimumOffTime_Set
            /// <summary>
            /// Sets the minimum off time as a float, paired with the on-time setter above.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_MinimumOffTime_Set(IntPtr handle, float burstMinimumOffTime);
#endregion
#region Burst_MinimumOffTime_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_MinimumOffTime_Get(IntPtr handle, out float burstMinimumOffTime);
#endregion
#region Burst_IntegrationTime_Set
            /// <summary>
            /// Sets the integration time as a float. The integration skip time that follows is set
            /// separately.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_IntegrationTime_Set(IntPtr handle, float burstIntegrationTime);
#endregion
#region Burst_IntegrationTime_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_IntegrationTime_Get(IntPtr handle, out float burstIntegrationTime);
#endregion
#region Burst_IntegrationSkipTime_Set
            /// <summary>
            /// Sets the integration skip time as a float, separate from the integration time
            /// itself.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_IntegrationSkipTime_Set(IntPtr handle, float burstIntegrationSkipTime);
#endregion
#region Burst_IntegrationSkipTime_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_IntegrationSkipTime_Get(IntPtr handle, out float burstIntegrationSkipTime);
#endregion
#region Burst_ComparatorDelay_Set
            /// <summary>
            /// An int, unlike the other burst values, so the caller must not pass a fractional
            /// delay through this import.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_ComparatorDelay_Set(IntPtr handle, int burstComparatorDelay);
#endregion
#region Burst_ComparatorDelay_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_ComparatorDelay_Get(IntPtr handle, out int burstComparatorDelay);
#endregion
#region Burst_RisingEdgeThreshold_Set
            /// <summary>
            /// Sets the rising-edge threshold as a float. The falling-edge threshold has its own
            /// setter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_RisingEdgeThreshold_Set(IntPtr handle, float burstRisingEdgeThreshold);
#endregion
#region Burst_RisingEdgeThreshold_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_RisingEdgeThreshold_Get(IntPtr handle, out float burstRisingEdgeThreshold);
#endregion
#region Burst_FallingEdgeThreshold_Set
            /// <summary>
            /// Sets the falling-edge threshold as a float, the same type as the rising-edge
            /// threshold.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_FallingEdgeThreshold_Set(IntPtr handle, float burstFallingEdgeThreshold);
#endregion
#region Burst_FallingEdgeThreshold_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_FallingEdgeThreshold_Get(IntPtr handle, out float burstFallingEdgeThreshold);
#endregion
#region TimeScaling_Set
            /// <summary>
            /// TimeUnits is passed by value, and its getter writes the same enum type back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_TimeScaling_Set(IntPtr handle, TimeUnits timeScaling);
#endregion
#region TimeScaling_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_TimeScaling_Get(IntPtr handle, out TimeUnits timeScaling);
#endregion
#region Spectrum_FreqAxis_Units_Set
            /// <summary>
            /// FreqUnits is passed by value, and its getter writes the same enum type back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Spectrum_FreqAxis_Units_Set(IntPtr handle, FreqUnits units);
#endregion
#region Spectrum_FreqAxis_Units_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Spectrum_FreqAxis_Units_Get(IntPtr handle, out FreqUnits units);
#endregion
#region PskMaximumBlockCount_Set
            /// <summary>
            /// The maximum block count is an int. Further on, a separate handle-only import resets
            /// the block count, and the cumulative block count has its own getter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskMaximumBlockCount_Set(IntPtr handle, int pskMaximumBlockCount);
#endregion
#region PskMaximumBlockCount_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskMaximumBlockCount_Get(IntPtr handle, out int pskMaximumBlockCount);
#endregion
#region PskDevmThreshold_Set
            /// <summary>
            /// The DEVM threshold is a float, and its getter writes a float back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskDevmThreshold_Set(IntPtr handle, float pskDevmThreshold);
#endregion
#region PskDevmThreshold_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskDevmThreshold_Get(IntPtr handle, out float pskDevmThreshold);
#endregion
#region ResetPskBlockCount
            /// <summary>
            /// Takes only the handle. Its counterpart for reading is the cumulative block count
            /// getter further down.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]   
           public static extern int afMeasureBluetoothDll_ResetPskBlockCount(IntPtr handle);
#endregion
#region GatedBurstStartPercent_Set
            /// <summary>
            /// The start and end percents are both floats. The end-percent imports also name their
            /// parameter startPercent, and because arguments bind by position that name has no
            /// effect at the boundary.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GatedBurstStartPercent_Set(IntPtr handle, float startPercent);
#endregion
#region GatedBurstStartPercent_Get
             [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GatedBurstStartPercent_Get(IntPtr handle, out float startPercent);
#endregion
#region GatedBurstEndPercent_Set
            /// <summary>
            /// Marshaled identically to the start-percent setter: a float passed by value.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GatedBurstEndPercent_Set(IntPtr handle, float startPercent);
#endregion
#region GatedBurstEndPercent_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GatedBurstEndPercent_Get(IntPtr handle, out float startPercent);
#endregion
#region FrequencyBandCentre_Set
            /// <summary>
            /// The band centre and band bandwidth are both doubles, and each has its own setter and
            /// getter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyBandCentre_Set(IntPtr handle, double frequency);
#endregion
#region FrequencyBandCentre_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyBandCentre_Get(IntPtr handle, out double frequency);
#endregion
#region FrequencyBandBandwidth_Set
            /// <summary>
            /// Sets the band bandwidth as a double, paired with the band centre setter above.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyBandBandwidth_Set(IntPtr handle, double bandwidth);
#endregion
#region FrequencyBandBandwidth_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyBandBandwidth_Get(IntPtr handle, out double bandwidth);
#endregion
#region CentreFrequency_Set
            /// <summary>
            /// Frequencies throughout this class are doubles, while levels are floats. A frequency
            /// that went through a float would lose precision at GHz values, so these types must
            /// not be narrowed.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_CentreFrequency_Set(IntPtr handle, double frequency);
#endregion
#region CentreFrequency_Get
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_CentreFrequency_Get(IntPtr handle, out double frequency);
#endregion
#region DUTOutputFrequency_Set
            /// <summary>
            /// The DUT output side can be set by frequency or by channel, or by LE channel through
            /// its own pair. All three are separate imports, and nothing here links them on the
            /// managed side.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputFrequency_Set(IntPtr handle, double frequency);
#endregion
#region DUTOutputFrequency_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputFrequency_Get(IntPtr handle, out double frequency);
#endregion
#region DUTOutputChannel_Set
            /// <summary>
            /// Sets the DUT output channel as an int, separate from the LE channel setter below.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputChannel_Set(IntPtr handle, int channel);
#endregion
#region DUTOutputChannel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputChannel_Get(IntPtr handle, out int channel);
#endregion
#region DUTOutputLEChannel_Set
            /// <summary>
            /// The LE channel has a separate int setter and getter from the ordinary output
            /// channel.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputLEChannel_Set(IntPtr handle, int channel);
#endregion
#region DUTOutputLEChannel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputLEChannel_Get(IntPtr handle, out int channel);
#endregion
#region RefLevel_Set
            /// <summary>
            /// The reference level is a float, and its getter writes a float back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RefLevel_Set(IntPtr handle, float level);
#endregion
#region RefLevel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_RefLevel_Get(IntPtr handle, out float level);
#endregion
#region DUTOutputLevel_Set
            /// <summary>
            /// Sets the DUT output level as a float, separate from the reference level above.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputLevel_Set(IntPtr handle, float level);
#endregion
#region DUTOutputLevel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTOutputLevel_Get(IntPtr handle, out float level);
#endregion
#region DUTInputFrequency_Set
            /// <summary>
            /// The DUT input side mirrors the output side: frequency as a double, channel and LE
            /// channel as ints, level as a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputFrequency_Set(IntPtr handle, double frequency);
#endregion
#region DUTInputFrequency_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputFrequency_Get(IntPtr handle, out double frequency);
#endregion
#region DUTInputChannel_Set
            /// <summary>
            /// Sets the DUT input channel as an int, separate from the input LE channel.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputChannel_Set(IntPtr handle, int channel);
#endregion
#region DUTInputChannel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputChannel_Get(IntPtr handle, out int channel);
#endregion
#region DUTInputLEChannel_Set
            /// <summary>
            /// Sets the DUT input LE channel as an int, separate from the ordinary input channel.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputLEChannel_Set(IntPtr handle, int channel);
#endregion
#region DUTInputLEChannel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputLEChannel_Get(IntPtr handle, out int channel);
#endregion
#region DUTInputLevel_Set
            /// <summary>
            /// Sets the DUT input level as a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputLevel_Set(IntPtr handle, float level);
#endregion
#region DUTInputLevel_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DUTInputLevel_Get(IntPtr handle, out float level);
#endregion
#region PayloadPattern_Set
            /// <summary>
            /// BluetoothBitPattern is passed by value, and its getter writes the same enum type
            /// back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PayloadPattern_Set(IntPtr handle, BluetoothBitPattern pattern);
#endregion
#region PayloadPattern_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PayloadPattern_Get(IntPtr handle, out BluetoothBitPattern pattern);
#endregion
#region BER_NumBitsToAnalyse_Set
            /// <summary>
            /// The number of bits to analyse is an int. The count actually analysed is read back
            /// later through a separate getter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumBitsToAnalyse_Set(IntPtr handle, int numBits);
#endregion
#region BER_NumBitsToAnalyse_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumBitsToAnalyse_Get(IntPtr handle, out int numBits);
#endregion
#region Impairments_Set
            /// <summary>
            /// BluetoothImpairmentType is passed by value, and its getter writes the same enum type
            /// back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Impairments_Set(IntPtr handle, BluetoothImpairmentType impairments);
#endregion
#region Impairments_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Impairments_Get(IntPtr handle, out BluetoothImpairmentType impairments);
#endregion
#region Trigger_SyncToArbFile_Set
            /// <summary>
            /// The sync setting travels as an int, not a bool.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_SyncToArbFile_Set(IntPtr handle, int syncToArbFile);
#endregion
#region Trigger_SyncToArbFile_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Trigger_SyncToArbFile_Get(IntPtr handle, out int syncToArbFile);
#endregion
#region IQDataMode_Set
            /// <summary>
            /// BluetoothIQDataMode is passed by value, and its getter writes the same enum type
            /// back.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_IQDataMode_Set(IntPtr handle, BluetoothIQDataMode mode);
#endregion
#region IQDataMode_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_IQDataMode_Get(IntPtr handle, out BluetoothIQDataMode mode);
#endregion
#region OccupiedBandwidth_Get
            /// <summary>
            /// From here on, most results come in pairs. The Get form takes only the handle, while
            /// the GetValue form also takes a ResultType that selects which result is returned. The
            /// out types are the same within a pair: double for this one, float for the power
            /// results.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_OccupiedBandwidth_Get(IntPtr handle, out double occupiedBandwidth);
#endregion
#region OccupiedBandwidth_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_OccupiedBandwidth_GetValue(IntPtr handle, ResultType resultType, out double occupiedBandwidth);
#endregion
#region Burst_Position_Get
            /// <summary>
            /// The burst position is a double in both the Get and the GetValue forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_Position_Get(IntPtr handle, out double burstPosition);
#endregion
#region Burst_Position_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_Position_GetValue(IntPtr handle, ResultType resultType, out double burstPosition);
#endregion
#region Burst_Length_Get
            /// <summary>
            /// The burst length is a double, in the same Get and GetValue pattern.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_Length_Get(IntPtr handle, out double burstLength);
#endregion
#region Burst_Length_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Burst_Length_GetValue(IntPtr handle, ResultType resultType, out double burstLength);
#endregion
#region BurstProfile_PeakPower_Get          
            /// <summary>
            /// Burst-profile powers are floats, while the edge times that follow are doubles. Each
            /// out type has to match its native counterpart.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_PeakPower_Get(IntPtr handle, out float peakPower);
#endregion
#region BurstProfile_PeakPower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_PeakPower_GetValue(IntPtr handle, ResultType resultType, out float peakPower);
#endregion
#region BurstProfile_AveragePower_Get
            /// <summary>
            /// The average power is a float, in both the Get and the GetValue forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_AveragePower_Get(IntPtr handle, out float averagePower);
#endregion
#region BurstProfile_AveragePower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_AveragePower_GetValue(IntPtr handle, ResultType resultType, out float averagePower);
#endregion
#region BurstProfile_RisingEdgeTime_Get
            /// <summary>
            /// The rising-edge time is a double, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_RisingEdgeTime_Get(IntPtr handle, out double risingEdgeTime);
#endregion
#region BurstProfile_RisingEdgeTime_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_RisingEdgeTime_GetValue(IntPtr handle, ResultType resultType, out double risingEdgeTime);
#endregion
#region BurstProfile_FallingEdgeTime_Get           
            /// <summary>
            /// The falling-edge time is a double, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_FallingEdgeTime_Get(IntPtr handle, out double fallingEdgeTime);
#endregion
#region BurstProfile_FallingEdgeTime_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstProfile_FallingEdgeTime_GetValue(IntPtr handle, ResultType resultType, out double fallingEdgeTime);
#endregion
#region Gfsk_BurstPosition_Get
            /// <summary>
            /// The GFSK results use the same Get and GetValue pattern: position and length as
            /// doubles, powers as floats.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_BurstPosition_Get(IntPtr handle, out double gfskBurstPosition);
#endregion
#region Gfsk_BurstPosition_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_BurstPosition_GetValue(IntPtr handle, ResultType resultType, out double gfskBurstPosition);
#endregion
#region Gfsk_BurstLength_Get
            /// <summary>
            /// The GFSK burst length is a double, in the same Get and GetValue pattern.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_BurstLength_Get(IntPtr handle, out double gfskBurstLength);
#endregion
#region Gfsk_BurstLength_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_BurstLength_GetValue(IntPtr handle, ResultType resultType, out double gfskBurstLength);
#endregion
#region Gfsk_AveragePower_Get            
           /// <summary>
           /// The GFSK average power is a float, in both forms.
           /// </summary>
           [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_AveragePower_Get(IntPtr handle, out float gfskAveragePower);
#endregion
#region Gfsk_AveragePower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_AveragePower_GetValue(IntPtr handle, ResultType resultType, out float gfskAveragePower);
#endregion
#region Gfsk_PeakPower_Get            
            /// <summary>
            /// The GFSK peak power is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_PeakPower_Get(IntPtr handle, out float gfskPeakPower);
#endregion
#region Gfsk_PeakPower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Gfsk_PeakPower_GetValue(IntPtr handle, ResultType resultType, out float gfskPeakPower);
#endregion
#region Psk_BurstPosition_Get
            /// <summary>
            /// The PSK burst position is a double, and its GetValue form takes a ResultType.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Psk_BurstPosition_Get(IntPtr handle, out double pskBurstPosition);
#endregion
#region Psk_BurstPosition_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_BurstPosition_GetValue(IntPtr handle, ResultType resultType, out double pskBurstPosition);
#endregion
#region Psk_BurstLength_Get
            /// <summary>
            /// The PSK burst length is a double, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_BurstLength_Get(IntPtr handle, out double pskBurstLength);
#endregion
#region Psk_BurstLength_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_BurstLength_GetValue(IntPtr handle, ResultType resultType, out double pskBurstLength);
#endregion
#region Psk_AveragePower_Get
           /// <summary>
           /// The PSK average power is a float, in both forms.
           /// </summary>
           [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Psk_AveragePower_Get(IntPtr handle, out float pskAveragePower);
#endregion
#region Psk_AveragePower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_AveragePower_GetValue(IntPtr handle, ResultType resultType, out float pskAveragePower);
#endregion
#region Edr_RelativeTxPower_Get
            /// <summary>
            /// The relative transmit power is a float, in the same Get and GetValue pattern.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Edr_RelativeTxPower_Get(IntPtr handle, out float power);
#endregion
#region Edr_RelativeTxPower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Edr_RelativeTxPower_GetValue(IntPtr handle, ResultType resultType, out float power);
#endregion
#region Psk_PacketDevmMaxRms_Get
            /// <summary>
            /// The per-packet DEVM values are floats, and each has a GetValue form keyed by
            /// ResultType.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmMaxRms_Get(IntPtr handle, out float pskPacketDevmMaxRms);
#endregion
#region Psk_PacketDevmMaxRms_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmMaxRms_GetValue(IntPtr handle, ResultType resultType, out float pskPacketDevmMaxRms);
#endregion
#region Psk_PacketDevmPeak_Get
            /// <summary>
            /// The per-packet DEVM peak is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmPeak_Get(IntPtr handle, out float pskPacketDevmPeak);
#endregion
#region Psk_PacketDevmPeak_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmPeak_GetValue(IntPtr handle, ResultType resultType, out float pskPacketDevmPeak);
#endregion
#region Psk_PacketDevmPc99_Get
            /// <summary>
            /// The per-packet DEVM at the 99th percentile is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Psk_PacketDevmPc99_Get(IntPtr handle, out float pskPacketDevmPc99);
#endregion
#region Psk_PacketDevmPc99_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmPc99_GetValue(IntPtr handle, ResultType resultType, out float pskPacketDevmPc99);
#endregion
#region Psk_PacketDevmThresholdResult_Get
           /// <summary>
           /// The per-packet DEVM threshold result is a float, in both forms.
           /// </summary>
           [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmThresholdResult_Get(IntPtr handle, out float pskPacketDevmThresholdResult);
#endregion
#region Psk_PacketDevmThresholdResult_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_PacketDevmThresholdResult_GetValue(IntPtr handle, ResultType resultType, out float pskPacketDevmThresholdResult);
#endregion
#region Psk_OriginOffsetMax_Percent_Get
            /// <summary>
            /// The origin-offset results come as separate percent and dB getters for the maximum,
            /// minimum and average. None of them has a GetValue form here, so none can be selected
            /// by ResultType.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_OriginOffsetMax_Percent_Get(IntPtr handle, out float pskOriginOffsetMax_Percent);
#endregion
#region Psk_OriginOffsetMax_dB_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_OriginOffsetMax_dB_Get(IntPtr handle, out float pskOriginOffsetMax_dB);
#endregion
#region Psk_OriginOffsetMin_Percent_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_OriginOffsetMin_Percent_Get(IntPtr handle, out float pskOriginOffsetMin_Percent);
#endregion
#region Psk_OriginOffsetMin_dB_Get
            [DllImport("afMeasureBluetoothDll.dll")]         
            public static extern int afMeasureBluetoothDll_Psk_OriginOffsetMin_dB_Get(IntPtr handle, out float pskOriginOffsetMin_dB);
#endregion
#region Psk_OriginOffsetAverage_Percent_Get
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Psk_OriginOffsetAverage_Percent_Get(IntPtr handle, out float pskOriginOffsetAverage_Percent);
#endregion
#region Psk_OriginOffsetAverage_dB_Get
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_OriginOffsetAverage_dB_Get(IntPtr handle, out float pskOriginOffsetAverage_dB);
#endregion
#region Edr_PacketInitialFreqError_Get
            /// <summary>
            /// The initial frequency error has a GetValue form, but the block and total error
            /// getters that follow do not.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Edr_PacketInitialFreqError_Get(IntPtr handle, out float edrPacketInitialFreqError);
#endregion
#region Edr_PacketInitialFreqError_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]           
            public static extern int afMeasureBluetoothDll_Edr_PacketInitialFreqError_GetValue(IntPtr handle, ResultType resultType, out float edrPacketInitialFreqError);
#endregion
#region Edr_PacketMaxBlockFreqError_Get
            /// <summary>
            /// Get-only, with no GetValue form, unlike the initial frequency error.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Edr_PacketMaxBlockFreqError_Get(IntPtr handle, out float edrPacketMaxBlockFreqError);
#endregion
#region Edr_PacketMaxTotalFreqError_Get
            /// <summary>
            /// Get-only, with no GetValue form.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
           public static extern int afMeasureBluetoothDll_Edr_PacketMaxTotalFreqError_Get(IntPtr handle, out float edrPacketMaxTotalFreqError);
#endregion
#region Psk_CumulativeBlockCount_Get
            /// <summary>
            /// The cumulative block count is an int, while the cumulative DEVM and frequency-error
            /// values after it are floats. None of these has a GetValue form.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_CumulativeBlockCount_Get(IntPtr handle, out int pskCumulativeBlockCount);
#endregion
#region Psk_CumulativeDevmMaxRms_Get
            /// <summary>
            /// The cumulative DEVM maximum RMS is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_CumulativeDevmMaxRms_Get(IntPtr handle, out float pskCumulativeDevmMaxRms);
#endregion
#region Psk_CumulativeDevmPeak_Get
            /// <summary>
            /// The cumulative DEVM peak is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_CumulativeDevmPeak_Get(IntPtr handle, out float pskCumulativeDevmPeak);
#endregion
#region Psk_CumulativeDevmPc99_Get
            /// <summary>
            /// The cumulative DEVM at the 99th percentile is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Psk_CumulativeDevmPc99_Get(IntPtr handle, out float pskCumulativeDevmPc99);
#endregion
#region Psk_CumulativeDevmThresholdResult_Get
            /// <summary>
            /// The cumulative DEVM threshold result is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]            
            public static extern int afMeasureBluetoothDll_Psk_CumulativeDevmThresholdResult_Get(IntPtr handle, out float pskCumulativeDevmThresholdResult);
#endregion
#region Edr_CumulativeMaxInitialFreqError_Get
            /// <summary>
            /// The cumulative maximum initial frequency error is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Edr_CumulativeMaxInitialFreqError_Get(IntPtr handle, out float edrCumulativeMaxInitialFreqError);
#endregion
#region Edr_CumulativeMaxBlockFreqError_Get
            /// <summary>
            /// The cumulative maximum block frequency error is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]            
            public static extern int afMeasureBluetoothDll_Edr_CumulativeMaxBlockFreqError_Get(IntPtr handle, out float edrCumulativeMaxBlockFreqError);
#endregion
#region Edr_CumulativeMaxTotalFreqError_Get
            /// <summary>
            /// The cumulative maximum total frequency error is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]            
            public static extern int afMeasureBluetoothDll_Edr_CumulativeMaxTotalFreqError_Get(IntPtr handle, out float edrCumulativeMaxTotalFreqError);
#endregion            
#region CW_FreqOffset_Get
            /// <summary>
            /// The CW frequency offset is a double, while the CW power that follows is a float.
            /// Both have GetValue forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CW_FreqOffset_Get(IntPtr handle, out double cwFreqOffset);
#endregion
#region CW_FreqOffset_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CW_FreqOffset_GetValue(IntPtr handle, ResultType resultType, out double cwFreqOffset);
#endregion
#region CW_AveragePower_Get
            /// <summary>
            /// The CW average power is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CW_AveragePower_Get(IntPtr handle, out float cwAveragePower);
#endregion
#region CW_AveragePower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CW_AveragePower_GetValue(IntPtr handle, ResultType resultType, out float cwAveragePower);
#endregion
#region Minus20dBBandwidth_Get
            /// <summary>
            /// The -20 dB bandwidth is a double, in the same Get and GetValue pattern.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Minus20dBBandwidth_Get(IntPtr handle, out double bandwidth);
#endregion
#region Minus20dBBandwidth_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_Minus20dBBandwidth_GetValue(IntPtr handle, ResultType resultType, out double bandwidth);
#endregion
#region PowerDensity_Get
            /// <summary>
            /// The power density is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PowerDensity_Get(IntPtr handle, out float powerDensity);
#endregion
#region PowerDensity_GetValue
        [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PowerDensity_GetValue(IntPtr handle, ResultType resultType, out float powerDensity);
#endregion
#region FrequencyBandPower_Get
            /// <summary>
            /// The band power is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyBandPower_Get(IntPtr handle, out float power);
#endregion
#region FrequencyBandPower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyBandPower_GetValue(IntPtr handle, ResultType resultType, out float power);
#endregion
#region MinGatedBurstPower_Get
            /// <summary>
            /// The minimum, maximum and average gated burst powers each have a GetValue form. The
            /// standard deviation getter further down has none.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MinGatedBurstPower_Get(IntPtr handle, out float power);
#endregion
#region MinGatedBurstPower_GetValue
           [DllImport("afMeasureBluetoothDll.dll")] 
            public static extern int afMeasureBluetoothDll_MinGatedBurstPower_GetValue(IntPtr handle, ResultType resultType, out float power);
#endregion
#region MaxGatedBurstPower_Get
            /// <summary>
            /// The maximum gated burst power is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxGatedBurstPower_Get(IntPtr handle, out float power);
#endregion
#region MaxGatedBurstPower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxGatedBurstPower_GetValue(IntPtr handle, ResultType resultType, out float power);
#endregion
#region AverageGatedBurstPower_Get
            /// <summary>
            /// The average gated burst power is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AverageGatedBurstPower_Get(IntPtr handle, out float power);
#endregion
#region AverageGatedBurstPower_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AverageGatedBurstPower_GetValue(IntPtr handle, ResultType resultType, out float power);
#endregion
#region GatedBurstPowerStdDeviation_Get
            /// <summary>
            /// Get-only, with no GetValue form, unlike the other gated burst powers.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_GatedBurstPowerStdDeviation_Get(IntPtr handle, out float power);
#endregion
#region InitialCarrierFrequencyTolerance_Get
            /// <summary>
            /// The initial carrier frequency tolerance, the drift and the drift rate are floats,
            /// each with a GetValue form.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InitialCarrierFrequencyTolerance_Get(IntPtr handle, out float offset);
#endregion
#region InitialCarrierFrequencyTolerance_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_InitialCarrierFrequencyTolerance_GetValue(IntPtr handle, ResultType resultType, out float offset);
#endregion
#region MaxCarrierFreqDrift_Get
            /// <summary>
            /// The maximum carrier frequency drift is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxCarrierFreqDrift_Get(IntPtr handle, out float maxDrift);
#endregion
#region MaxCarrierFreqDrift_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxCarrierFreqDrift_GetValue(IntPtr handle, ResultType resultType, out float maxDrift);
#endregion
#region MaxCarrierFreqDriftRate_Get
            /// <summary>
            /// The maximum carrier frequency drift rate is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxCarrierFreqDriftRate_Get(IntPtr handle, out float rate);
#endregion
#region MaxCarrierFreqDriftRate_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MaxCarrierFreqDriftRate_GetValue(IntPtr handle, ResultType resultType, out float rate);
#endregion
#region NumFrequencyDriftValues_Get
            /// <summary>
            /// Writes the element count for the drift array. Call it first and allocate new
            /// float[count] for the fill import below.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_NumFrequencyDriftValues_Get(IntPtr handle, out int count);
#endregion
#region FrequencyDriftValues_Get
            /// <summary>
            /// SizeParamIndex=2 points at numValues (handle 0, values 1, numValues 2). With In and
            /// Out both set, the float array goes to native code and its contents come back. For
            /// example, a count of 10 means passing new float[10] with numValues 10; a larger
            /// numValues than the array length lets native code write beyond it.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FrequencyDriftValues_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2), In(), Out()] float[] values, int numValues);
#endregion
#region DeltaF1PacketCount_Get
            /// <summary>
            /// The packet count is an int. The number of maximum values is queried separately
            /// below, and that number, not this one, is the one that sizes the array.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF1PacketCount_Get(IntPtr handle, out int count);
#endregion
#region NumDeltaF1MaxValues_Get            
            /// <summary>
            /// Gives the length to allocate for the DeltaF1 maximum-values array.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_NumDeltaF1MaxValues_Get(IntPtr handle, out int count);
#endregion
#region DeltaF1MaxValues_Get
            /// <summary>
            /// SizeParamIndex=2 ties the float array's size to numValues, exactly as for the drift
            /// values.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF1MaxValues_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=2), In(), Out()] float[] values, int numValues);
#endregion
#region DeltaF1Average_Get
            /// <summary>
            /// The DeltaF1 average is a float, in both the Get and the GetValue forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF1Average_Get(IntPtr handle, out float average);
#endregion
#region DeltaF1Average_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF1Average_GetValue(IntPtr handle, ResultType resultType, out float average);
#endregion
#region DeltaF2PacketCount_Get
            /// <summary>
            /// The DeltaF2 group follows the same shape as the DeltaF1 group: a packet count, a
            /// count query then an array fill, and an average in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF2PacketCount_Get(IntPtr handle, out int count);
#endregion
#region NumDeltaF2MaxValues_Get            
            /// <summary>
            /// Gives the length to allocate for the DeltaF2 maximum-values array.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_NumDeltaF2MaxValues_Get(IntPtr handle, out int count);
#endregion
#region DeltaF2MaxValues_Get            
            /// <summary>
            /// SizeParamIndex=2 ties the float array's size to numValues.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF2MaxValues_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=2), In(), Out()] float[] values, int numValues);
#endregion
#region DeltaF2Average_Get
            /// <summary>
            /// The DeltaF2 average is a float, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF2Average_Get(IntPtr handle, out float average);
#endregion
#region DeltaF2Average_GetValue
           [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF2Average_GetValue(IntPtr handle, ResultType resultType, out float average);
#endregion
#region DeltaFRatio_Get
            /// <summary>
            /// The ratio is a float, with a GetValue form.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaFRatio_Get(IntPtr handle, out float ratio);
#endregion
#region DeltaFRatio_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaFRatio_GetValue(IntPtr handle, ResultType resultType, out float ratio);
#endregion
#region DeltaF2MaxPassRate_Get
            /// <summary>
            /// The pass rate is a float, written to a parameter named percent, in both forms.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF2MaxPassRate_Get(IntPtr handle, out float percent);
#endregion
#region DeltaF2MaxPassRate_GetValue
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_DeltaF2MaxPassRate_GetValue(IntPtr handle, ResultType resultType, out float percent);
#endregion
#region BER_NumBitsAnalysed_Get
            /// <summary>
            /// The BER and PER results are get-only ints and floats with no GetValue forms. The bit
            /// and packet counts are ints, and the two rates are floats.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumBitsAnalysed_Get(IntPtr handle, out int numBits);
#endregion
#region BER_BitErrorRate_Get
            /// <summary>
            /// The bit error rate is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_BitErrorRate_Get(IntPtr handle, out float ber);
#endregion
#region BER_NumErrorBits_Get
            /// <summary>
            /// The number of error bits is an int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumErrorBits_Get(IntPtr handle, out int numBits);
#endregion
#region BER_NumPacketsAnalysed_Get
            /// <summary>
            /// The number of packets analysed is an int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumPacketsAnalysed_Get(IntPtr handle, out int numPackets);
#endregion
#region BER_PacketErrorRate_Get
            /// <summary>
            /// The packet error rate is a float.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_PacketErrorRate_Get(IntPtr handle, out float per);
#endregion
#region BER_NumErrorPackets_Get
            /// <summary>
            /// The number of error packets is an int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumErrorPackets_Get(IntPtr handle, out int numPackets);
#endregion
#region BER_NumInvalidPackets_Get
            /// <summary>
            /// The number of invalid packets is an int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumInvalidPackets_Get(IntPtr handle, out int numPackets);
#endregion
#region BER_NumMissingPackets_Get
            /// <summary>
            /// The number of missing packets is an int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumMissingPackets_Get(IntPtr handle, out int numPackets);
#endregion
#region BER_NumCRCErrorPackets_Get
            /// <summary>
            /// The number of packets with CRC errors is an int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BER_NumCRCErrorPackets_Get(IntPtr handle, out int numPackets);
#endregion
#region BurstSpectrum_GetTraceLength
            /// <summary>
            /// Each trace has a length query that is meant to run before its fill call. Its result
            /// sizes both of the double arrays handed to that call.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstSpectrum_GetTraceLength(IntPtr handle, out int length);
#endregion
#region BurstSpectrum_GetTrace
            /// <summary>
            /// Both arrays take their size from length at zero-based index 3, so both must hold at
            /// least length elements. For example, a reported length of 512 means two new
            /// double[512] arrays and length 512.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstSpectrum_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] power, int length);
#endregion
#region BurstSpectrum_GetTraceValue
            /// <summary>
            /// The GetValue variant inserts ResultType at index 1, which moves length to index 4,
            /// and SizeParamIndex=4 follows that shift. Adding a parameter to any of these
            /// signatures means updating SizeParamIndex to match.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_BurstSpectrum_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] power, int length);
#endregion
#region PowerVsTime_GetTraceLength
            /// <summary>
            /// Gives the length to allocate for the power-versus-time arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PowerVsTime_GetTraceLength(IntPtr handle, out int length);
#endregion
#region PowerVsTime_GetTrace
            /// <summary>
            /// Time and power both take their size from length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PowerVsTime_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] time, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] power, int length);
#endregion
#region CapturePowerVsTime_GetTraceLength
            /// <summary>
            /// This capture trace has its own length query, separate from the power-versus-time
            /// query above.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CapturePowerVsTime_GetTraceLength(IntPtr handle, out int length);
#endregion
#region CapturePowerVsTime_GetTrace
            /// <summary>
            /// The count parameter is named points and the first array freq. Binding is by
            /// position, so SizeParamIndex=3 still refers to points.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CapturePowerVsTime_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] power, int points);
#endregion
#region CapturePowerVsTime_GetTraceValue
            /// <summary>
            /// ResultType at index 1 moves points to index 4, and SizeParamIndex=4 follows that
            /// shift.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CapturePowerVsTime_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] power, int points);
#endregion
#region FreqVsTime_GetTraceLength         
            /// <summary>
            /// Gives the length to allocate for the frequency-versus-time arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FreqVsTime_GetTraceLength(IntPtr handle, out int length);
#endregion
#region FreqVsTime_GetTrace
            /// <summary>
            /// Time and frequency arrays both sized by length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FreqVsTime_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] time, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In() ,Out()]  double[] freq, int length);
#endregion
#region FreqVsTime_GetTraceValue
            /// <summary>
            /// The GetValue form uses SizeParamIndex=4 because of the added ResultType parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_FreqVsTime_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] time, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In() ,Out()]  double[] freq, int length);
#endregion
#region IdealPskConstellation_GetTraceLength
            /// <summary>
            /// The ideal and measured constellations each have their own length query. Their
            /// lengths are read separately, so their arrays should be sized separately.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_IdealPskConstellation_GetTraceLength(IntPtr handle, out int length);
#endregion
#region IdealPskConstellation_GetTrace
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_IdealPskConstellation_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] idata, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] qdata, int length);
#endregion
#region MeasuredPskConstellation_GetTraceLength
            /// <summary>
            /// Gives the length to allocate for the measured constellation arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MeasuredPskConstellation_GetTraceLength(IntPtr handle, out int length);
#endregion
#region MeasuredPskConstellation_GetTrace
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_MeasuredPskConstellation_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] idata, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] qdata, int length);
#endregion
#region PskDevmVsSymbol_GetTraceLength
            /// <summary>
            /// Gives the length to allocate for the DEVM-versus-symbol arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskDevmVsSymbol_GetTraceLength(IntPtr handle, out int length);
#endregion
#region PskDevmVsSymbol_GetTrace
            /// <summary>
            /// The symbol and DEVM arrays are both sized by length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskDevmVsSymbol_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] symbol, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] devm, int length);
#endregion
#region PskDevmVsSymbol_GetTraceValue
            /// <summary>
            /// SizeParamIndex=4 accounts for the added ResultType parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_PskDevmVsSymbol_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()] double[] symbol, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] devm, int length);
#endregion
#region AdjacentChannelPower_GetTraceLength
            /// <summary>
            /// Gives the length to allocate for the adjacent channel power arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AdjacentChannelPower_GetTraceLength(IntPtr handle, out int length);
#endregion
#region AdjacentChannelPower_GetTrace
            /// <summary>
            /// The frequency and power arrays are both sized by length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AdjacentChannelPower_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] power, int length);
#endregion
#region AdjacentChannelPower_GetTraceValue
            /// <summary>
            /// SizeParamIndex=4 accounts for the added ResultType parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_AdjacentChannelPower_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] power, int length);
#endregion
#region EdrSpuriousEmissions_GetTraceLength
            /// <summary>
            /// Gives the length to allocate for the spurious-emissions arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_EdrSpuriousEmissions_GetTraceLength(IntPtr handle, out int length);
#endregion
#region EdrSpuriousEmissions_GetTrace
            /// <summary>
            /// The frequency and power arrays are both sized by length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_EdrSpuriousEmissions_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] power, int length);
#endregion
#region EdrSpuriousEmissions_GetTraceValue
            /// <summary>
            /// SizeParamIndex=4 accounts for the added ResultType parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_EdrSpuriousEmissions_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] power, int length);
#endregion
#region LESpectralEmissions_GetTraceLength
            /// <summary>
            /// Gives the length to allocate for the LE spectral-emissions arrays.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_LESpectralEmissions_GetTraceLength(IntPtr handle, out int length);
#endregion
#region LESpectralEmissions_GetTrace
            /// <summary>
            /// The frequency and power arrays are both sized by length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_LESpectralEmissions_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3), In() ,Out()]  double[] power, int length);
#endregion
#region LESpectralEmissions_GetTraceValue
            /// <summary>
            /// SizeParamIndex=4 accounts for the added ResultType parameter.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_LESpectralEmissions_GetTraceValue(IntPtr handle, ResultType resultType, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()] double[] freq, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=4), In() ,Out()]  double[] power, int length);
#endregion
#region CaptureData_IQData_Get
            /// <summary>
            /// The IQ arrays are float rather than double, unlike the traces above. Allocate them
            /// from the IQ length query that follows this declaration, and pass that same value as
            /// length at index 3.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_IQData_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3),Out(),In()]  float[] IData, [MarshalAs(UnmanagedType.LPArray,SizeParamIndex=3),Out(),In()]  float[] QData, int length);
#endregion            
#region CaptureData_IQData_GetLength
            /// <summary>
            /// Call this before the IQ fill import. Its result is the size for both float arrays
            /// and the value to pass as length.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_IQData_GetLength(IntPtr handle, out int length);
#endregion
#region CaptureData_CentreFrequency_Get
            /// <summary>
            /// The capture centre frequency and sampling frequency are doubles.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_CentreFrequency_Get(IntPtr handle, out double freq);
#endregion
#region CaptureData_SamplingFrequency_Get
            /// <summary>
            /// The sampling frequency is written as a double.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_SamplingFrequency_Get(IntPtr handle, out double freq);
#endregion
#region CaptureData_CorrectionFactor_Get
            /// <summary>
            /// Writes a float. The out parameter is named freq, but the name plays no part in
            /// marshaling.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_CorrectionFactor_Get(IntPtr handle, out float freq);
#endregion
#region CaptureData_Clear
            /// <summary>
            /// Takes only the handle, and returns only the int.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_Clear(IntPtr handle);
#endregion
#region CaptureData_Save
            /// <summary>
            /// The filename is marshaled as an ANSI string under the default CharSet. A path
            /// containing characters outside the current code page does not reach native code
            /// intact.
            /// </summary>
            [DllImport("afMeasureBluetoothDll.dll")]
            public static extern int afMeasureBluetoothDll_CaptureData_Save(IntPtr handle, string filename);
#endregion
        }        
  #endregion
}
