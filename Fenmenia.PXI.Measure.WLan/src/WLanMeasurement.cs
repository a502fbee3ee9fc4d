/*
 * Wraps one native WLAN measurement object, addressed by the Handle it inherits from WLanBase, as
 * a managed class. Nearly every member forwards to a matching Imports.afMeasureWLanDll function
 * with Handle and passes the returned status to Utility.CheckError before returning any out value.
 * Booleans cross the boundary as ints: they are written as -1 or 0 and any nonzero value reads
 * back as true. Three callback families (parameter conflicts, measurement conflicts and path-loss
 * change) share one scheme: managed delegates are combined per key, one native callback is
 * installed when a key gains its first handler and removed when it loses its last, and native
 * calls come back through the private On... methods that raise the managed delegates. Array and
 * string getters first ask the native side for a count or length, allocate exactly that much, then
 * have a second call fill the buffer.
 */
using System;
using System.Text;
using System.Collections;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// All subscription state lives in instance fields, so each instance keeps its own handler
    /// tables and native registrations tied to its own Handle.
    /// </summary>
    public class WLanMeasurement : WLanBase
    {
        /// <summary>
        /// Combined managed subscribers to PathLossChange. Null means none, and AddHandler and
        /// RemoveHandler use that null state to decide when to install or remove the native
        /// callback.
        /// </summary>
        private WLanPathLossChangeHandler pathLossChange;
        /// <summary>
        /// Maps each WLanParamId to its combined WLanParameterConflictHandler. A missing key reads
        /// back as null from the Hashtable indexer, which AddParamHandler treats as the first
        /// handler for that id. An entry whose handlers are all removed stays in the table with a
        /// null value.
        /// </summary>
        private Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// The single delegate given to native code for every parameter id. Holding it in a field
        /// keeps it referenced while native code may call it, because the garbage collector does
        /// not see references held by unmanaged code. Passing this same instance to both install
        /// and remove makes both calls name the same function pointer.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;
        /// <summary>
        /// Per-id table for measurement conflicts. It is kept apart from paramEvents because the
        /// two id enums and their handler types differ.
        /// </summary>
        private Hashtable measEvents = new Hashtable();
        /// <summary>
        /// Native-facing delegate for all measurement ids. It is kept in a field for the same
        /// lifetime reason as paramConflictHandler.
        /// </summary>
        private afMeasure_Conflict_Handler_t measConflictHandler = null;
        /// <summary>
        /// Cached result of the MIMO property. It stays null until that property is first read.
        /// </summary>
        private WLanMIMO mIMO = null;
        /// <summary>
        /// Native-facing delegate for path-loss callbacks, created on first use and reused so
        /// install and remove pass the same instance.
        /// </summary>
        private afMeasureWLan_PathLossChange_Handler_t pathLossChangeHandler = null;

        /// <summary>
        /// Internal, so only code in this assembly that already holds a native object handle can
        /// create one. The parent and handle go to WLanBase unchanged.
        /// </summary>
        internal WLanMeasurement(WLanBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        #region Validity and Conflicts
        /// <summary>
        /// Reads the native validity flag for one parameter. Any nonzero value counts as valid.
        /// </summary>
        public bool GetParameterValidity(WLanParamId paramId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureWLanDll_GetParamValidity(Handle, paramId, out valid));
            return (valid != 0);
        }

        /// <summary>
        /// Two-step query. The first call reports how many conflicts the parameter has, the array
        /// is allocated to exactly that size, and the second call fills it with that size as
        /// capacity. A count of zero gives an empty array, not null. The values are plain ints, the
        /// same type GetParametersAssociatedWithConflict takes as conflictId.
        /// </summary>
        public int[] GetParameterConflicts(WLanParamId paramId)
        {
            int numParamConflicts;
            Utility.CheckError(Imports.afMeasureWLanDll_GetParamNumConflicts(Handle, paramId, out numParamConflicts));
            int[] conflicts = new int[numParamConflicts];
            int numReturned;
            Utility.CheckError(Imports.afMeasureWLanDll_GetParamConflicts(Handle, paramId,conflicts,numParamConflicts, out numReturned));
            return conflicts;
        }

        /// <summary>
        /// Adds handler to the entry for id and calls the native install only when the entry was
        /// null beforehand. A native registration therefore happens once per change from no
        /// handlers to some. Example: adding A then B for one id installs on A, and B only extends
        /// the multicast delegate.
        /// </summary>
        private void AddParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            // The native-facing delegate is built once on first use and then shared by every id.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            // Hashtable stores object, so the entry is cast back. An id never seen before yields
            // null.
            WLanParameterConflictHandler evt = (WLanParameterConflictHandler)paramEvents[id];
            // This must be tested before the += below, because afterwards the delegate is non-null
            // whenever handler is non-null.
            bool newEntry = (evt == null);
            // Delegate += on a null delegate yields the handler itself, so the first subscriber
            // needs no separate branch.
            evt += handler;
            // Delegates are immutable, so += made a new instance that must be stored back or the
            // table keeps the old one.
            paramEvents[id] = evt;
            if (newEntry)
            {
                // userData is produced from null through ConvertUserObjectToIntPtr.
                // OnParamConflict turns whatever native code passes back into an object with
                // ConvertIntPtrToUserObject for the event args.
                Utility.CheckError(Imports.afMeasureWLanDll_InstallParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Mirror of AddParamHandler. It takes handler out of the id's entry and, once the entry is
        /// null, removes the native callback with the same delegate instance that was installed.
        /// Example: with A and B subscribed, removing B keeps A and the native callback; removing A
        /// then nulls the entry and triggers the native removal.
        /// </summary>
        private void RemoveParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            // Building the delegate here too means the removal call always receives a delegate
            // object, even on an instance where no add has run.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            WLanParameterConflictHandler evt = (WLanParameterConflictHandler)paramEvents[id];
            // Delegate -= returns null when the last invocation is removed. It returns the
            // delegate unchanged when handler was not part of it.
            evt -= handler;
            paramEvents[id] = evt;
            if (evt == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_RemoveParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Subscribing through this event registers the handler separately for every WLanParamId
        /// whose underlying value is non-negative. One subscription can therefore install one
        /// native callback per id, and unsubscribing walks the same set of ids. A handler added
        /// twice this way appears twice in each entry and is called twice.
        /// </summary>
        public event WLanParameterConflictHandler ParameterConflict
        {
            add
            {
                foreach (WLanParamId param in Enum.GetValues(typeof(WLanParamId)))
                {
                    // Ids below zero are skipped on both the add and remove paths.
                    // AddParameterConflictHandler has no such filter and passes any id through.
                    if ((int)param >= 0)
                    {
                        AddParamHandler(param, value);
                    }
                }
            }
            remove
            {
                foreach (WLanParamId param in Enum.GetValues(typeof(WLanParamId)))
                {
                    if ((int)param >= 0)
                    {
                        RemoveParamHandler(param, value);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to a single parameter id. It shares paramEvents with the ParameterConflict
        /// event, so handlers added either way for the same id sit in the same entry and fire
        /// together.
        /// </summary>
        public void AddParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        /// <summary>
        /// Removes from the shared table. A handler given through the ParameterConflict event can
        /// be detached from one id here, because both paths use the same entry and delegate
        /// equality.
        /// </summary>
        public void RemoveParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// Called by native code when a parameter's conflict state changes. The int id is cast back
        /// to WLanParamId for the lookup, state is read as true for any nonzero value, and userData
        /// is converted back to the user object. If the id has no entry, or its entry is null,
        /// nothing is raised.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            // The key must be the enum type, not the raw int. A boxed int is not equal to a boxed
            // WLanParamId of the same value, so looking up with the int would never find the
            // entries AddParamHandler stored.
            WLanParameterConflictHandler paramEvent = (WLanParameterConflictHandler)paramEvents[(WLanParamId)paramId];
            if (paramEvent != null)
            {
                paramEvent(this, new WLanParameterConflictEventArgs((WLanParamId)paramId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Reads the native validity flag for one measurement. Any nonzero value counts as valid.
        /// </summary>
        public bool GetMeasurementValidity(WLanMeasId measId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureWLanDll_GetMeasValidity(Handle, measId, out valid));
            return (valid != 0);
        }

        /// <summary>
        /// Uses the same count-then-fill pattern as GetParameterConflicts, keyed by a measurement
        /// id. A count of zero gives an empty array.
        /// </summary>
        public int[] GetMeasurementConflicts(WLanMeasId measId)
        {
            int numMeasConflicts;
            Utility.CheckError(Imports.afMeasureWLanDll_GetMeasNumConflicts(Handle, measId, out numMeasConflicts));
            int[] conflicts = new int[numMeasConflicts];
            int numReturned;
            Utility.CheckError(Imports.afMeasureWLanDll_GetMeasConflicts(Handle, measId,conflicts, numMeasConflicts, out numReturned));
            return conflicts;
        }

        /// <summary>
        /// Same first-handler install rule as AddParamHandler, using measEvents and
        /// measConflictHandler. Parameter and measurement subscriptions never share a table entry
        /// or a native registration.
        /// </summary>
        private void AddMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            // A missing id reads as null, and that is what marks the entry as new below.
            WLanMeasurementConflictHandler evt = (WLanMeasurementConflictHandler)measEvents[id];
            bool newEntry = (evt == null);
            // The result must be stored back at the next line, because += creates a new delegate
            // instance.
            evt += handler;
            measEvents[id] = evt;
            if (newEntry)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_InstallMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Native removal happens only once the last managed handler for id is gone. Example: two
        /// handlers need two removals before the native callback is dropped.
        /// </summary>
        private void RemoveMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            // Guarantees a delegate object is passed to the native removal even if no add has run
            // on this instance.
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            WLanMeasurementConflictHandler evt = (WLanMeasurementConflictHandler)measEvents[id];
            evt -= handler;
            measEvents[id] = evt;
            if (evt == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_RemoveMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Registers one handler across every WLanMeasId whose underlying value is non-negative.
        /// Each such id gets its own entry, and each new entry gets its own native install.
        /// </summary>
        public event WLanMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                foreach (WLanMeasId meas in Enum.GetValues(typeof(WLanMeasId)))
                {
                    // Negative measurement ids are excluded here and in the matching remove loop,
                    // so add and remove cover the same set.
                    if ((int)meas >= 0)
                    {
                        AddMeasHandler(meas, value);
                    }
                }
            }
            remove
            {
                foreach (WLanMeasId meas in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)meas >= 0)
                    {
                        RemoveMeasHandler(meas, value);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a handler for one measurement id. It shares measEvents with the MeasurementConflict
        /// event.
        /// </summary>
        public void AddMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        /// <summary>
        /// Removes a handler for one measurement id. It can also detach a handler added through the
        /// MeasurementConflict event for that id.
        /// </summary>
        public void RemoveMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// Called by native code for a measurement conflict change. It follows the same steps as
        /// OnParamConflict, and nothing is raised for ids without a handler.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            // The cast to WLanMeasId is required because the table keys are boxed enum values, and
            // a boxed int would not match them.
            WLanMeasurementConflictHandler measEvent = (WLanMeasurementConflictHandler)measEvents[(WLanMeasId)measId];
            if (measEvent != null)
            {
                measEvent(this, new WLanMeasurementConflictEventArgs((WLanMeasId)measId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Count-then-fill. The native count for conflictId sizes the WLanParamId array, and the
        /// second call fills it in place. A count of zero returns an empty array.
        /// </summary>
        public WLanParamId[] GetParametersAssociatedWithConflict(int conflictId)
        {
            int numParamsAssociatedWithConflict;
            Utility.CheckError(Imports.afMeasureWLanDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numParamsAssociatedWithConflict));
            WLanParamId[] paramIds = new WLanParamId[numParamsAssociatedWithConflict];
            int numReturned;
            Utility.CheckError(Imports.afMeasureWLanDll_GetParamsAssociatedWithConflict(Handle, conflictId, paramIds, numParamsAssociatedWithConflict, out numReturned));
            return paramIds;
        }
        #endregion Validity and Conflicts

        #region Measurement Control
        /// <summary>
        /// true is sent as -1 and false as 0, the same encoding every boolean setter in this class
        /// uses.
        /// </summary>
        public void SetEnabled(WLanMeasId measId, bool state)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_Measurement_Enabled_Set(Handle, measId, state ? -1 : 0));
        }

        /// <summary>
        /// Any nonzero native value reads back as enabled, not only -1.
        /// </summary>
        public bool GetEnabled(WLanMeasId measId)
        {
            int state;
            Utility.CheckError(Imports.afMeasureWLanDll_Measurement_Enabled_Get(Handle, measId, out state));
            return (state != 0);
        }

        /// <summary>
        /// The ResultType value is forwarded unchanged, with no check against GetValidResultTypes
        /// here.
        /// </summary>
        public void SetResultTypes(WLanMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_ResultTypes_Set(Handle, measId, resultTypes));
        }

        /// <summary>
        /// Returns whatever ResultType value the native object currently holds for measId.
        /// </summary>
        public ResultType GetResultTypes(WLanMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureWLanDll_ResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        /// <summary>
        /// The setter takes resultTypes while the getter below takes a single resultType. Both are
        /// passed through unchanged, so how a combined value is treated is decided by the native
        /// side.
        /// </summary>
        public void SetMaxIterationCount(WLanMeasId measId, ResultType resultTypes, int count)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
        }

        /// <summary>
        /// Reads the count for one measId and resultType pair. The value comes straight from the
        /// native call.
        /// </summary>
        public int GetMaxIterationCount(WLanMeasId measId, ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureWLanDll_MaxIterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }

        /// <summary>
        /// Same key pair as SetMaxIterationCount: options are stored per measId and ResultType.
        /// </summary>
        public void SetStatisticsOptions(WLanMeasId measId, ResultType resultTypes, StatisticsOptions statistics)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
        }

        /// <summary>
        /// Reads the options for one measId and resultType pair from the native side.
        /// </summary>
        public StatisticsOptions GetStatisticsOptions(WLanMeasId measId, ResultType resultType)
        {
            StatisticsOptions statistics;
            Utility.CheckError(Imports.afMeasureWLanDll_StatisticsOptions_Get(Handle, measId, resultType, out statistics));
            return statistics;
        }

        /// <summary>
        /// Reports the native set of result types measId supports, as distinct from the types
        /// currently selected by SetResultTypes.
        /// </summary>
        public ResultType GetValidResultTypes(WLanMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureWLanDll_ValidResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        /// <summary>
        /// Forwards the reset for measId and the given result types. Nothing is cached on the
        /// managed side, so there is nothing to clear here.
        /// </summary>
        public void ResetIterationCount(WLanMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_Reset_IterationCount(Handle, measId, resultTypes));
        }
        #endregion Measurement Control

        #region AFMals
        /// <summary>
        /// Read-only: only a getter is provided. InputOffset is the settable offset.
        /// </summary>
        public float TotalInputOffset
        {
            get
            {
                float totalInputOffset;
                Utility.CheckError(Imports.afMeasureWLanDll_TotalInputOffset_Get(Handle, out totalInputOffset));
                return totalInputOffset;
            }
        }

        /// <summary>
        /// The float is forwarded as-is with no range check here. Out-of-range values are judged by
        /// the native side, and its status goes through Utility.CheckError.
        /// </summary>
        public float RefLevel
        {
            get
            {
                float refLevel;
                Utility.CheckError(Imports.afMeasureWLanDll_RefLevel_Get(Handle, out refLevel));
                return refLevel;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_RefLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read and written separately from RefLevel. Each access makes its own native call, and
        /// nothing is cached.
        /// </summary>
        public float HeadroomLevel
        {
            get
            {
                float headroomLevel;
                Utility.CheckError(Imports.afMeasureWLanDll_HeadroomLevel_Get(Handle, out headroomLevel));
                return headroomLevel;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_HeadroomLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// The property shares its name with its enum type, which C# allows. Inside this class,
        /// AttenuatorMode as a type still resolves to the enum.
        /// </summary>
        public AttenuatorMode AttenuatorMode
        {
            get
            {
                AttenuatorMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_AttenuatorMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_AttenuatorMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Mode is read and written as the enum directly, with no int conversion.
        /// </summary>
        public InputOptimizationMode InputOptimization
        {
            get
            {
                InputOptimizationMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_InputOptimization_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_InputOptimization_Set(Handle, value));
            }
        }

        /// <summary>
        /// The requested preamp setting. RFCurrentPreAmpEnabled comes from a separate native call,
        /// so reading this one tells nothing about that one.
        /// </summary>
        public bool RFPreAmpEnabled
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_RFPreAmp_Enabled_Get(Handle, out enabled));
                return (enabled != 0);
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Read-only current preamp state. Any nonzero native value reads as true.
        /// </summary>
        public bool RFCurrentPreAmpEnabled
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_RFCurrentPreAmp_Enabled_Get(Handle, out enabled));
                return (enabled != 0);
            }
        }

        /// <summary>
        /// Settable attenuation as an int. RFCurrentAttenuation and RFAttenuationStep are separate
        /// read-only queries.
        /// </summary>
        public int RFAttenuation
        {
            get
            {
                int atten;
                Utility.CheckError(Imports.afMeasureWLanDll_RFAttenuation_Get(Handle, out atten));
                return atten;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_RFAttenuation_Set(Handle, value));
            }
        }

        /// <summary>
        /// A double, so full precision is kept on both get and set. No managed validation is
        /// applied.
        /// </summary>
        public double CentreFrequency
        {
            get
            {
                double midFreq;
                Utility.CheckError(Imports.afMeasureWLanDll_CentreFrequency_Get(Handle, out midFreq));
                return midFreq;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_CentreFrequency_Set(Handle, value));
            }
        }

        /// <summary>
        /// Forwarded as a double. Any limits are applied by the native side.
        /// </summary>
        public double MinCaptureTime
        {
            get
            {
                double minCaptureTime;
                Utility.CheckError(Imports.afMeasureWLanDll_MinCaptureTime_Get(Handle, out minCaptureTime));
                return minCaptureTime;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MinCaptureTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// The trigger properties from here on each wrap a get/set pair of native calls. Each
        /// getter reads fresh from native state.
        /// </summary>
        public double TriggerDelay
        {
            get
            {
                double delay;
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Delay_Get(Handle, out delay));
                return delay;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Delay_Set(Handle, value));
            }
        }

        /// <summary>
        /// The enum is passed as-is, and validity is left to the native status check.
        /// </summary>
        public TriggerExternalSource TriggerExternalSource
        {
            get
            {
                TriggerExternalSource source;
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_ExternalSource_Get(Handle, out source));
                return source;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_ExternalSource_Set(Handle, value));
            }
        }

        /// <summary>
        /// Float level, forwarded unchanged in both directions.
        /// </summary>
        public float TriggerLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Level_Get(Handle, out level));
                return level;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Level_Set(Handle, value));
            }
        }

        /// <summary>
        /// Uses WLanTriggerSource, distinct from the TriggerExternalSource enum above.
        /// </summary>
        public WLanTriggerSource TriggerSource
        {
            get
            {
                WLanTriggerSource source;
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Source_Get(Handle, out source));
                return source;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Source_Set(Handle, value));
            }
        }

        /// <summary>
        /// Property and enum share the name TriggerPolarity, as with AttenuatorMode.
        /// </summary>
        public TriggerPolarity TriggerPolarity
        {
            get
            {
                TriggerPolarity polarity;
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Polarity_Get(Handle, out polarity));
                return polarity;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Trigger_Polarity_Set(Handle, value));
            }
        }
        /// <summary>
        /// Read-only: there is no setter, so it can only be changed through RFAttenuation.
        /// </summary>
        public int RFCurrentAttenuation
        {
            get
            {
                int atten;
                Utility.CheckError(Imports.afMeasureWLanDll_RFCurrentAttenuation_Get(Handle, out atten));
                return atten;
            }
        }

        /// <summary>
        /// Read-only integer from the native side. It is not derived from RFAttenuation here.
        /// </summary>
        public int RFAttenuationStep
        {
            get
            {
                int step;
                Utility.CheckError(Imports.afMeasureWLanDll_RFAttenuationStep_Get(Handle, out step));
                return step;
            }
        }

        /// <summary>
        /// Read-only and fetched on every access, with nothing cached.
        /// </summary>
        public double CurrentMeasurementSpan
        {
            get
            {
                double span;
                Utility.CheckError(Imports.afMeasureWLanDll_CurrentMeasurementSpan_Get(Handle, out span));
                return span;
            }
        }

        /// <summary>
        /// Read-only capture state returned as the enum.
        /// </summary>
        public CaptureState CaptureState
        {
            get
            {
                CaptureState state;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_CaptureState_Get(Handle, out state));
                return state;
            }
        }

        /// <summary>
        /// Read-only. Any nonzero native state reads as true.
        /// </summary>
        public bool RunState
        {
            get
            {
                int state;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_RunState_Get(Handle, out state));
                return (state != 0);
            }
        }

        /// <summary>
        /// Settable offset, distinct from the read-only TotalInputOffset, which comes from its own
        /// native call.
        /// </summary>
        public float InputOffset
        {
            get
            {
                float offset;
                Utility.CheckError(Imports.afMeasureWLanDll_InputOffset_Get(Handle, out offset));
                return offset;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_InputOffset_Set(Handle, value));
            }
        }
        #endregion AFMals

        #region Advanced Profile (Burst Push)
        // AdvancedProfile
        public WLanBurstProfileMode BurstProfileMode
        {
            // Enum passed straight through on both get and set.
            get
            {
                WLanBurstProfileMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_BurstProfile_Mode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_BurstProfile_Mode_Set(Handle, value));
            }
        }

        // Spectrum
        public FreqUnits SpectrumFreqAxisUnits
        {
            // Units enum forwarded as-is. No conversion of frequency values happens in this class.
            get
            {
                FreqUnits units;
                Utility.CheckError(Imports.afMeasureWLanDll_Spectrum_FreqAxis_Units_Get(Handle, out units));
                return units;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Spectrum_FreqAxis_Units_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read and written as the WLanSpectrumAnalysisMode enum.
        /// </summary>
        public WLanSpectrumAnalysisMode SpectrumAnalysisMode
        {
            get
            {
                WLanSpectrumAnalysisMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_Spectrum_AnalysisMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Spectrum_AnalysisMode_Set(Handle, value));
            }
        }

        // Mask
        public WLanSpectralMaskType SpectralMaskType
        {
            // Selects the mask type as an enum. GetSpectralMaskPreDefined takes its mask type as a
            // plain int instead.
            get
            {
                WLanSpectralMaskType type;
                Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_Type_Get(Handle, out type));
                return type;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_Type_Set(Handle, value));
            }
        }

        /// <summary>
        /// The if/else reads any nonzero native value as true, not only -1. The setter writes -1 or
        /// 0.
        /// </summary>
        public bool PilotTrackingAmplitude
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_PilotTracking_Amplitude_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_PilotTracking_Amplitude_Set(Handle, value ? -1 : 0));
            }

        }

        /// <summary>
        /// Same int-to-bool mapping as PilotTrackingAmplitude, against its own native flag.
        /// </summary>
        public bool PilotTrackingPhase
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_PilotTracking_Phase_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_PilotTracking_Phase_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Third independent tracking flag. Each of the three is read and written on its own.
        /// </summary>
        public bool PilotTrackingTiming
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_PilotTracking_Timing_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_PilotTracking_Timing_Set(Handle, value ? -1 : 0));
            }
        }

        // Burst
        public WLanBurstDetectionMode BurstDetectionMode
        {
            // Enum forwarded as-is in both directions.
            get
            {
                WLanBurstDetectionMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_DetectionMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_DetectionMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// The burst timing values below are floats, forwarded unchanged, with no ordering or range
        /// checks between them here.
        /// </summary>
        public float BurstPreTriggerTime
        {
            get
            {
                float preTriggerTime;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_PreTriggerTime_Get(Handle, out preTriggerTime));
                return preTriggerTime;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_PreTriggerTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Independent of BurstMinimumOffTime. No relation between the two is enforced on the
        /// managed side.
        /// </summary>
        public float BurstMinimumOnTime
        {
            get
            {
                float minOnTime;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_MinimumOnTime_Get(Handle, out minOnTime));
                return minOnTime;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_MinimumOnTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Set on its own native field, with no check against BurstMinimumOnTime.
        /// </summary>
        public float BurstMinimumOffTime
        {
            get
            {
                float minOffTime;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_MinimumOffTime_Get(Handle, out minOffTime));
                return minOffTime;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_MinimumOffTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Float forwarded unchanged.
        /// </summary>
        public float BurstIntegrationTime
        {
            get
            {
                float integrationTime;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_IntegrationTime_Get(Handle, out integrationTime));
                return integrationTime;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_IntegrationTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Not compared here with BurstIntegrationTime.
        /// </summary>
        public float BurstIntegrationSkipTime
        {
            get
            {
                float skipTime;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_IntegrationSkipTime_Get(Handle, out skipTime));
                return skipTime;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_IntegrationSkipTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// An int, unlike the float timing values above, and forwarded unchanged.
        /// </summary>
        public int BurstComparatorDelay
        {
            get
            {
                int delay;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_ComparatorDelay_Get(Handle, out delay));
                return delay;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_ComparatorDelay_Set(Handle, value));
            }
        }

        /// <summary>
        /// The rising and falling thresholds are set independently, with no check that one exceeds
        /// the other.
        /// </summary>
        public float BurstRisingEdgeThreshold
        {
            get
            {
                float threshold;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_RisingEdge_Threshold_Get(Handle, out threshold));
                return threshold;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_RisingEdge_Threshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Set separately from BurstRisingEdgeThreshold.
        /// </summary>
        public float BurstFallingEdgeThreshold
        {
            get
            {
                float threshold;
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_FallingEdge_Threshold_Get(Handle, out threshold));
                return threshold;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Burst_FallingEdge_Threshold_Set(Handle, value));
            }
        }

        // Configuration
        public WLanAnalysisMode AnalysisMode
        {
            // Enum forwarded directly.
            get
            {
                WLanAnalysisMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_AnalysisMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_AnalysisMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Any nonzero native value reads as true. The setter writes -1 or 0.
        /// </summary>
        public bool AutoBSSBandwidth
        {
            get
            {
                int returnValue;
                Utility.CheckError(Imports.afMeasureWLanDll_AutoBSSBandwidth_Get(Handle, out returnValue));
                if (returnValue == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_AutoBSSBandwidth_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Shares the WLanChannelBandwidth enum with ChannelBandwidth but reads and writes its own
        /// native field.
        /// </summary>
        public WLanChannelBandwidth BSSBandwidth
        {
            get
            {
                WLanChannelBandwidth bandwidth;
                Utility.CheckError(Imports.afMeasureWLanDll_BSSBandwidth_Get(Handle, out bandwidth));
                return bandwidth;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_BSSBandwidth_Set(Handle, value));
            }
        }

        /// <summary>
        /// Separate native field from BSSBandwidth, although the enum type is the same.
        /// </summary>
        public WLanChannelBandwidth ChannelBandwidth
        {
            get
            {
                WLanChannelBandwidth bandwidth;
                Utility.CheckError(Imports.afMeasureWLanDll_ChannelBandwidth_Get(Handle, out bandwidth));
                return bandwidth;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_ChannelBandwidth_Set(Handle, value));
            }
        }

        /// <summary>
        /// Enum forwarded as-is.
        /// </summary>
        public WLanChannelOffset ChannelOffset
        {
            get
            {
                WLanChannelOffset offset;
                Utility.CheckError(Imports.afMeasureWLanDll_ChannelOffset_Get(Handle, out offset));
                return offset;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_ChannelOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Filter type enum. Alpha and BT below are separate native fields, set independently of
        /// it.
        /// </summary>
        public WLanFilterType DsssReferenceFilterType
        {
            get
            {
                WLanFilterType type;
                Utility.CheckError(Imports.afMeasureWLanDll_DsssReferenceFilterType_Get(Handle, out type));
                return type;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_DsssReferenceFilterType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Float forwarded unchanged. It is not tied here to the current filter type.
        /// </summary>
        public float DsssReferenceFilterAlpha
        {
            get
            {
                float alpha;
                Utility.CheckError(Imports.afMeasureWLanDll_DsssReferenceFilterAlpha_Get(Handle, out alpha));
                return alpha;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_DsssReferenceFilterAlpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Float forwarded unchanged and set independently of the filter type.
        /// </summary>
        public float DsssReferenceFilterBT
        {
            get
            {
                float bt;
                Utility.CheckError(Imports.afMeasureWLanDll_DsssReferenceFilterBT_Get(Handle, out bt));
                return bt;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_DsssReferenceFilterBT_Set(Handle, value));
            }
        }

        /// <summary>
        /// The count is forwarded as an int. The auto-detect flag below is a separate native field.
        /// </summary>
        public int NumSymbolsToAnalyse
        {
            get
            {
                int numSymbols;
                Utility.CheckError(Imports.afMeasureWLanDll_NumSymbolsToAnalyse_Get(Handle, out numSymbols));
                return numSymbols;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_NumSymbolsToAnalyse_Set(Handle, value));
            }
        }

        /// <summary>
        /// Nonzero reads as true. Writing it does not touch NumSymbolsToAnalyse from this side.
        /// </summary>
        public bool NumSymbolsToAnalyseAutoDetect
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_NumSymbolsToAnalyse_AutoDetect_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_NumSymbolsToAnalyse_AutoDetect_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Enum forwarded directly.
        /// </summary>
        public WLanOfdmEqualizationMode OfdmEqualizationMode
        {
            get
            {
                WLanOfdmEqualizationMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_OfdmEqualizationMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_OfdmEqualizationMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Nonzero reads as enabled. The setter writes -1 or 0.
        /// </summary>
        public bool DsssEqualizationFilter
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWLanDll_DsssEqualizationFilter_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_DsssEqualizationFilter_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Length is forwarded unchanged, with no managed check against DsssEqualizationFilter.
        /// </summary>
        public int DsssEqualizationFilterLength
        {
            get
            {
                int filterLength;
                Utility.CheckError(Imports.afMeasureWLanDll_DsssEqualizationFilterLength_Get(Handle, out filterLength));
                return filterLength;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_DsssEqualizationFilterLength_Set(Handle, value));
            }
        }

        /// <summary>
        /// Points are passed as two parallel arrays, with maskFreqs[i] paired with maskLevels[i],
        /// so unequal lengths are rejected with MeasurementException before any native call.
        /// Example: 3 frequencies with 2 levels throws, while 3 and 3 sends a count of 3. A null
        /// array fails at the Length read with NullReferenceException.
        /// </summary>
        public void SetSpectralMaskUserDefined(double[] maskFreqs, float[] maskLevels)
        {
            if (maskFreqs.Length != maskLevels.Length)
            {
                throw new MeasurementException("Array size mismatch between maskLevels and maskFreqs");
            }

            Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_UserDefined_Set(Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Both arrays are sized from SpectralMaskNumUserDefinedPoints, which is read once for each
        /// array. The native call then fills them, with maskFreqs.Length as the capacity. Zero
        /// points give two empty arrays.
        /// </summary>
        public void GetSpectralMaskUserDefined(out double[] maskFreqs, out float[] maskLevels)
        {
            maskFreqs = new double[SpectralMaskNumUserDefinedPoints];
            maskLevels = new float[SpectralMaskNumUserDefinedPoints];
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_UserDefined_Get(Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Read-only count used to size the user-defined mask buffers in
        /// GetSpectralMaskUserDefined.
        /// </summary>
        public int SpectralMaskNumUserDefinedPoints
        {
            get
            {
                int numPoints;
                Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_NumUserDefinedPoints_Get(Handle, out numPoints));
                return numPoints;
            }
        }


        /// <summary>
        /// Takes maskType as a plain int rather than WLanSpectralMaskType. The count query runs
        /// once for each array, and maskFreqs.Length is passed as the capacity.
        /// </summary>
        public void GetSpectralMaskPreDefined(int maskType, out double[] maskFreqs, out float[] maskLevels)
        {
            maskFreqs = new double[GetSpectralMaskNumPreDefinedPoints(maskType)];
            maskLevels = new float[GetSpectralMaskNumPreDefinedPoints(maskType)];
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_PreDefined_Get(Handle, maskType, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Per-mask-type point count, read on every call with no caching.
        /// </summary>
        public int GetSpectralMaskNumPreDefinedPoints(int spectralMaskType)
        {
            int numPoints;
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralMask_NumPreDefinedPoints_Get(Handle, spectralMaskType, out numPoints));
            return numPoints;
        }

        // SpectralFlatness
        public WLanSpectralFlatnessMode SpectralFlatnessMode
        {
            // Enum forwarded as-is.
            get
            {
                WLanSpectralFlatnessMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Mode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Mode_Set(Handle, value));
            }
        }

        /// <summary>
        /// carriers[i] pairs with limits[i], so the lengths must match or MeasurementException is
        /// thrown before any native call. Example: 4 carriers with 4 limits sends a count of 4.
        /// </summary>
        public void SetSpectralFlatnessUpperUserLimits(int[] carriers, float[] limits)
        {
            if (carriers.Length != limits.Length)
            {
                throw new MeasurementException("Array size mismatch between limits and carriers");
            }
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Upper_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Both arrays are sized from the upper point count, which is read once for each array,
        /// then filled by the native call with carriers.Length as capacity.
        /// </summary>
        public void GetSpectralFlatnessUpperUserLimits(out int[] carriers, out float[] limits)
        {
            carriers = new int[GetSpectralFlatnessUpperNumUserPoints()];
            limits = new float[GetSpectralFlatnessUpperNumUserPoints()];
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Upper_GetUserLimits(Handle, carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Private count used only to size the upper-limit buffers.
        /// </summary>
        private int GetSpectralFlatnessUpperNumUserPoints()
        {
            int numPoints;
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Upper_NumUserPoints_Get(Handle, out numPoints));
            return numPoints;
        }

        /// <summary>
        /// Same pairing rule as the upper limits, applied to the lower set.
        /// </summary>
        public void SetSpectralFlatnessLowerUserLimits(int[] carriers, float[] limits)
        {
            if (carriers.Length != limits.Length)
            {
                throw new MeasurementException("Array size mismatch between limits and carriers");
            }
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Lower_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Sized from the lower count and filled with carriers.Length as capacity. Zero points give
        /// two empty arrays.
        /// </summary>
        public void GetSpectralFlatnessLowerUserLimits(out int[] carriers, out float[] limits)
        {
            carriers = new int[GetSpectralFlatnessLowerNumUserPoints()];
            limits = new float[GetSpectralFlatnessLowerNumUserPoints()];
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Lower_GetUserLimits(Handle, carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Private count used only to size the lower-limit buffers.
        /// </summary>
        private int GetSpectralFlatnessLowerNumUserPoints()
        {
            int numPoints;
            Utility.CheckError(Imports.afMeasureWLanDll_SpectralFlatness_Lower_NumUserPoints_Get(Handle, out numPoints));
            return numPoints;
        }
        #endregion Advanced Profile (Burst Push)

        #region MIMO
        /// <summary>
        /// The MIMO wrapper is built on first read with this object as parent and the same Handle,
        /// then the cached instance is returned on every later read. It therefore always addresses
        /// the same native handle as this object.
        /// </summary>
        public WLanMIMO MIMO
        {
            get
            {
                if (mIMO == null)
                {
                    mIMO = new WLanMIMO(this, Handle);
                }
                return (mIMO);
            }
        }
        #endregion MIMO

        #region IQ Data
        /// <summary>
        /// Enum forwarded directly in both directions.
        /// </summary>
        public WLanIQDataMode IQDataMode
        {
            get
            {
                WLanIQDataMode mode;
                Utility.CheckError(Imports.afMeasureWLanDll_IQDataMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_IQDataMode_Set(Handle, value));
            }
        }
        #endregion IQ Data

        #region Turbo OFDM
        /// <summary>
        /// Double forwarded unchanged, with no managed range check.
        /// </summary>
        public double FrequencySegmentSeparation
        {
            get
            {
                double separation;
                Utility.CheckError(Imports.afMeasureWLanDll_FrequencySegmentSeparation_Get(Handle, out separation));
                return separation;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_FrequencySegmentSeparation_Set(Handle, value));
            }
        }
        #endregion Turbo OFDM

        #region 802.11ac
        /// <summary>
        /// Enum forwarded as-is.
        /// </summary>
        public WLanVHTDataLengthSource VHTDataLengthSource
        {
            get
            {
                WLanVHTDataLengthSource source;
                Utility.CheckError(Imports.afMeasureWLanDll_VHTDataLengthSource_Get(Handle, out source));
                return source;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_VHTDataLengthSource_Set(Handle, value));
            }
        }
        /// <summary>
        /// Nonzero reads as true. The user-defined MCS, Nss and short guard interval values below
        /// are separate native fields, and this setter does not change them.
        /// </summary>
        public bool AutoDetectSignalFields
        {
            get
            {
                int returnValue;
                Utility.CheckError(Imports.afMeasureWLanDll_AutoDetectSignalFields_Get(Handle, out returnValue));
                if (returnValue == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_AutoDetectSignalFields_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Int forwarded unchanged. No range is enforced on the managed side.
        /// </summary>
        public int UserDefinedMCS
        {
            get
            {
                int returnValue;
                Utility.CheckError(Imports.afMeasureWLanDll_UserDefinedMCS_Get(Handle, out returnValue));
                return returnValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_UserDefinedMCS_Set(Handle, value));
            }
        }

        /// <summary>
        /// Int forwarded unchanged. Validity is left to the native status.
        /// </summary>
        public int UserDefinedNss
        {
            get
            {
                int returnValue;
                Utility.CheckError(Imports.afMeasureWLanDll_UserDefinedNss_Get(Handle, out returnValue));
                return returnValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_UserDefinedNss_Set(Handle, value));
            }
        }

        /// <summary>
        /// Uses the same int-to-bool mapping as the other flags: nonzero reads as true, and the
        /// setter writes -1 or 0.
        /// </summary>
        public bool UserDefinedShortGI
        {
            get
            {
                int returnValue;
                Utility.CheckError(Imports.afMeasureWLanDll_UserDefinedShortGI_Get(Handle, out returnValue));
                if (returnValue == 0)
                {
                    return (false);
                }
                else
                {
                    return (true);
                }
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_UserDefinedShortGI_Set(Handle, value ? -1 : 0));
            }
        }
        #endregion 802.11ac

        #region Callbacks
        /// <summary>
        /// Unlike the conflict events, there is no per-id table. All subscribers share one delegate
        /// and one native registration for the whole object.
        /// </summary>
        public event WLanPathLossChangeHandler PathLossChange
        {
            add
            {
                AddHandler(value);
            }
            remove
            {
                RemoveHandler(value);
            }
        }

        /// <summary>
        /// Method form of subscribing. It behaves the same as the event's add.
        /// </summary>
        public void AddPathLossChangeHandler(WLanPathLossChangeHandler handler)
        {
            AddHandler(handler);
        }

        /// <summary>
        /// Method form of unsubscribing. It behaves the same as the event's remove.
        /// </summary>
        public void RemovePathLossChangeHandler(WLanPathLossChangeHandler handler)
        {
            RemoveHandler(handler);
        }

        /// <summary>
        /// Called by native code. It raises pathLossChange with the user object converted back from
        /// userData. With no subscribers, the call is ignored.
        /// </summary>
        private void OnPathLossChange(IntPtr userData)
        {
            if (pathLossChange != null)
            {
                pathLossChange(this, new WLanPathLossChangeEventArgs(ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Uses the first-subscriber rule from the conflict families: the native callback is
        /// installed only when pathLossChange goes from null to non-null. Example: two
        /// subscriptions install once.
        /// </summary>
        private void AddHandler(WLanPathLossChangeHandler handler)
        {
            // Created once and kept in a field so the delegate native code holds stays referenced.
            if (pathLossChangeHandler == null)
            {
                pathLossChangeHandler = new afMeasureWLan_PathLossChange_Handler_t(OnPathLossChange);
            }
            // Captured before += because afterwards pathLossChange is non-null whenever handler
            // is.
            bool newEntry = (pathLossChange == null);
            pathLossChange += handler;
            if (newEntry)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_InstallPathLossChangeCallback(Handle, pathLossChangeHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Drops handler and removes the native callback once no subscribers remain, using the same
        /// delegate instance that was installed.
        /// </summary>
        private void RemoveHandler(WLanPathLossChangeHandler handler)
        {
            // Ensures a delegate object is passed to the native removal even before any add on
            // this instance.
            if (pathLossChangeHandler == null)
            {
                pathLossChangeHandler = new afMeasureWLan_PathLossChange_Handler_t(OnPathLossChange);
            }
            pathLossChange -= handler;
            // Delegate -= yields null only when the last subscriber is removed. Until then the
            // native registration stays in place.
            if (pathLossChange == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_RemovePathLossChangeCallback(Handle, pathLossChangeHandler, ConvertUserObjectToIntPtr(null)));
            }
        }
        #endregion Callbacks

        #region ReferenceFilenameSet

        /// <summary>
        /// The string is marshalled by the Imports declaration, with no managed checks on it here.
        /// </summary>
        public void SetReferenceFilename(string filename)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_ReferenceFilename_Set(Handle, filename));
        }

        /// <summary>
        /// Reads the length first, then allocates a StringBuilder with one slot more than that
        /// length, room for the terminating null a C-style string buffer needs, and passes
        /// sb.Capacity as the buffer size. Example: a reported length of 12 gives capacity 13.
        /// </summary>
        public void GetReferenceFilename(out string filename)
        {
            StringBuilder sb = new StringBuilder(GetReferenceFilenameLength() + 1);
            Utility.CheckError(Imports.afMeasureWLanDll_ReferenceFilename_Get(Handle, sb, sb.Capacity));
            filename = sb.ToString();

        }

        /// <summary>
        /// Reported length used to size the buffer in GetReferenceFilename.
        /// </summary>
        public int GetReferenceFilenameLength()
        {
            int numPoints;
            Utility.CheckError(Imports.afMeasureWLanDll_ReferenceFilename_GetLength(Handle, out numPoints));
            return numPoints;
        }

        #endregion ReferenceFilenameSet

    }
}
