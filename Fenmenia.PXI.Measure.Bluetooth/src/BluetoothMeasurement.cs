/*
 * Wraps one native Bluetooth measurement object. Every property and Get/Set method passes Handle
 * from BluetoothBase to one native call and gives its status to Utility.CheckError, so a failing
 * call ends in an exception before any value is returned. Booleans cross as ints: written as -1 or
 * 0 and read back as true for any nonzero value. Conflict notification has layers. Public events
 * and per-id Add/Remove methods build one multicast delegate per id in two Hashtables, and the
 * native callback for an id is installed when its first handler arrives and removed when its last
 * leaves. OnParamConflict and OnMeasConflict then raise the stored delegate.
 */
using System;
using System.Collections;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// The settings of one native Bluetooth measurement object reached through Handle: validity and
    /// conflicts, the measurements to make and the parameters of the device under test, the RF input,
    /// the trigger and the analysis. Every member forwards to the native library and turns a failing
    /// status into an exception through Utility.CheckError.
    /// </summary>
    public class BluetoothMeasurement : BluetoothBase
    {
        /// <summary>
        /// Maps each BluetoothParamId to the combined BluetoothParameterConflictHandler for it. An
        /// id that never had a handler, or whose handlers have all been removed, reads back as
        /// null. AddParamHandler and RemoveParamHandler rely on that null to decide when to install
        /// or remove the native callback.
        /// </summary>
        private Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// One delegate around OnParamConflict, created on first use and reused for every id, so
        /// the native install and remove calls receive the same callback value. Holding it in a
        /// field keeps it reachable by the garbage collector for as long as native code may call
        /// it.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;
        /// <summary>
        /// Same role as paramEvents, but keyed by BluetoothMeasId and holding
        /// BluetoothMeasurementConflictHandler delegates.
        /// </summary>
        private Hashtable measEvents = new Hashtable();
        /// <summary>
        /// Delegate around OnMeasConflict, shared by every measurement id and kept alive in this
        /// field for the native side, as paramConflictHandler is for parameters.
        /// </summary>
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        /// <summary>
        /// A non-null parent makes ConvertUserObjectToIntPtr and ConvertIntPtrToUserObject forward
        /// to the parent's tables. The base constructor records this wrapper under objectHandle in
        /// the shared handle table, so DestroyObject without force releases the native object only
        /// when the last wrapper for that handle goes.
        /// </summary>
        internal BluetoothMeasurement(BluetoothBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        #region Validity and Conflicts
        public bool GetParameterValidity(BluetoothParamId paramId)
        {
            int valid;
            // The native result is an int flag, and any nonzero value counts as valid.
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetParamValidity(Handle, paramId, out valid));
            return (valid != 0);
        }

        public int[] GetParameterConflicts(BluetoothParamId paramId)
        {
            int numParamConflicts;
            // Two-step query: this call gives the count that sizes the array, and the next call
            // fills it. A count of zero yields an empty array.
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetParamNumConflicts(Handle, paramId, out numParamConflicts));
            int[] conflicts = new int[numParamConflicts];
            int numReturned;
            // numParamConflicts is passed as the capacity of conflicts, and the array handed back
            // keeps the length fixed by the first call.
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetParamConflicts(Handle, paramId, conflicts, numParamConflicts, out numReturned));
            return conflicts;
        }

        /// <summary>
        /// Adds handler to the delegate for id. For example, the first handler for id finds no
        /// entry, so newEntry is true and the native callback is installed once. A second handler
        /// for the same id only joins the multicast delegate, with no native call, and both then
        /// run when OnParamConflict fires for id.
        /// </summary>
        private void AddParamHandler(BluetoothParamId id, BluetoothParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            BluetoothParameterConflictHandler evt = (BluetoothParameterConflictHandler)paramEvents[id];
            // Tested before combining, because evt is never null once += has run; this flag alone
            // tells whether id still lacks a native callback.
            bool newEntry = (evt == null);
            evt += handler;
            // Delegates are immutable, so the combined one must be stored back; otherwise the
            // table would keep the old delegate and the new handler would never run.
            paramEvents[id] = evt;
            if (newEntry)
            {
                // At the root of the parent chain, ConvertUserObjectToIntPtr(null) returns 100
                // without adding a table entry, and allocated values start at 200 in steps of 8.
                // When 100 comes back to OnParamConflict, ConvertIntPtrToUserObject finds no key
                // and the event's user data is null.
                Utility.CheckError(Imports.afMeasureBluetoothDll_InstallParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Delegate subtraction takes out the last occurrence of handler and leaves the delegate
        /// unchanged if handler is absent. For example, with A and B registered for id, removing A
        /// leaves B and makes no native call. Removing B then leaves null, and the native callback
        /// for id is removed with the same shared delegate and user-data value used at install.
        /// </summary>
        private void RemoveParamHandler(BluetoothParamId id, BluetoothParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            BluetoothParameterConflictHandler evt = (BluetoothParameterConflictHandler)paramEvents[id];
            evt -= handler;
            // Stores the reduced delegate, or null once it is empty, so a later AddParamHandler
            // for id sees a new entry and installs the native callback again.
            paramEvents[id] = evt;
            if (evt == null)
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_RemoveParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// The parameter ids the ParameterConflict event covers: each non-negative value once.
        /// ChannelNum, CentreFrequency and RefLevel share the values of DUTOutputChannel,
        /// DUTOutputFrequency and DUTOutputLevel, and Enum.GetValues lists such a value once per name.
        /// </summary>
        private static ArrayList ParamIds()
        {
            ArrayList ids = new ArrayList();
            foreach (BluetoothParamId param in Enum.GetValues(typeof(BluetoothParamId)))
            {
                // ids.Contains is a linear search over boxed enum values, so building the list
                // grows with the square of the enum size. ParamIds is rebuilt on every add and
                // remove of ParameterConflict.
                if ((int)param >= 0 && !ids.Contains(param))
                {
                    ids.Add(param);
                }
            }
            return ids;
        }

        /// <summary>
        /// Subscribing registers value separately under every id from ParamIds and installs native
        /// callbacks for ids that had none. A handler that was also added for some id through
        /// AddParameterConflictHandler sits twice in that id's delegate and runs twice.
        /// Unsubscribing walks the same ids, and any id whose delegate becomes empty has its native
        /// callback removed.
        /// </summary>
        public event BluetoothParameterConflictHandler ParameterConflict
        {
            add
            {
                // If CheckError throws part way through the loop, the ids handled before the
                // failure keep the handler.
                foreach (BluetoothParamId param in ParamIds())
                {
                    AddParamHandler(param, value);
                }
            }
            remove
            {
                foreach (BluetoothParamId param in ParamIds())
                {
                    RemoveParamHandler(param, value);
                }
            }
        }

        /// <summary>
        /// Registers handler for one id only. It shares that id's delegate with handlers added
        /// through ParameterConflict.
        /// </summary>
        public void AddParameterConflictHandler(BluetoothParamId id, BluetoothParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        /// <summary>
        /// Undoes one registration of handler for id. Because both routes use the same delegate,
        /// this can also take away that id's share of a ParameterConflict subscription.
        /// </summary>
        public void RemoveParameterConflictHandler(BluetoothParamId id, BluetoothParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// Reached through paramConflictHandler. The int paramId is cast to BluetoothParamId so the
        /// boxed key equals the keys AddParamHandler stored; a bare int key would not match. state
        /// becomes true for any nonzero value, and userData is mapped back through the parent
        /// chain's tables. An id with no handlers raises nothing.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            BluetoothParameterConflictHandler paramEvent = (BluetoothParameterConflictHandler)paramEvents[(BluetoothParamId)paramId];
            if (paramEvent != null)
            {
                paramEvent(this, new BluetoothParameterConflictEventArgs((BluetoothParamId)paramId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Same int-flag convention as GetParameterValidity, here for a measurement id.
        /// </summary>
        public bool GetMeasurementValidity(BluetoothMeasId measId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetMeasValidity(Handle, measId, out valid));
            return (valid != 0);
        }

        /// <summary>
        /// Count, then fill, as in GetParameterConflicts. The conflict values are returned as plain
        /// ints, with no mapping to an enum.
        /// </summary>
        public int[] GetMeasurementConflicts(BluetoothMeasId measId)
        {
            int numMeasConflicts;
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetMeasNumConflicts(Handle, measId, out numMeasConflicts));
            int[] conflicts = new int[numMeasConflicts];
            int numReturned;
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetMeasConflicts(Handle, measId, conflicts, numMeasConflicts, out numReturned));
            return conflicts;
        }

        /// <summary>
        /// Counterpart of AddParamHandler for measurement ids: the native measurement callback is
        /// installed only when the first handler for id arrives.
        /// </summary>
        private void AddMeasHandler(BluetoothMeasId id, BluetoothMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            BluetoothMeasurementConflictHandler evt = (BluetoothMeasurementConflictHandler)measEvents[id];
            bool newEntry = (evt == null);
            evt += handler;
            measEvents[id] = evt;
            if (newEntry)
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_InstallMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Counterpart of RemoveParamHandler: the native callback for id is removed only when the
        /// last handler is taken away and evt becomes null.
        /// </summary>
        private void RemoveMeasHandler(BluetoothMeasId id, BluetoothMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            BluetoothMeasurementConflictHandler evt = (BluetoothMeasurementConflictHandler)measEvents[id];
            evt -= handler;
            measEvents[id] = evt;
            if (evt == null)
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_RemoveMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Both accessors skip negative BluetoothMeasId values and walk Enum.GetValues directly.
        /// Each remaining id gets value added to, or removed from, its own delegate in measEvents.
        /// </summary>
        public event BluetoothMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                foreach (BluetoothMeasId meas in Enum.GetValues(typeof(BluetoothMeasId)))
                {
                    if ((int)meas >= 0)
                    {
                        AddMeasHandler(meas, value);
                    }
                }
            }
            remove
            {
                foreach (BluetoothMeasId meas in Enum.GetValues(typeof(BluetoothMeasId)))
                {
                    if ((int)meas >= 0)
                    {
                        RemoveMeasHandler(meas, value);
                    }
                }
            }
        }

        /// <summary>
        /// Registers handler for a single measurement id, sharing that id's delegate with
        /// MeasurementConflict subscribers.
        /// </summary>
        public void AddMeasurementConflictHandler(BluetoothMeasId id, BluetoothMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        /// <summary>
        /// Takes one registration of handler away from id; the native callback goes only when the
        /// id's delegate is empty.
        /// </summary>
        public void RemoveMeasurementConflictHandler(BluetoothMeasId id, BluetoothMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// Measurement counterpart of OnParamConflict: the key is cast to BluetoothMeasId to match
        /// the stored keys, and the args carry the id, state as a bool and the user data recovered
        /// from userData.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            BluetoothMeasurementConflictHandler measEvent = (BluetoothMeasurementConflictHandler)measEvents[(BluetoothMeasId)measId];
            if (measEvent != null)
            {
                measEvent(this, new BluetoothMeasurementConflictEventArgs((BluetoothMeasId)measId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Count, then fill, once more. The array is typed BluetoothParamId, so the native ints
        /// arrive directly as enum values with no check that each is a named member.
        /// </summary>
        public BluetoothParamId[] GetParametersAssociatedWithConflict(int conflictId)
        {
            int numParamsAssociatedWithConflict;
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numParamsAssociatedWithConflict));
            BluetoothParamId[] paramIds = new BluetoothParamId[numParamsAssociatedWithConflict];
            int numReturned;
            Utility.CheckError(Imports.afMeasureBluetoothDll_GetParamsAssociatedWithConflict(Handle, conflictId, paramIds, numParamsAssociatedWithConflict, out numReturned));
            return paramIds;
        }
        #endregion Validity and Conflicts

        #region Measurement Control
        public void SetEnabled(BluetoothMeasId measId, bool state)
        {
            // true is sent as -1, with all bits set, and false as 0; GetEnabled reads any nonzero
            // value back as true.
            Utility.CheckError(Imports.afMeasureBluetoothDll_Measurement_Enabled_Set(Handle, measId, state ? -1 : 0));
        }

        public bool GetEnabled(BluetoothMeasId measId)
        {
            int state;
            Utility.CheckError(Imports.afMeasureBluetoothDll_Measurement_Enabled_Get(Handle, measId, out state));
            return (state != 0);
        }

        public void SetResultTypes(BluetoothMeasId measId, ResultType resultTypes)
        {
            // resultTypes goes to the native call as given; nothing here compares it with
            // GetValidResultTypes first.
            Utility.CheckError(Imports.afMeasureBluetoothDll_ResultTypes_Set(Handle, measId, resultTypes));
        }

        public ResultType GetResultTypes(BluetoothMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureBluetoothDll_ResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        public void SetMaxIterationCount(BluetoothMeasId measId, ResultType resultTypes, int count)
        {
            // The count is kept per measurement and result type: the setter passes both, and
            // GetMaxIterationCount needs both to read it back.
            Utility.CheckError(Imports.afMeasureBluetoothDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
        }

        public int GetMaxIterationCount(BluetoothMeasId measId, ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureBluetoothDll_MaxIterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }

        public void SetStatisticsOptions(BluetoothMeasId measId, ResultType resultTypes, StatisticsOptions statistics)
        {
            // Stored per measurement and result type like the iteration count, and read back with
            // GetStatisticsOptions for one result type.
            Utility.CheckError(Imports.afMeasureBluetoothDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
        }

        public StatisticsOptions GetStatisticsOptions(BluetoothMeasId measId, ResultType resultType)
        {
            StatisticsOptions statistics;
            Utility.CheckError(Imports.afMeasureBluetoothDll_StatisticsOptions_Get(Handle, measId, resultType, out statistics));
            return statistics;
        }

        public ResultType GetValidResultTypes(BluetoothMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureBluetoothDll_ValidResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        public void ResetIterationCount(BluetoothMeasId measId, ResultType resultTypes)
        {
            // Only the measurement and result types given here are passed to the native reset.
            Utility.CheckError(Imports.afMeasureBluetoothDll_Reset_IterationCount(Handle, measId, resultTypes));
        }

        /// <summary>Restart the count of PSK blocks that the cumulative PSK results are taken over.</summary>
        public void ResetPskBlockCount()
        {
            Utility.CheckError(Imports.afMeasureBluetoothDll_ResetPskBlockCount(Handle));
        }
        #endregion Measurement Control

        #region RF and Trigger
        /// <summary>
        /// Every get asks the native object again and nothing is cached in the wrapper. Another
        /// wrapper sharing the same handle therefore sees a value set here at once.
        /// </summary>
        public float InputOffset
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_InputOffset_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_InputOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read-only here: there is no setter, and each get asks the native object afresh.
        /// </summary>
        public float TotalInputOffset
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_TotalInputOffset_Get(Handle, out value));
                return value;
            }
        }

        public float OutputOffset
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_OutputOffset_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_OutputOffset_Set(Handle, value));
            }
        }

        public float TotalOutputOffset
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_TotalOutputOffset_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// The setter passes value straight to the native call. A value the native side rejects
        /// comes back as a failing status, which CheckError raises as an exception.
        /// </summary>
        public float RefLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_RefLevel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_RefLevel_Set(Handle, value));
            }
        }

        public float HeadroomLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_HeadroomLevel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_HeadroomLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// The property has the same name as its enum type; C# still resolves the type in this
        /// declaration and in the getter's local to the enum.
        /// </summary>
        public AttenuatorMode AttenuatorMode
        {
            get
            {
                AttenuatorMode value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_AttenuatorMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_AttenuatorMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// The enum value is passed through to the native call unchanged in both directions.
        /// </summary>
        public InputOptimizationMode InputOptimization
        {
            get
            {
                InputOptimizationMode value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_InputOptimization_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_InputOptimization_Set(Handle, value));
            }
        }

        public bool RFPreAmpEnabled
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFPreAmp_Enabled_Get(Handle, out value));
                return (value != 0);
            }
            set
            {
                // Same -1 or 0 encoding as SetEnabled; the getter treats any nonzero as true.
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Read-only flag with no setter, decoded like RFPreAmpEnabled.
        /// </summary>
        public bool RFCurrentPreAmpEnabled
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFCurrentPreAmp_Enabled_Get(Handle, out value));
                return (value != 0);
            }
        }

        /// <summary>
        /// Passed to and from the native call as a plain int.
        /// </summary>
        public int RFAttenuation
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFAttenuation_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFAttenuation_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read-only: there is only a native getter behind it.
        /// </summary>
        public int RFCurrentAttenuation
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFCurrentAttenuation_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Read-only int, fetched on each read.
        /// </summary>
        public int RFAttenuationStep
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_RFAttenuationStep_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Held as a double, unlike the float levels, and passed unchanged to the native call.
        /// </summary>
        public double CentreFrequency
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_CentreFrequency_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_CentreFrequency_Set(Handle, value));
            }
        }

        public double MinCaptureTime
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_MinCaptureTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_MinCaptureTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read-only double, asked of the native object on every get.
        /// </summary>
        public double CurrentMeasurementSpan
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_CurrentMeasurementSpan_Get(Handle, out value));
                return value;
            }
        }

        public double TriggerDelay
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Delay_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Delay_Set(Handle, value));
            }
        }

        /// <summary>
        /// Property and enum share a name, as with AttenuatorMode; the value is passed through
        /// unchanged.
        /// </summary>
        public TriggerExternalSource TriggerExternalSource
        {
            get
            {
                TriggerExternalSource value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_ExternalSource_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_ExternalSource_Set(Handle, value));
            }
        }

        public float TriggerLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Level_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Level_Set(Handle, value));
            }
        }

        /// <summary>
        /// Uses the Bluetooth-specific BluetoothTriggerSource enum, whereas polarity and external
        /// source use the shared enums.
        /// </summary>
        public BluetoothTriggerSource TriggerSource
        {
            get
            {
                BluetoothTriggerSource value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Source_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Source_Set(Handle, value));
            }
        }

        /// <summary>
        /// Same-name property and enum again; the enum crosses unchanged.
        /// </summary>
        public TriggerPolarity TriggerPolarity
        {
            get
            {
                TriggerPolarity value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Polarity_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_Polarity_Set(Handle, value));
            }
        }

        public bool TriggerSyncToArbFile
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_SyncToArbFile_Get(Handle, out value));
                return (value != 0);
            }
            set
            {
                // Encoded as -1 or 0 like the other flags, and read back as true for any nonzero
                // value.
                Utility.CheckError(Imports.afMeasureBluetoothDll_Trigger_SyncToArbFile_Set(Handle, value ? -1 : 0));
            }
        }

        #endregion RF and Trigger

        #region DUT
        /// <summary>
        /// ChannelNum and DUTOutputChannel are separate properties with their own native getters
        /// and setters.
        /// </summary>
        public int ChannelNum
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_ChannelNum_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_ChannelNum_Set(Handle, value));
            }
        }

        public int DUTOutputChannel
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputChannel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputChannel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Int channel set through its own native calls, apart from DUTOutputChannel.
        /// </summary>
        public int DUTOutputLEChannel
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputLEChannel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputLEChannel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Double, like CentreFrequency, passed to the native call unchanged.
        /// </summary>
        public double DUTOutputFrequency
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputFrequency_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputFrequency_Set(Handle, value));
            }
        }

        public float DUTOutputLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputLevel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTOutputLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Input-side channel, read and written through its own native calls.
        /// </summary>
        public int DUTInputChannel
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputChannel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputChannel_Set(Handle, value));
            }
        }

        public int DUTInputLEChannel
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputLEChannel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputLEChannel_Set(Handle, value));
            }
        }

        public double DUTInputFrequency
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputFrequency_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputFrequency_Set(Handle, value));
            }
        }

        /// <summary>
        /// Float level, passed through unchanged like DUTOutputLevel.
        /// </summary>
        public float DUTInputLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputLevel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_DUTInputLevel_Set(Handle, value));
            }
        }

        #endregion DUT

        #region Packet
        /// <summary>
        /// Enum value handed to the native call as given, with no checking in this wrapper.
        /// </summary>
        public BluetoothPacketType PacketType
        {
            get
            {
                BluetoothPacketType value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_PacketType_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_PacketType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Plain int. Whether a length fits PacketType is left to the native call, whose failure
        /// CheckError raises.
        /// </summary>
        public int PayloadLength
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_PayloadLength_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_PayloadLength_Set(Handle, value));
            }
        }

        public BluetoothBitPattern PayloadPattern
        {
            get
            {
                BluetoothBitPattern value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_PayloadPattern_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_PayloadPattern_Set(Handle, value));
            }
        }

        public BluetoothImpairmentType Impairments
        {
            get
            {
                BluetoothImpairmentType value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Impairments_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Impairments_Set(Handle, value));
            }
        }

        /// <summary>
        /// Int count passed straight through; any failing status from the native call is raised by
        /// CheckError.
        /// </summary>
        public int BERNumBitsToAnalyse
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_BER_NumBitsToAnalyse_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_BER_NumBitsToAnalyse_Set(Handle, value));
            }
        }

        /// <summary>
        /// Enum read and written unchanged through the native calls.
        /// </summary>
        public BluetoothIQDataMode IQDataMode
        {
            get
            {
                BluetoothIQDataMode value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_IQDataMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_IQDataMode_Set(Handle, value));
            }
        }

        #endregion Packet

        #region Burst
        /// <summary>
        /// All burst timings except BurstComparatorDelay are floats and go to the native calls
        /// unchanged.
        /// </summary>
        public float BurstPreTriggerTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_PreTriggerTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_PreTriggerTime_Set(Handle, value));
            }
        }

        public float BurstMinimumOnTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_MinimumOnTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_MinimumOnTime_Set(Handle, value));
            }
        }

        public float BurstMinimumOffTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_MinimumOffTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_MinimumOffTime_Set(Handle, value));
            }
        }

        public float BurstIntegrationTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_IntegrationTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_IntegrationTime_Set(Handle, value));
            }
        }

        public float BurstIntegrationSkipTime
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_IntegrationSkipTime_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_IntegrationSkipTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// An int, unlike the float burst times around it.
        /// </summary>
        public int BurstComparatorDelay
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_ComparatorDelay_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_ComparatorDelay_Set(Handle, value));
            }
        }

        public float BurstRisingEdgeThreshold
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_RisingEdgeThreshold_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_RisingEdgeThreshold_Set(Handle, value));
            }
        }

        public float BurstFallingEdgeThreshold
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_FallingEdgeThreshold_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Burst_FallingEdgeThreshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Float start percentage; it is set separately from GatedBurstEndPercent, and each call
        /// goes to the native side on its own.
        /// </summary>
        public float GatedBurstStartPercent
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_GatedBurstStartPercent_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_GatedBurstStartPercent_Set(Handle, value));
            }
        }

        public float GatedBurstEndPercent
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_GatedBurstEndPercent_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_GatedBurstEndPercent_Set(Handle, value));
            }
        }

        #endregion Burst

        #region Analysis
        /// <summary>
        /// Int block count passed through unchanged; ResetPskBlockCount restarts the running count
        /// that this value bounds.
        /// </summary>
        public int PskMaximumBlockCount
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_PskMaximumBlockCount_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_PskMaximumBlockCount_Set(Handle, value));
            }
        }

        public float PskDevmThreshold
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_PskDevmThreshold_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_PskDevmThreshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Double, like the other frequency values, passed to the native call as given.
        /// </summary>
        public double FrequencyBandCentre
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_FrequencyBandCentre_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_FrequencyBandCentre_Set(Handle, value));
            }
        }

        public double FrequencyBandBandwidth
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_FrequencyBandBandwidth_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_FrequencyBandBandwidth_Set(Handle, value));
            }
        }

        /// <summary>
        /// TimeUnits value passed through in both directions.
        /// </summary>
        public TimeUnits TimeScaling
        {
            get
            {
                TimeUnits value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_TimeScaling_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_TimeScaling_Set(Handle, value));
            }
        }

        /// <summary>
        /// FreqUnits value stored on the native object; each get reads it back from there.
        /// </summary>
        public FreqUnits SpectrumFreqAxisUnits
        {
            get
            {
                FreqUnits value;
                Utility.CheckError(Imports.afMeasureBluetoothDll_Spectrum_FreqAxis_Units_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureBluetoothDll_Spectrum_FreqAxis_Units_Set(Handle, value));
            }
        }

        #endregion Analysis
    }
}
