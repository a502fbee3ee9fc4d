/*
 * Declares the platform-invoke bindings through which managed code drives the native
 * afMeasureFSTDll library. Every member is a static extern method, so the class holds no state and
 * each call goes straight into native code and returns an int status. CreateObject hands back an
 * IntPtr handle through its out parameter, and every other entry point except GetVersion takes an
 * IntPtr handle as its first argument. Variable-length data uses two steps: a GetLength call
 * reports a count, the caller allocates an array or StringBuilder of that size, and the matching
 * Get or Set passes the buffer together with that count. Callback installers pass a delegate and
 * an opaque IntPtr userData, and the native side may call the delegate later.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenmenia.PXI.Measure {
    /// <summary>
    /// The class has no access modifier, so it is internal. Each member is public, but these
    /// bindings can only be reached from inside this assembly.
    /// </summary>
    class Imports {

#region afMeasureFST_DLL
        /// <summary>
        /// Along with GetVersion, this is one of only two entry points that need no existing
        /// handle, so any use of the library starts here. The handle arrives through ptrID while
        /// the int return carries the status. C# treats ptrID as assigned after the call whatever
        /// the status, so check the return before using the handle.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CreateObject")]
        public static extern int afMeasureFSTDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// The handle is passed by value. An IntPtr is a plain number, so nothing on the managed
        /// side records that this handle was passed here. Any bookkeeping of which handles are
        /// still live belongs to the caller that holds them.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_DestroyObject")]
        public static extern int afMeasureFSTDll_DestroyObject(
                                   IntPtr ptrID
                                 );

        /// <summary>
        /// SizeConst = 4 fixes the native view of the array at four 32-bit integers. Int32 is
        /// blittable, so the caller's array is pinned and written in place, and the native side
        /// gets only a pointer. Pass an array of at least four elements, for example new int[4].
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_GetVersion")]
        public static extern int afMeasureFSTDll_GetVersion(
                                    [Out, MarshalAs(
                                          UnmanagedType.LPArray,
                                          SizeConst = 4)]
                                    Int32 [] version );

        /// <summary>
        /// Both resource strings go to native code as null-terminated ANSI strings, the DllImport
        /// default character set, so characters outside the current ANSI code page do not arrive
        /// intact. freqStandardIsInternal is a plain int rather than a bool, so whatever integer
        /// the caller passes reaches native code unchanged.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AssignDigitizerByResource")]
        public static extern int afMeasureFSTDll_AssignDigitizerByResource( 
                                     IntPtr handle, 
                                     String pLOResourceString, 
                                     String pRFResourceString,
                                     int freqStandardIsInternal 
                                 );

        /// <summary>
        /// Unlike the ByResource form, this takes an instrument handle the caller already holds
        /// instead of resource names. So an instrument object obtained elsewhere can be handed over
        /// directly as an IntPtr.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AssignDigitizerByInstance")]
        public static extern int  afMeasureFSTDll_AssignDigitizerByInstance( 
                                     IntPtr handle, 
                                     IntPtr digitizerHandle 
                                 );


        /// <summary>
        /// This pairs by name with AssignDigitizerByInstance and returns an IntPtr through
        /// pDigitizerHandle. That lets a caller take back an instrument handle instead of losing
        /// track of it. As with every out parameter here, the value is meaningful only after a
        /// successful status.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_UnassignDigitizerByInstance")]
        public static extern int  afMeasureFSTDll_UnassignDigitizerByInstance(   
                                      IntPtr handle, 
                                      out IntPtr pDigitizerHandle
                                  );


        /// <summary>
        /// Marshaling matches the digitizer form: both resource strings go as ANSI char pointers
        /// and the frequency-standard flag as a raw int. The signal generator and the digitizer are
        /// assigned by separate calls, so each is bound on its own and either can fail on its own.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AssignSigGenByResource")]
        public static extern int afMeasureFSTDll_AssignSigGenByResource( 
                                     IntPtr handle, 
                                     String pLOResourceString,
                                     String pRFResourceString,
                                     int freqStandardIsInternal 
                                 );

        /// <summary>
        /// The signal-generator handle is passed by value. IntPtr is pointer-sized, so it matches
        /// the width of a native handle in both 32-bit and 64-bit processes without any conversion.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AssignSigGenByInstance")]
        public static extern int  afMeasureFSTDll_AssignSigGenByInstance( 
                                     IntPtr handle, 
                                     IntPtr sigGenHandle 
                                 );


        /// <summary>
        /// This mirrors UnassignDigitizerByInstance for the other instrument and returns the
        /// signal-generator handle through an out IntPtr. Check the returned status before relying
        /// on pSigGenHandle.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_UnassignSigGenByInstance")]
        public static extern int  afMeasureFSTDll_UnassignSigGenByInstance(      
                                      IntPtr handle, 
                                      out IntPtr pSigGenHandle
                                  );



        //Error reporting
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_GetErrorMsgLength")]
        public static extern int afMeasureFSTDll_GetErrorMsgLength(
                                      IntPtr handle, 
                                      int    errorCode, 
                                      out int    pLength
                                  );


        /// <summary>
        /// This is the second half of the error-text pair. GetErrorMsgLength reports pLength for an
        /// errorCode; the caller then builds a StringBuilder with at least that capacity and passes
        /// the capacity as bufferLength. The StringBuilder crosses as an ANSI buffer, and text
        /// written into it is copied back into the builder up to the first null. If the reported
        /// length leaves out the terminator, allow one extra character; for a length of 40 that
        /// means capacity and bufferLength of 41.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_GetErrorMsg")]
        public static extern int
            afMeasureFSTDll_GetErrorMsg(  IntPtr handle,
                                          int    errorCode,
                                          StringBuilder pBuffer,
                                          int    bufferLength
                                       );

        //Settings
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InstallMeasAbortedCallback")]
        public static extern int afMeasureFSTDll_InstallMeasAbortedCallback(
                                   IntPtr handle, 
                                   afMeasure_Aborted_Handler_t  handler, 
                                   IntPtr userData
                                 );

        /// <summary>
        /// The marshaler turns the delegate into a native function pointer but keeps the delegate
        /// alive only for the duration of this call. The caller must hold the delegate in a field
        /// for as long as native code may invoke it, or a later callback can reach a delegate the
        /// garbage collector has already collected. The same rule applies to every Install call in
        /// this class. userData passes through untouched as an opaque IntPtr.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InstallGetInputLossHandler")]
        public static extern int afMeasureFSTDll_InstallGetInputLossHandler(
                                   IntPtr handle, 
                                   afMeasure_GetLoss_Handler_t handler, 
                                   IntPtr userData
                                 );



        /// <summary>
        /// This takes the same afMeasure_GetLoss_Handler_t delegate type as the input-loss
        /// installer, so one managed method can serve both directions. Each installed delegate
        /// instance still needs its own long-lived reference.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InstallGetOutputLossHandler")]
        public static extern int afMeasureFSTDll_InstallGetOutputLossHandler(
                                   IntPtr handle, 
                                   afMeasure_GetLoss_Handler_t handler, 
                                   IntPtr userData
                                 );


        /// <summary>
        /// The float crosses by value as a 32-bit single. Nothing on the managed side checks its
        /// range, so any value, including NaN or infinity, reaches native code as given.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InputOffset_Set")]
        public static extern int afMeasureFSTDll_InputOffset_Set(
                                    IntPtr handle, 
                                    float  fOffset
                                  );

        /// <summary>
        /// fOffset is written by native code into the caller's variable. C# considers it assigned
        /// after the call even when the status reports failure, so test the returned int before
        /// using the value.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InputOffset_Get")]
        public static extern int afMeasureFSTDll_InputOffset_Get(
                                    IntPtr handle, 
                                    out float fOffset
                                  );

        /// <summary>
        /// This is the output-side counterpart of InputOffset_Set, with the same by-value float and
        /// no managed-side range check. The two offsets are stored by separate calls and do not
        /// affect each other here.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_OutputOffset_Set")]
        public static extern int afMeasureFSTDll_OutputOffset_Set(
                                    IntPtr handle, 
                                    float  fOffset
                                  );


        /// <summary>
        /// The value comes back through an out float. As with the input offset, only a successful
        /// status makes it meaningful.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_OutputOffset_Get")]
        public static extern int afMeasureFSTDll_OutputOffset_Get(
                                    IntPtr handle, 
                                    out float fOffset
                                  );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Reset")]
        public static extern int afMeasureFSTDll_Reset(
                                     IntPtr handle 
                                 );


        /// <summary>
        /// FSTMeasId crosses as its underlying integral type. A value cast from an integer that
        /// names no enum member is passed through unchecked. state is a raw int, so no bool
        /// conversion takes place on the way in.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_Enabled_Set")]
        public static extern int afMeasureFSTDll_Measurement_Enabled_Set(
                                     IntPtr      handle, 
                                     FSTMeasId   measId, 
                                     int         state 
                                 );

        /// <summary>
        /// The flag comes back as a raw int rather than a marshaled bool, so the caller reads its
        /// value directly. Each measId is queried with its own call.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_Enabled_Get")]
        public static extern int afMeasureFSTDll_Measurement_Enabled_Get(
                                     IntPtr handle, 
                                     FSTMeasId   measId, 
                                     out int  state
                                 );


        //Operation
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_Abort")]
        public static extern int afMeasureFSTDll_Measurement_Abort(
                                     IntPtr handle
                                 );

        /// <summary>
        /// Start, RunState_Get, WaitArmed, WaitComplete and the results getters each take the
        /// handle plus at most one value. A run is therefore driven by a series of separate calls
        /// rather than one combined method.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_Start")]
        public static extern int afMeasureFSTDll_Measurement_Start(
                                     IntPtr handle
                                 );

        /// <summary>
        /// This reads the run state into an int and has no timeout argument, unlike the Wait calls
        /// that follow. A caller that must not block for long can check it between other work.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_RunState_Get")]
        public static extern int afMeasureFSTDll_Measurement_RunState_Get(
                                     IntPtr handle, 
                                     out int    running
                                 );


        /// <summary>
        /// The timeout is an int count of milliseconds, so the longest wait it can express is
        /// int.MaxValue, 2147483647 ms, about 24.8 days. A negative value passes through unchanged,
        /// and its meaning is left to native code.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_WaitArmed")]
        public static extern int afMeasureFSTDll_Measurement_WaitArmed(
                                     IntPtr handle, 
                                     int  timeoutMilliSecs
                                 );

        /// <summary>
        /// P/Invoke calls are synchronous, so any waiting happens on the calling thread. For
        /// example, a timeout of 5000 can hold that thread for up to five seconds, which on a UI
        /// thread freezes the interface for that long.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_WaitComplete")]
        public static extern int afMeasureFSTDll_Measurement_WaitComplete(
                                     IntPtr handle, 
                                     int  timeoutMilliSecs
                                 );


        /// <summary>
        /// This and NewResultsAvailable_Get below have the same shape and both return an int flag
        /// through an out parameter. They are separate exported entry points, so code that polls
        /// must call the one whose meaning it needs.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_ResultsAvailable_Get")]
        public static extern int afMeasureFSTDll_Measurement_ResultsAvailable_Get(
                                     IntPtr handle, 
                                     out int  available
                                 );

        /// <summary>
        /// This is kept distinct from ResultsAvailable_Get above even though the signatures match.
        /// A mix-up between the two would compile without any warning, because both take a handle
        /// and an out int.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_NewResultsAvailable_Get")]
        public static extern int afMeasureFSTDll_Measurement_NewResultsAvailable_Get( 
                                     IntPtr      handle,
                                     out int     available
                                 );



        /// <summary>
        /// Its out value is what a caller uses as noOfSteps for the array getters below. For
        /// example, when it reports 10, allocate new float[10] for Power_Get, Phase_Get or
        /// FreqError_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_NumberOfSteps_Get")]
        public static extern int afMeasureFSTDll_NumberOfSteps_Get(
                                     IntPtr handle, 
                                     out int  steps
                                 );

        /// <summary>
        /// This reads one step's value per call. For every step at once, the array form below
        /// fetches them in a single transition, which avoids paying per-call marshaling overhead
        /// once per step.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_PowerAtStep_Get")]
        public static extern int  afMeasureFSTDll_PowerAtStep_Get(
                                     IntPtr      handle, 
                                     int         step, 
                                     out float   power
                                  );



        /// <summary>
        /// SizeParamIndex = 2 names noOfSteps as the element count, counting handle as index 0 and
        /// power as index 1. A float[] is blittable, so the array is pinned and native code writes
        /// into it directly. Only the pointer and the count cross over, so noOfSteps must not
        /// exceed power.Length; with 10 steps, pass new float[10] and 10.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Power_Get")]
        public static extern int  afMeasureFSTDll_Power_Get(
                                     IntPtr   handle,
                                     [In, Out, 
                                      MarshalAs(UnmanagedType.LPArray, 
                                                SizeParamIndex = 2)]
                                     float [] power, 
                                     int      noOfSteps
                                   );


              
        /// <summary>
        /// This is the single-step read for phase, matching PowerAtStep_Get. step is a plain int
        /// with no managed-side bounds check against the count from NumberOfSteps_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_PhaseAtStep_Get")]
        public static extern int  afMeasureFSTDll_PhaseAtStep_Get(
                                     IntPtr      handle, 
                                     int         step, 
                                     out float   phase
                                  );

        /// <summary>
        /// This returns one float and takes no step index, unlike the per-step phase getters around
        /// it. It is read separately from the phase array.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_Origin_Get")]
        public static extern int  afMeasureFSTDll_Phase_Origin_Get(
                                     IntPtr      handle, 
                                     out float   phase
                                  );

        /// <summary>
        /// This follows the same rule as Power_Get. Index 2 is noOfSteps, the array is pinned and
        /// filled in place, and the count must stay within phase.Length.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_Get")]  
        public static extern int  afMeasureFSTDll_Phase_Get(
                                     IntPtr   handle,
                                     [In, Out, 
                                      MarshalAs(UnmanagedType.LPArray, 
                                                SizeParamIndex = 2)]
                                     float [] phase, 
                                     int      noOfSteps
                                 );






        /// <summary>
        /// This is the single-step form for frequency error. It takes the step as an int by value
        /// and returns one float through an out parameter.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_FreqErrorAtStep_Get")]
        public static extern int  afMeasureFSTDll_FreqErrorAtStep_Get(
                                     IntPtr      handle, 
                                     int         step, 
                                     out float   freqError
                                  );


        /// <summary>
        /// This is the array form for frequency error. SizeParamIndex = 2 again points at
        /// noOfSteps, and freqError must hold at least that many elements, because native code gets
        /// only a pointer and this count.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_FreqError_Get")]
        public static extern int  afMeasureFSTDll_FreqError_Get(
                                     IntPtr   handle,
                                     [In, Out,  
                                      MarshalAs(UnmanagedType.LPArray, 
                                                SizeParamIndex = 2)]    
                                     float [] freqError, 
                                     int      noOfSteps
                                  );


        /// <summary>
        /// The filename crosses as an ANSI string, so a path containing characters outside the
        /// system code page is altered on the way to native code.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AIQFilename_Set")]
        public static extern int afMeasureFSTDll_AIQFilename_Set(
                                   IntPtr handle, 
                                   String filename 
                                );

        /// <summary>
        /// This reports how large a StringBuilder the following AIQFilename_Get call needs.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AIQFilename_GetLength")]
        public static extern int afMeasureFSTDll_AIQFilename_GetLength(
                                   IntPtr handle, 
                                   out int    length
                                );

       
        /// <summary>
        /// Fill this like GetErrorMsg: read the length first, create a StringBuilder of at least
        /// that capacity, and pass the capacity as length. Native code learns the buffer size only
        /// from length, so length should not exceed the builder's Capacity.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AIQFilename_Get")]
        public static extern int afMeasureFSTDll_AIQFilename_Get(
                                   IntPtr    handle,
                                   StringBuilder filename,
                                   int       length
                                );


              
        /// <summary>
        /// The frequencies are doubles while the levels below are floats, so the two Rx arrays
        /// cannot share one buffer type. The array is marked [In, Out] even for this setter, and a
        /// blittable double[] is pinned, so any writes native code made would show in the caller's
        /// array. SizeParamIndex = 2 names length as the count.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RxFrequencies_Set")]
        public static extern int afMeasureFSTDll_RxFrequencies_Set(
                                   IntPtr   handle,
                                   [In, Out,  
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   double [] frequencies, 
                                   int      length
                                );

              
        /// <summary>
        /// This reports the count to allocate before calling RxFrequencies_Get. For example, 8
        /// means new double[8].
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RxFrequencies_GetLength")]
        public static extern int afMeasureFSTDll_RxFrequencies_GetLength(
                                   IntPtr handle, 
                                   out int    length
                                );


        /// <summary>
        /// The double[] is pinned and filled in place, with length at index 2 as its element count.
        /// Size it from RxFrequencies_GetLength so that length never exceeds frequencies.Length.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RxFrequencies_Get")]   
        public static extern int afMeasureFSTDll_RxFrequencies_Get(
                                   IntPtr    handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   double [] frequencies, 
                                   int       length 
                                );


              
        /// <summary>
        /// This follows the same pattern as RxFrequencies_Set but with a float[]. The count passed
        /// in length is the only size the native side receives for the array.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RxLevels_Set")]
        public static extern int afMeasureFSTDll_RxLevels_Set(
                                   IntPtr   handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   float [] levels, 
                                   int      length
                                );

              
        /// <summary>
        /// This reports the element count to use for the float[] passed to RxLevels_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RxLevels_GetLength")]
        public static extern int  afMeasureFSTDll_RxLevels_GetLength(
                                      IntPtr handle,
                                      out int length
                                  );


        /// <summary>
        /// The float[] is pinned and written in place, and its count is taken from parameter index
        /// 2. Allocate it with the value from RxLevels_GetLength.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RxLevels_Get")]
        public static extern int  afMeasureFSTDll_RxLevels_Get(
                                      IntPtr   handle,
                                      [In, Out, 
                                       MarshalAs(UnmanagedType.LPArray, 
                                                 SizeParamIndex = 2)]
                                      float [] levels, 
                                      int      length 
                                  );


              
        /// <summary>
        /// This is the transmit-side counterpart of RxFrequencies_Set, with the same pinned
        /// double[] and count at index 2. Rx and Tx lists are set by separate calls, and nothing
        /// here keeps their lengths equal.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TxFrequencies_Set")]
        public static extern int  afMeasureFSTDll_TxFrequencies_Set(
                                      IntPtr    handle,
                                      [In, Out,
                                       MarshalAs(UnmanagedType.LPArray, 
                                                 SizeParamIndex = 2)]
                                      double [] frequencies, 
                                      int       length 
                                  );
              
        /// <summary>
        /// This supplies the size for the double[] passed to TxFrequencies_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TxFrequencies_GetLength")]
        public static extern int  afMeasureFSTDll_TxFrequencies_GetLength(
                                      IntPtr handle, 
                                      out int length
                                  );


        /// <summary>
        /// The array is filled in place through a pinned pointer. length must not exceed
        /// frequencies.Length, because the native side has no other size information.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TxFrequencies_Get")]    
        public static extern int  afMeasureFSTDll_TxFrequencies_Get(
                                      IntPtr    handle, 
                                      [In, Out,
                                       MarshalAs(UnmanagedType.LPArray, 
                                                 SizeParamIndex = 2)]
                                      double [] frequencies, 
                                      int       length
                                  );


              
        /// <summary>
        /// This is the transmit-level setter, with a float[] whose count is length at index 2. The
        /// same [In, Out] pinning as the other list setters applies.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TxLevels_Set")]
        public static extern int  afMeasureFSTDll_TxLevels_Set(
                                      IntPtr   handle, 
                                      [In, Out,
                                       MarshalAs(UnmanagedType.LPArray, 
                                                 SizeParamIndex = 2)]
                                      float [] levels, 
                                      int      length
                                  );
              
        /// <summary>
        /// This reports the count for the following TxLevels_Get call.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TxLevels_GetLength")]
        public static extern int  afMeasureFSTDll_TxLevels_GetLength(
                                      IntPtr handle, 
                                      out int    length
                                  );


        /// <summary>
        /// The float[] is filled in place. Allocate it from TxLevels_GetLength so that the passed
        /// length matches the array.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TxLevels_Get")]   
        public static extern int afMeasureFSTDll_TxLevels_Get(
                                   IntPtr   handle,
                                   [In, Out,
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   float [] levels, 
                                   int      length
                                );



        /// <summary>
        /// StepLength, MeasLength and MeasOffset below are three independent doubles, each with its
        /// own setter. Setting one changes nothing about the others on the managed side, and any
        /// relation among them is enforced only in native code, if at all.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_StepLength_Set")]
        public static extern int afMeasureFSTDll_StepLength_Set(
                                   IntPtr handle, 
                                   double dStepLength
                                );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_StepLength_Get")]
        public static extern int afMeasureFSTDll_StepLength_Get(
                                   IntPtr  handle, 
                                   out double  dStepLength
                                );


        /// <summary>
        /// The double crosses by value. Like the other setters in this class, it has no
        /// managed-side validation.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_MeasLength_Set")]
        public static extern int afMeasureFSTDll_MeasLength_Set(
                                     IntPtr   handle, 
                                     double   dMeaslength
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_MeasLength_Get")]
        public static extern int afMeasureFSTDll_MeasLength_Get(
                                     IntPtr handle, 
                                     out double dMeaslength
                                 );


        /// <summary>
        /// This offset is a separate double from the trigger delay set further down. The two are
        /// written through different entry points.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_MeasOffset_Set")]
        public static extern int afMeasureFSTDll_MeasOffset_Set(
                                     IntPtr handle, 
                                     double dMeasoffset
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_MeasOffset_Get")]
        public static extern int afMeasureFSTDll_MeasOffset_Get(
                                     IntPtr  handle, 
                                     out double dMeasoffset
                                 );


        /// <summary>
        /// FSTPhaseReferenceStepMode crosses as its underlying integer. An undefined value cast
        /// into the enum is passed through without complaint.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_ReferenceStepMode_Set")]    
        public static extern int afMeasureFSTDll_Phase_ReferenceStepMode_Set( 
                                     IntPtr handle, 
                                     FSTPhaseReferenceStepMode  mode 
                                 );


        /// <summary>
        /// An out enum receives whatever integer native code writes, even one that names no
        /// FSTPhaseReferenceStepMode member. A switch on the result therefore needs a default
        /// branch.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_ReferenceStepMode_Get")]   
        public static extern int afMeasureFSTDll_Phase_ReferenceStepMode_Get( 
                                     IntPtr handle, 
                                     out FSTPhaseReferenceStepMode mode 
                                 );



        /// <summary>
        /// The sampling frequency crosses as a double by value. CaptureData_SamplingFrequency_Get
        /// further down reads a frequency through a separate entry point.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_SamplingFrequency_Set")]
        public static extern int afMeasureFSTDll_SamplingFrequency_Set(
                                     IntPtr handle, 
                                     double dSamplingFrequency
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_SamplingFrequency_Get")]
        public static extern int afMeasureFSTDll_SamplingFrequency_Get(
                                     IntPtr handle, 
                                     out double dSamplingFrequency
                                 );

        

        /// <summary>
        /// FSTTriggerSource is passed as its integral value. The external and internal sub-sources
        /// are selected by their own setters further down, not by this call.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Source_Set")]
        public static extern int afMeasureFSTDll_Trigger_Source_Set( 
                                     IntPtr handle,
                                     FSTTriggerSource eTriggerSource
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Source_Get")]
        public static extern int afMeasureFSTDll_Trigger_Source_Get( 
                                     IntPtr handle, 
                                     out FSTTriggerSource eTriggerSource
                                 );


        /// <summary>
        /// The trigger delay is a double, while the trigger timeout below is an int count of
        /// milliseconds. The two values use different types and do not share units in this
        /// signature.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Delay_Set")]
        public static extern int afMeasureFSTDll_Trigger_Delay_Set(
                                     IntPtr handle, 
                                     double dMeasDelay 
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Delay_Get")]
        public static extern int afMeasureFSTDll_Trigger_Delay_Get(
                                     IntPtr handle, 
                                     out double dMeasDelay
                                 );

        /// <summary>
        /// This enum comes from the Common namespace rather than the FST-prefixed set, so its type
        /// is shared with other code in the program.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_ExternalSource_Set")]
        public static extern int  afMeasureFSTDll_Trigger_ExternalSource_Set( 
                                      IntPtr    handle,
                                      Common.TriggerExternalSource eTriggerExternalSource
                                  );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_ExternalSource_Get")]
        public static extern int  afMeasureFSTDll_Trigger_ExternalSource_Get( 
                                      IntPtr   handle, 
                                      out Common.TriggerExternalSource eTriggerExternalSource
                                  );


        /// <summary>
        /// Common.BurstTriggerType crosses by value as its integral type. There is no managed-side
        /// check that it names a defined member.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_BurstTriggerType_Set")]
        public static extern int  afMeasureFSTDll_Trigger_BurstTriggerType_Set( 
                                      IntPtr   handle,
                                      Common.BurstTriggerType eBurstTriggerType 
                                  );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_BurstTriggerType_Get")]
        public static extern int afMeasureFSTDll_Trigger_BurstTriggerType_Get( 
                                     IntPtr handle, 
                                     out Common.BurstTriggerType eBurstTriggerType
                                 );


        /// <summary>
        /// The trigger level is a single-precision float passed by value.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Level_Set")]
        public static extern int afMeasureFSTDll_Trigger_Level_Set(
                                     IntPtr handle, 
                                     float fTriggerLevel 
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Level_Get")]
        public static extern int afMeasureFSTDll_Trigger_Level_Get(
                                     IntPtr handle, 
                                     out float fTriggerLevel
                                 );


        /// <summary>
        /// The time constant is a float by value. Its getter below returns it through an out
        /// parameter that is written in place.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_TimeConstant_Set")]
        public static extern int afMeasureFSTDll_Trigger_TimeConstant_Set(
                                     IntPtr handle, 
                                     float fTimeConstant
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_TimeConstant_Get")]
        public static extern int afMeasureFSTDll_Trigger_TimeConstant_Get(
                                     IntPtr handle, 
                                     out float fTimeConstant
                                 );

        /// <summary>
        /// Common.TriggerPolarity is another shared enum, marshaled as its underlying integer.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Polarity_Set")]
        public static extern int afMeasureFSTDll_Trigger_Polarity_Set(
                                     IntPtr handle, 
                                     Common.TriggerPolarity triggerPolarity
                                 );


        /// <summary>
        /// The out enum may hold any integer the native code writes, so treat unknown values
        /// explicitly.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Polarity_Get")]
        public static extern int afMeasureFSTDll_Trigger_Polarity_Get(
                                     IntPtr handle, 
                                     out Common.TriggerPolarity triggerPolarity
                                 );


        /// <summary>
        /// An int count of milliseconds, capped at int.MaxValue, about 24.8 days, with negative
        /// values passed through unchanged.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Timeout_Set")]
        public static extern int afMeasureFSTDll_Trigger_Timeout_Set(
                                     IntPtr handle, 
                                     int timeoutMilliSecs 
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_Timeout_Get")]
        public static extern int afMeasureFSTDll_Trigger_Timeout_Get(
                                     IntPtr handle, 
                                     out int timeoutMilliSecs
                                 );


        /// <summary>
        /// FSTFilterType crosses as its integral value, and the getter below reads it back the same
        /// way.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_FilterType_Set")]
        public static extern int afMeasureFSTDll_FilterType_Set(
                                     IntPtr      handle, 
                                     FSTFilterType filter
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_FilterType_Get")]
        public static extern int afMeasureFSTDll_FilterType_Get(
                                     IntPtr        handle, 
                                     out FSTFilterType filter
                                 );


        //Operation
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Abort")]
        public static extern int afMeasureFSTDll_Abort(
                                     IntPtr handle
                                 );

      

        /// <summary>
        /// This has the same signature as Measurement_WaitComplete but binds a different exported
        /// name. The two are not interchangeable even though either would compile at a call site.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_WaitComplete")]
        public static extern int afMeasureFSTDll_WaitComplete(
                                     IntPtr handle, 
                                     int  timeoutMilliSecs
                                 );




        /// <summary>
        /// The delegate must stay referenced by the caller for as long as native code may call it,
        /// because the marshaler keeps it alive only for the duration of this call.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InstallResultsAvailableCallback")]
        public static extern int afMeasureFSTDll_InstallResultsAvailableCallback(
                                   IntPtr handle, 
                                   afMeasure_ResultsAvailable_Handler_t handler, 
                                   IntPtr userData
                                 );


        /// <summary>
        /// This shares the afMeasure_ResultsAvailable_Handler_t delegate type with the installer
        /// above but registers through a separate entry point. Each registration needs its own
        /// long-lived delegate reference.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_InstallResultsAvailableCallback")]
        public static extern int afMeasureFSTDll_Measurement_InstallResultsAvailableCallback(
                                   IntPtr handle,
                                   afMeasure_ResultsAvailable_Handler_t handler, 
                                   IntPtr userData
                                 );



        //DUT Control
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InstallDUTControlHandler")]
        public static extern int afMeasureFSTDll_InstallDUTControlHandler(
                                   IntPtr handle, 
                                   afMeasureFST_DUTControl_Handler_t handler, 
                                   IntPtr userData
                                 );


        //Operation
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_Start")]
        public static extern int afMeasureFSTDll_Sequence_Start(
                                     IntPtr handle
                                 );

      

        /// <summary>
        /// This reads a sequence-level availability flag into an int, separately from the
        /// Measurement_ResultsAvailable_Get flag.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_ResultsAvailable_Get")]
        public static extern int afMeasureFSTDll_Sequence_ResultsAvailable_Get(
                                   IntPtr handle, 
                                   out int    available
                                 );


        /// <summary>
        /// This is the sequence-level counterpart of Measurement_NewResultsAvailable_Get, with an
        /// identical signature, so only the entry-point name distinguishes them.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_NewResultsAvailable_Get")]
        public static extern int afMeasureFSTDll_Sequence_NewResultsAvailable_Get( 
                                    IntPtr      handle,
                                    out int     available
                                 );



        /// <summary>
        /// This returns a results-set handle through an out IntPtr. It is a plain value that the
        /// caller keeps and passes on to other calls.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_ResultsSet_Get")]
        public static extern int afMeasureFSTDll_Sequence_ResultsSet_Get(
                                    IntPtr      handle, 
                                    out IntPtr resultsSetHandle
                                 );

        /// <summary>
        /// Common.CaptureState comes back as whatever integer native code writes, which may lie
        /// outside the enum's named members.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CaptureState_Get")]
        public static extern int afMeasureFSTDll_CaptureState_Get(
                                    IntPtr      handle, 
                                    out Common.CaptureState state
                                 );

        /// <summary>
        /// This has the same shape as Measurement_RunState_Get but binds the object-level entry
        /// point.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RunState_Get")]
        public static extern int afMeasureFSTDll_RunState_Get(
                                     IntPtr handle, 
                                     out int    running
                                 );


        /// <summary>
        /// This yields a measurement handle through measHandle. Handles produced this way are the
        /// kind of IntPtr values that Sequence_Set accepts in its array.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_CreateObject")]
        public static extern int afMeasureFSTDll_Measurement_CreateObject(
                                   IntPtr      handle, 
                                   out IntPtr measHandle
                                 );


        /// <summary>
        /// IntPtr[] is blittable, so the array is pinned and passed as a pointer to pointer-sized
        /// elements, with length at index 2 as the count. For three measurements, pass new IntPtr[]
        /// { a, b, c } with length 3.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_Set")]
        public static extern int afMeasureFSTDll_Sequence_Set(
                                   IntPtr handle, 
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   IntPtr [] measHandles, 
                                   int length
                                 );

        /// <summary>
        /// This reports how many handles to allocate for Sequence_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_GetLength")]
        public static extern int afMeasureFSTDll_Sequence_GetLength(
                                   IntPtr handle, 
                                   out int    length
                                 );


        /// <summary>
        /// The IntPtr[] is filled in place and must hold at least length elements. Size it from
        /// Sequence_GetLength.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Sequence_Get")]
        public static extern int afMeasureFSTDll_Sequence_Get(
                                   IntPtr    handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   IntPtr [] measHandles, 
                                   int       length
                                 );


              
        /// <summary>
        /// This getter is declared before its GetLength partner, but the call order is still length
        /// first. The float[] is pinned and length at index 2 bounds what native code is told.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TotalInputOffsets_Get")]
        public static extern int afMeasureFSTDll_TotalInputOffsets_Get(
                                   IntPtr   handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   float [] offsetAsLoss, 
                                   int      length 
                                 );

        /// <summary>
        /// This supplies the count for the float[] passed to TotalInputOffsets_Get above.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TotalInputOffsets_GetLength")]
        public static extern int afMeasureFSTDll_TotalInputOffsets_GetLength(
                                   IntPtr handle, 
                                   out int length 
                                 );



        /// <summary>
        /// This is the output-side counterpart of TotalInputOffsets_Get, with the same pinned
        /// float[] and count at parameter index 2.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TotalOutputOffsets_Get")]
        public static extern int afMeasureFSTDll_TotalOutputOffsets_Get(
                                   IntPtr   handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 2)]
                                   float [] offsetAsLoss, 
                                   int      length 
                                 );

        /// <summary>
        /// This reports the element count for TotalOutputOffsets_Get, so call it before that
        /// method.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TotalOutputOffsets_GetLength")]    
        public static extern int afMeasureFSTDll_TotalOutputOffsets_GetLength(
                                   IntPtr handle, 
                                   out int length 
                                 );





        /// <summary>
        /// This binds an entry point distinct from afMeasureFSTDll_Reset, although both take only a
        /// handle.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_Reset")]
        public static extern int afMeasureFSTDll_Measurement_Reset(
                                     IntPtr handle
                                 );



        //Results
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_ResultsSet_Get")]
        public static extern int afMeasureFSTDll_Measurement_ResultsSet_Get(
                                    IntPtr handle, 
                                    out IntPtr resultsSetHandle
                                 );

        /// <summary>
        /// This is the measurement-level capture-state read. Unlike CaptureState_Get, it goes
        /// through a different exported name while returning the same enum type.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Measurement_CaptureState_Get")]
        public static extern int afMeasureFSTDll_Measurement_CaptureState_Get(
                                    IntPtr      handle, 
                                    out Common.CaptureState state
                                 );




        //Extras
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_UserData_Set")]
        public static extern int afMeasureFSTDll_UserData_Set(
                                    IntPtr handle, 
                                    IntPtr userData
                                 );


        /// <summary>
        /// userData is an opaque IntPtr. To carry a managed object through it, a caller can store
        /// GCHandle.ToIntPtr of an allocated GCHandle, recover the object with GCHandle.FromIntPtr,
        /// and free the GCHandle once the native side no longer holds the value.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_UserData_Get")]
        public static extern int afMeasureFSTDll_UserData_Get(
                                    IntPtr handle, 
                                    out IntPtr userData
                                 );


        /// <summary>
        /// The overload flag comes back as a raw int through an out parameter.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_ADCOverloaded_Get")]
        public static extern int afMeasureFSTDll_ADCOverloaded_Get(
                                   IntPtr handle, 
                                   out int    isOverloaded
                                );


        /// <summary>
        /// Depth crosses as a plain int with no managed-side range check.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AM_ModulationDepth_Set")]
        public static extern int afMeasureFSTDll_AM_ModulationDepth_Set(
                                   IntPtr handle, 
                                   int    depth
                                );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AM_ModulationDepth_Get")]
        public static extern int afMeasureFSTDll_AM_ModulationDepth_Get(
                                   IntPtr handle, 
                                   out int    depth
                                );


        /// <summary>
        /// The rate is a plain int by value, so fractional rates cannot be expressed through this
        /// signature.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AM_ModulationRate_Set")]
        public static extern int afMeasureFSTDll_AM_ModulationRate_Set(
                                    IntPtr handle, 
                                    int    rate
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_AM_ModulationRate_Get")]
        public static extern int afMeasureFSTDll_AM_ModulationRate_Get(
                                    IntPtr handle, 
                                    out int rate
                                 );

        /// <summary>
        /// FSTDigitizerOptimizerMode crosses as its underlying integral type, with no check that it
        /// names a defined member.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_DigitizerOptimizerMode_Set")]    
        public static extern int afMeasureFSTDll_DigitizerOptimizerMode_Set( 
                                    IntPtr handle, 
                                    FSTDigitizerOptimizerMode eMode 
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_DigitizerOptimizerMode_Get")]
        public static extern int afMeasureFSTDll_DigitizerOptimizerMode_Get( 
                                    IntPtr handle, 
                                    out FSTDigitizerOptimizerMode eMode
                                 );


        /// <summary>
        /// The headroom level is a float by value.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_HeadroomLevel_Set")]
        public static extern int afMeasureFSTDll_HeadroomLevel_Set(
                                    IntPtr handle, 
                                    float fLevel 
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_HeadroomLevel_Get")]
        public static extern int afMeasureFSTDll_HeadroomLevel_Get(
                                    IntPtr handle, 
                                    out float fLevel
                                 );


        /// <summary>
        /// FSTIQResolution is passed as its integral value. The getter below returns it through an
        /// out enum that may hold undefined values.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQResolution_Set")]
        public static extern int afMeasureFSTDll_IQResolution_Set( 
                                    IntPtr       handle, 
                                    FSTIQResolution lResolution
                                 );

      
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQResolution_Get")]
        public static extern int afMeasureFSTDll_IQResolution_Get( 
                                    IntPtr       handle, 
                                    out FSTIQResolution lResolution
                                 );


        /// <summary>
        /// FSTModulationSource crosses as an integer. Only defined members are meaningful to
        /// callers that switch on the value read back.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_ModulationSource_Set")]	
        public static extern int afMeasureFSTDll_ModulationSource_Set( 
                                    IntPtr       handle, 
                                    FSTModulationSource source 
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_ModulationSource_Get")]
        public static extern int afMeasureFSTDll_ModulationSource_Get( 
                                    IntPtr       handle, 
                                    out FSTModulationSource source
                                 );


        /// <summary>
        /// This has only a getter, with no matching setter in this class, so the value can be read
        /// but not written through these bindings.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_OptimizedDigitizerChannels_Get")]
        public static extern int afMeasureFSTDll_OptimizedDigitizerChannels_Get( 
                                    IntPtr       handle, 
                                    out int      sChannels
                                 );


        /// <summary>
        /// This is the signal-generator counterpart of OptimizedDigitizerChannels_Get, also
        /// read-only here.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_OptimizedSigGenChannels_Get")]
        public static extern int afMeasureFSTDll_OptimizedSigGenChannels_Get( 
                                    IntPtr       handle,
                                    out int      sChannels
                                 );



        /// <summary>
        /// Common.PhaseUnits is a shared enum marshaled as its underlying integer.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_AxisUnits_Set")]
        public static extern int afMeasureFSTDll_Phase_AxisUnits_Set( 
                                    IntPtr       handle, 
                                    Common.PhaseUnits phaseAxisUnits
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_AxisUnits_Get")]
        public static extern int afMeasureFSTDll_Phase_AxisUnits_Get( 
                                    IntPtr       handle, 
                                    out Common.PhaseUnits phaseAxisUnits
                                 );

        /// <summary>
        /// The unwrapped flag is a raw int rather than a bool, so the value reaches native code
        /// exactly as passed.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_Unwrapped_Set")]
        public static extern int afMeasureFSTDll_Phase_Unwrapped_Set( 
                                    IntPtr       handle, 
                                    int          phaseUnwrapped
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Phase_Unwrapped_Get")]
        public static extern int afMeasureFSTDll_Phase_Unwrapped_Get( 
                                    IntPtr       handle, 
                                    out int      phaseUnwrapped
                                 );


        /// <summary>
        /// The pre-amp state is a raw int. No bool marshaling is involved in either direction.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RFPreAmp_Enabled_Set")]
        public static extern int afMeasureFSTDll_RFPreAmp_Enabled_Set(
                                    IntPtr handle, 
                                    int state
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_RFPreAmp_Enabled_Get")]
        public static extern int afMeasureFSTDll_RFPreAmp_Enabled_Get(
                                    IntPtr handle, 
                                    out int state
                                 );


        /// <summary>
        /// The start channel is a plain int by value.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_StartChannel_Set")]
        public static extern int afMeasureFSTDll_StartChannel_Set( 
                                    IntPtr       handle,
                                    int sStartChannel
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_StartChannel_Get")]
        public static extern int afMeasureFSTDll_StartChannel_Get( 
                                    IntPtr       handle,
                                    out int sStartChannel
                                 );


        /// <summary>
        /// stateLevel is an int flag passed unchanged.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TrainRfLevels_Set")]
        public static extern int afMeasureFSTDll_TrainRfLevels_Set( 
                                    IntPtr       handle,
                                    int stateLevel
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TrainRfLevels_Get")]	
        public static extern int afMeasureFSTDll_TrainRfLevels_Get( 
                                    IntPtr       handle,
                                    out int      stateLevel
                                 );



        /// <summary>
        /// FSTTriggerInternalSource is separate from the external-source setting above. Each has
        /// its own entry point and enum type.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_InternalSource_Set")]
        public static extern int afMeasureFSTDll_Trigger_InternalSource_Set(
                                    IntPtr       handle, 
                                    FSTTriggerInternalSource   eTriggerInternalSource 
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_Trigger_InternalSource_Get")]
        public static extern int afMeasureFSTDll_Trigger_InternalSource_Get(
                                    IntPtr       handle, 
                                    out FSTTriggerInternalSource   eTriggerInternalSource 
                                 );	


        /// <summary>
        /// FSTTuningStepMode crosses by value as its integral type.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TuningStepMode_Set")]
        public static extern int afMeasureFSTDll_TuningStepMode_Set(
                                    IntPtr handle, 
                                    FSTTuningStepMode eMode 
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TuningStepMode_Get")]
        public static extern int afMeasureFSTDll_TuningStepMode_Get( 
                                    IntPtr       handle, 
                                    out FSTTuningStepMode  eMode
                                 );


        /// <summary>
        /// The step count is an int by value, with no managed-side lower or upper bound.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TuningSteps_Set")]
        public static extern int afMeasureFSTDll_TuningSteps_Set(
                                    IntPtr handle, 
                                    int   nSteps 
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_TuningSteps_Get")]	
        public static extern int afMeasureFSTDll_TuningSteps_Get( 
                                    IntPtr       handle, 
                                    out int         nSteps
                                 );


        /// <summary>
        /// The digitizer-enabled flag is a raw int, kept separate from the signal-generator flag
        /// below.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_DigitizerEnabled_Set")]
        public static extern int afMeasureFSTDll_DigitizerEnabled_Set( 
                                    IntPtr       handle, 
                                    int     bStateDigitizer
                                 );

        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_DigitizerEnabled_Get")]	
        public static extern int afMeasureFSTDll_DigitizerEnabled_Get( 
                                    IntPtr       handle,
                                    out int     bStateDigitizer
                                 );


        /// <summary>
        /// This is the signal-generator counterpart of DigitizerEnabled_Set, also passing a raw
        /// int.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_SigGenEnabled_Set")]
        public static extern int afMeasureFSTDll_SigGenEnabled_Set(
                                    IntPtr handle,
                                    int    bStateSigGen
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_SigGenEnabled_Get")]
        public static extern int afMeasureFSTDll_SigGenEnabled_Get(
                                    IntPtr handle, 
                                    out int    bStateSigGen
                                 );

        /// <summary>
        /// FSTIQDataMode is passed as its underlying integer.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQDataMode_Set")]	
        public static extern int afMeasureFSTDll_IQDataMode_Set( 
                                    IntPtr       handle,
                                    FSTIQDataMode   mode
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQDataMode_Get")]
        public static extern int afMeasureFSTDll_IQDataMode_Get( 
                                    IntPtr       handle,
                                    out FSTIQDataMode  mode
                                 );

        /// <summary>
        /// This returns another results-set handle through an out IntPtr, separate from the one
        /// given by Sequence_ResultsSet_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_ResultsSetDuplicate_Get")]
        public static extern int afMeasureFSTDll_ResultsSetDuplicate_Get(
                                    IntPtr handle, 
                                    out IntPtr resultsSetDuplicateHandle
                                 );


        /// <summary>
        /// The index is not bounds-checked on the managed side. The count from
        /// NumberOfIndexedResultsSets_Get below is the only range information these bindings
        /// expose.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IndexedResultsSet_Get")]
        public static extern int afMeasureFSTDll_IndexedResultsSet_Get(
                                    IntPtr handle, 
                                    int    resultSet, 
                                    out IntPtr resultsSetHandle
                                 );



        /// <summary>
        /// This reports how many indexed results sets exist, which bounds the resultSet argument of
        /// IndexedResultsSet_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_NumberOfIndexedResultsSets_Get")]
        public static extern int afMeasureFSTDll_NumberOfIndexedResultsSets_Get(
                                    IntPtr handle, 
                                    out int    resultSets
                                 );


        //IQ capture



        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_InstallIQDataAvailableHandler")]
        public static extern int afMeasureFSTDll_InstallIQDataAvailableHandler(
                                   IntPtr handle, 
                                   afMeasure_IQDataAvailable_Handler_t handler, 
                                   IntPtr userData
                                 );


        /// <summary>
        /// This returns an IQ data handle through an out IntPtr. It is a plain value that the
        /// caller keeps and passes to the IQData buffer calls.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Get")]
        public static extern int afMeasureFSTDll_IQData_Get(
                                   IntPtr handle, 
                                   out IntPtr iqHandle
                                 );


        /// <summary>
        /// This reports the count used to size both arrays passed to IQData_Buffer_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Buffer_GetLength")]
        public static extern int afMeasureFSTDll_IQData_Buffer_GetLength(
                                   IntPtr      handle, 
                                   out int length
                                 );

        /// <summary>
        /// SizeParamIndex = 3 makes lBufferLength the count for both arrays, counting handle 0,
        /// IData 1, QData 2. IData and QData must each hold at least that many elements. For a
        /// length of 1024, pass two float[1024] arrays and 1024.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Buffer_Get")]
        public static extern int afMeasureFSTDll_IQData_Buffer_Get(
                                   IntPtr      handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 3)]
                                   float[]     IData, 
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 3)]
                                   float[]     QData, 
                                   int         lBufferLength
								 );


		/// <summary>
		/// The correction comes back as one float through an out parameter, so check the status
		/// before using it.
		/// </summary>
		[DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Correction_Get")]
		public static extern int afMeasureFSTDll_IQData_Correction_Get(
								   IntPtr      handle, 
								   out float   correction 
								 );

        /// <summary>
        /// The power value is a single float read through an out parameter.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Power_Get")]
        public static extern int afMeasureFSTDll_IQData_Power_Get(
                                   IntPtr handle, 
                                   out float power
                                 );

        /// <summary>
        /// This reports, as an int, the step associated with the IQ data behind the handle.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Step_Get")]    
        public static extern int afMeasureFSTDll_IQData_Step_Get(
                                   IntPtr handle, 
                                   out int    step
                                 );



        /// <summary>
        /// This returns an IQ handle for a given step. step is not checked against the step count
        /// on the managed side.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQDataAtStep_Get")]
        public static extern int afMeasureFSTDll_IQDataAtStep_Get(
                                   IntPtr handle, 
                                   int    step, 
                                   out IntPtr iqHandle
								 );

        /// <summary>
        /// This binds a different entry point from ClearAll below, although both take only the
        /// handle.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_Clear")]
        public static extern int afMeasureFSTDll_IQData_Clear(
                                   IntPtr handle 
								 );


        /// <summary>
        /// This takes the handle alone. What it clears beyond IQData_Clear is decided in native
        /// code.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_IQData_ClearAll")]
        public static extern int afMeasureFSTDll_IQData_ClearAll(
                                   IntPtr handle 
                                 );


        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CaptureData_IQData_Get")]
        public static extern int afMeasureFSTDll_CaptureData_IQData_Get(
                                   IntPtr      handle,
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 3)]
                                   float[] IData, 
                                   [In, Out, 
                                    MarshalAs(UnmanagedType.LPArray, 
                                              SizeParamIndex = 3)]
                                   float[] QData, 
                                   int  length
                                 );

        /// <summary>
        /// This supplies the length to use for both arrays passed to CaptureData_IQData_Get.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CaptureData_IQData_GetLength")]
        public static extern int afMeasureFSTDll_CaptureData_IQData_GetLength(
                                   IntPtr      handle, 
                                   out int length
                                 );



        /// <summary>
        /// The capture-data sampling frequency is read as a double, separately from the
        /// SamplingFrequency setting.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CaptureData_SamplingFrequency_Get")]
        public static extern int afMeasureFSTDll_CaptureData_SamplingFrequency_Get(
                                   IntPtr      handle, 
                                   out double freq
                                 );

        /// <summary>
        /// This takes only the handle, with no other arguments.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CaptureData_Clear")]
        public static extern int afMeasureFSTDll_CaptureData_Clear(
                                   IntPtr      handle
                                 );

        /// <summary>
        /// The filename crosses as an ANSI string, so characters outside the system code page do
        /// not arrive intact.
        /// </summary>
        [DllImport("afMeasureFSTDll.dll", EntryPoint = "afMeasureFSTDll_CaptureData_Save")]
        public static extern int afMeasureFSTDll_CaptureData_Save(
                                   IntPtr         handle, 
                                   String filename
                                 );
#endregion afMeasureFST_DLL
	}
}
