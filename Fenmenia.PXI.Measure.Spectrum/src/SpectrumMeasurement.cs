/*
 * Wraps a native spectrum measurement object behind a .NET class. Every property getter, property
 * setter and method forwards to one or more functions in Imports using the Handle inherited from
 * SpectrumBase, and each returned status goes through Utility.CheckError, so no setting is cached
 * on the managed side. Native integer flags become bool with nonzero meaning true, and bools are
 * sent as -1 for true and 0 for false. Conflict notification has two parallel paths, one for
 * parameters and one for measurements. Handlers are kept per id in a Hashtable, one native
 * callback per id is installed when that id gets its first handler and removed when the last
 * leaves, and native code calls back into OnParamConflict or OnMeasConflict, which look up the id
 * and run the managed handlers.
 */
using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Only code in this assembly can construct it, from a parent object and a native handle given
	/// to the base constructor; all members below act through Handle.
	/// </summary>
	public class SpectrumMeasurement : SpectrumBase
	{
        /// <summary>
        /// Maps each SpectrumParamId, boxed as the key, to the multicast handler chain for that id.
        /// A missing key or a null value means the id currently has no managed handlers.
        /// </summary>
        private System.Collections.Hashtable paramEvents = new System.Collections.Hashtable();
        /// <summary>
        /// One delegate wrapping OnParamConflict, created on first add or remove and then reused,
        /// so the same delegate object goes to both the install and remove calls. Holding it in a
        /// field keeps it reachable while native code may still call it, because a delegate
        /// referenced only by unmanaged code could be garbage collected.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;

        /// <summary>
        /// Measurement counterpart of paramEvents, keyed by boxed SpectrumMeasId values; kept apart
        /// so parameter and measurement chains never mix.
        /// </summary>
        private System.Collections.Hashtable measEvents = new System.Collections.Hashtable();
        /// <summary>
        /// Measurement counterpart of paramConflictHandler, wrapping OnMeasConflict and kept alive
        /// for the same reason.
        /// </summary>
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        internal SpectrumMeasurement(SpectrumBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Asks the native side whether the parameter is valid; only a native 0 reads as false, so
        /// 1 and -1 both read as true.
        /// </summary>
        public bool GetParameterValidity(SpectrumParamId paramId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetParamValidity(Handle, paramId, out valid));
            return valid == 0 ? false : true;
        }

        /// <summary>
        /// Reads conflict ids in two steps: a count call, then a fill call into an array of exactly
        /// that size. A count of 0 still makes the fill call and returns an empty array, not null.
        /// </summary>
        public int [] GetParameterConflicts(SpectrumParamId paramId)
        {
            int numConflicts;       
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetParamNumConflicts(Handle, paramId, out numConflicts));

            int[] conflicts = new int[numConflicts];
            int numConflictsRead;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetParamConflicts(Handle, paramId, conflicts, numConflicts, out numConflictsRead));

            return conflicts;
        }

        /// <summary>
        /// Adds handler to one id's chain and installs the shared native callback only when that id
        /// had no chain yet, so one native registration per id serves any number of managed
        /// handlers. For example, three adds for the same id make one install call and a chain of
        /// three.
        /// </summary>
        private void AddParamHandler(SpectrumParamId id, SpectrumParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            // Hashtable returns null for a missing key, so on first use the cast yields null
            // instead of throwing.
            SpectrumParameterConflictHandler tmp = (SpectrumParameterConflictHandler)paramEvents[id];
            // Taken before the combine, because after it tmp is no longer null when handler is
            // non-null.
            bool install = (tmp == null);

            // Combining null with handler gives handler itself. Adding the same handler twice puts
            // it in the chain twice, so it runs twice per conflict.
            tmp += handler;
            paramEvents[id] = tmp;

            if (install)
            {
                // The user-data pointer comes from converting null, so no per-subscription object
                // is attached; OnParamConflict converts back whatever pointer arrives.
                Utility.CheckError(Imports.afMeasureSpectrumDll_InstallParamConflictCallback(Handle,
                    id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Removes one occurrence of handler from the id's chain. When the chain becomes empty, it
        /// removes the native callback using the same delegate field that was installed. The null
        /// stored in paramEvents makes a later add treat the id as fresh and install again.
        /// </summary>
        private void RemoveParamHandler(SpectrumParamId id, SpectrumParameterConflictHandler handler)
        {

            // Makes sure a delegate object exists to pass to the remove call; if handlers were
            // added earlier, this is already the installed one.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            SpectrumParameterConflictHandler tmp = (SpectrumParameterConflictHandler)paramEvents[id];
            // Delegate removal drops the last matching occurrence; a handler that is not in the
            // chain leaves the chain unchanged.
            tmp -= handler;
            paramEvents[id] = tmp;

            if (tmp == null)
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_RemoveParamConflictCallback(Handle,
                    id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Subscribing through this event attaches the handler to every SpectrumParamId whose
        /// integer value is not negative, one AddParamHandler call per id, so one subscriber hears
        /// conflicts for all those parameters; unsubscribing walks the same ids. A handler added
        /// both here and through AddParameterConflictHandler for the same id sits in that chain
        /// twice.
        /// </summary>
        public event SpectrumParameterConflictHandler ParameterConflict
        {
            add
            {
                foreach (SpectrumParamId id in Enum.GetValues(typeof(SpectrumParamId)))
                {
                    // Enum members with negative values are left out of the subscription.
                    if ((Int32)id >= 0)
                    {
                        AddParamHandler(id, value);
                    }
                }
            }

            remove
            {
                foreach (SpectrumParamId id in Enum.GetValues(typeof(SpectrumParamId)))
                {
                    if ((Int32)id >= 0)
                    {
                        RemoveParamHandler(id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to one parameter only and shares the per-id chain with the ParameterConflict
        /// event, so removal through either path takes a matching occurrence out of the same chain.
        /// </summary>
        public void AddParameterConflictHandler(SpectrumParamId id, SpectrumParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        public void RemoveParameterConflictHandler(SpectrumParamId id, SpectrumParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// Target of the native callback: receives user data, the parameter id as a plain int and a
        /// state flag, and forwards them to that id's managed chain if there is one.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            // The int must be cast to SpectrumParamId before the lookup, because the keys are
            // boxed enum values and a boxed int would not equal them, so every lookup would miss.
            SpectrumParameterConflictHandler tmp = (SpectrumParameterConflictHandler)paramEvents[(SpectrumParamId)paramId];

            // A conflict reported for an id with no chain, such as one whose last handler was
            // removed, is dropped without any effect.
            if (tmp != null)
            {
                // The args carry the id, the state as nonzero meaning true, and the object
                // recovered from userData. Handlers run in subscription order, directly on
                // whatever thread the native callback uses.
                tmp(this, new SpectrumParameterConflictEventArgs((SpectrumParamId)paramId, state == 0 ? false : true,
                    ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Same pattern as GetParameterValidity, applied to a measurement id.
        /// </summary>
        public bool GetMeasurementValidity(SpectrumMeasId measId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetMeasValidity(Handle, measId, out valid));
            return valid == 0 ? false : true;
        }

        /// <summary>
        /// Two-step read like GetParameterConflicts: count first, then an array of that size; a
        /// count of 0 gives an empty array.
        /// </summary>
        public int[] GetMeasurementConflicts(SpectrumMeasId measId)
        {
            int numConflicts;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetMeasNumConflicts(Handle, measId, out numConflicts));

            int[] conflicts = new int[numConflicts];
            int numConflictsRead;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetMeasConflicts(Handle, measId, conflicts, numConflicts, out numConflictsRead));

            return conflicts;
        }

        /// <summary>
        /// Measurement counterpart of AddParamHandler with its own table and delegate field, so
        /// parameter and measurement subscriptions never share a chain or a native callback.
        /// </summary>
        private void AddMeasHandler(SpectrumMeasId id, SpectrumMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            // Null for an id never subscribed or already emptied, which decides below whether the
            // native callback is installed.
            SpectrumMeasurementConflictHandler tmp = (SpectrumMeasurementConflictHandler)measEvents[id];
            bool install = (tmp == null);

            tmp += handler;
            measEvents[id] = tmp;

            if (install)
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_InstallMeasConflictCallback(Handle,
                    id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Mirror of RemoveParamHandler: drops one occurrence and removes the native callback once
        /// the id's chain is empty.
        /// </summary>
        private void RemoveMeasHandler(SpectrumMeasId id, SpectrumMeasurementConflictHandler handler)
        {

            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            SpectrumMeasurementConflictHandler tmp = (SpectrumMeasurementConflictHandler)measEvents[id];
            tmp -= handler;
            measEvents[id] = tmp;

            if (tmp == null)
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_RemoveMeasConflictCallback(Handle,
                    id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Attaches or detaches the handler on every SpectrumMeasId with a non-negative integer
        /// value and skips negative members; this is the measurement counterpart of
        /// ParameterConflict.
        /// </summary>
        public event SpectrumMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                foreach (SpectrumMeasId id in Enum.GetValues(typeof(SpectrumMeasId)))
                {
                    if ((Int32)id >= 0)
                    {
                        AddMeasHandler(id, value);
                    }
                }
            }

            remove
            {
                foreach (SpectrumMeasId id in Enum.GetValues(typeof(SpectrumMeasId)))
                {
                    if ((Int32)id >= 0)
                    {
                        RemoveMeasHandler(id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Per-id subscription that shares measEvents with the MeasurementConflict event.
        /// </summary>
        public void AddMeasurementConflictHandler(SpectrumMeasId id, SpectrumMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        public void RemoveMeasurementConflictHandler(SpectrumMeasId id, SpectrumMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// Native callback for measurement conflicts. The int id is cast to SpectrumMeasId so the
        /// lookup matches the boxed enum keys, and ids with no chain are ignored.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            SpectrumMeasurementConflictHandler tmp = (SpectrumMeasurementConflictHandler)measEvents[(SpectrumMeasId)measId];

            if (tmp != null)
            {
                tmp(this, new SpectrumMeasurementConflictEventArgs((SpectrumMeasId)measId, state == 0 ? false : true,
                    ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Lists the parameters tied to one conflict id by counting first and then filling a
        /// SpectrumParamId array of that length. Despite the local names, the count here is of
        /// parameters, taken from GetNumParamsAssociatedWithConflict.
        /// </summary>
        public SpectrumParamId[] GetParametersAssociatedWithConflict(int conflictId)
        {
            int numConflicts;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numConflicts));

            SpectrumParamId[] paramIds = new SpectrumParamId[numConflicts];
            int numConflictsRead;
            Utility.CheckError(Imports.afMeasureSpectrumDll_GetParamsAssociatedWithConflict(Handle, conflictId, paramIds, numConflicts, out numConflictsRead));

            return paramIds;
        }

        /// <summary>
        /// Turns one measurement on or off; true is sent as -1 and false as 0, matching the other
        /// bool setters.
        /// </summary>
        public void SetEnabled(SpectrumMeasId measId, bool state)
        {
            Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_Enabled_Set(Handle, measId, state == true ? -1 : 0));
        }

        public bool GetEnabled(SpectrumMeasId measId)
        {
            int state;
            Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_Enabled_Get(Handle, measId, out state));
            return state == 0 ? false : true;
        }

        /// <summary>
        /// Written straight through for one measurement; GetResultTypes reads the value back from
        /// the native side, not from a managed copy.
        /// </summary>
        public void SetResultTypes(SpectrumMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureSpectrumDll_ResultTypes_Set(Handle, measId, resultTypes));
        }

        public ResultType GetResultTypes(SpectrumMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureSpectrumDll_ResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }
        /// <summary>
        /// The maximum iteration count is kept per measurement and result type;
        /// GetMaxIterationCount reads it back for the same pair.
        /// </summary>
        public void SetMaxIterationCount(SpectrumMeasId measId, ResultType resultTypes, int count)
        {
            Utility.CheckError(Imports.afMeasureSpectrumDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
        }

        public int GetMaxIterationCount(SpectrumMeasId measId, ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureSpectrumDll_MaxIterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }

        /// <summary>
        /// Statistics options are keyed by measurement and result type, like the iteration count.
        /// </summary>
        public void SetStatisticsOptions(SpectrumMeasId measId, ResultType resultTypes, StatisticsOptions statistics)
        {
            Utility.CheckError(Imports.afMeasureSpectrumDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
        }

        public StatisticsOptions GetStatisticsOptions(SpectrumMeasId measId, ResultType resultType)
        {
            StatisticsOptions statistics;
            Utility.CheckError(Imports.afMeasureSpectrumDll_StatisticsOptions_Get(Handle, measId, resultType, out statistics));
            return statistics;
        }

        /// <summary>
        /// Read-only query of the result types that the native side reports as valid for the
        /// measurement.
        /// </summary>
        public ResultType GetValidResultTypes(SpectrumMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureSpectrumDll_ValidResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        /// <summary>
        /// Calls a native reset for the given measurement and result types; this is a different
        /// native function from MaxIterationCount_Set.
        /// </summary>
        public void ResetIterationCount(SpectrumMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureSpectrumDll_Reset_IterationCount(Handle, measId, resultTypes));
        }
        /// <summary>
        /// From here on, settings are plain properties: each get and each set is a single native
        /// call, so reading after a write returns whatever value the native side now holds.
        /// </summary>
        public float InputOffset
        {
            get
            {
                float inputOffset;
                Utility.CheckError(Imports.afMeasureSpectrumDll_InputOffset_Get(Handle, out inputOffset));
                return inputOffset;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_InputOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read-only. It has no managed setter and is read from the native side separately from the
        /// settable InputOffset.
        /// </summary>
        public float TotalInputOffset
        {
            get
            {
                float totalOffset;
                Utility.CheckError(Imports.afMeasureSpectrumDll_TotalInputOffset_Get(Handle, out totalOffset));
                return totalOffset;
            }
        }

        public float RefLevel
        {
            get
            {
                float refLevel;
                Utility.CheckError(Imports.afMeasureSpectrumDll_RefLevel_Get(Handle, out refLevel));
                return refLevel;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_RefLevel_Set(Handle, value));
            }
        }

        public AttenuatorMode AttenuatorMode
        {
            get
            {
                AttenuatorMode attenMode;
                Utility.CheckError(Imports.afMeasureSpectrumDll_AttenuatorMode_Get(Handle, out attenMode));
                return attenMode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_AttenuatorMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Bool mapping as elsewhere: a nonzero native value reads as true, and true is written as
        /// -1.
        /// </summary>
        public bool RFPreAmpEnabled
        {
            get
            {
                Int32 enabled;
                Utility.CheckError(Imports.afMeasureSpectrumDll_RFPreAmp_Enabled_Get(Handle, out enabled));
                return enabled != 0 ? true : false;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_RFPreAmp_Enabled_Set(Handle, value == true ? -1 : 0));
            }
        }

        /// <summary>
        /// RFAttenuation is settable, while RFCurrentAttenuation and RFAttenuationStep below are
        /// read-only native queries.
        /// </summary>
        public int RFAttenuation
        {
            get
            {
                int att;
                Utility.CheckError(Imports.afMeasureSpectrumDll_RFAttenuation_Get(Handle, out att));
                return att;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_RFAttenuation_Set(Handle, value));
            }
        }

        public double CentreFrequency
        {
            get
            {
                double freq;
                Utility.CheckError(Imports.afMeasureSpectrumDll_CentreFrequency_Get(Handle, out freq));
                return freq;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_CentreFrequency_Set(Handle, value));
            }
        }

        /// <summary>
        /// Each trigger setting maps to its own native getter and setter; nothing here checks that
        /// source, level, polarity and delay agree with each other.
        /// </summary>
        public double TriggerDelay
        {
            get
            {
                double delay;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Delay_Get(Handle, out delay));
                return delay;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Delay_Set(Handle, value));
            }
        }

        public TriggerExternalSource TriggerExternalSource
        {
            get
            {
                TriggerExternalSource src;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_ExternalSource_Get(Handle, out src));
                return src;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_ExternalSource_Set(Handle, value));
            }
        }

        public float TriggerLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Level_Get(Handle, out level));
                return level;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Level_Set(Handle, value));
            }
        }

        public SpectrumTriggerSource TriggerSource
        {
            get
            {
                SpectrumTriggerSource src;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Source_Get(Handle, out src));
                return src;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Source_Set(Handle, value));
            }
        }

        public TriggerPolarity TriggerPolarity
        {
            get
            {
                TriggerPolarity pol;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Polarity_Get(Handle, out pol));
                return pol;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Trigger_Polarity_Set(Handle, value));
            }
        }

        public int RFCurrentAttenuation
        {
            get
            {
                int atten;
                Utility.CheckError(Imports.afMeasureSpectrumDll_RFCurrentAttenuation_Get(Handle, out atten));
                return atten;
            }
        }

        public int RFAttenuationStep
        {
            get
            {
                int atten;
                Utility.CheckError(Imports.afMeasureSpectrumDll_RFAttenuationStep_Get(Handle, out atten));
                return atten;
            }
        }

        /// <summary>
        /// Read-only state query that returns the native enum unchanged.
        /// </summary>
        public CaptureState CaptureState
        {
            get
            {
                CaptureState capState;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_CaptureState_Get(Handle, out capState));
                return capState;
            }
        }

        /// <summary>
        /// Read-only run state; the native integer maps to bool with nonzero meaning true.
        /// </summary>
        public bool RunState
        {
            get
            {
                int run;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_RunState_Get(Handle, out run));
                return run == 0 ? false : true;
            }
        }


        /// <summary>
        /// Same bool mapping as RFPreAmpEnabled, written out with an if: 0 is false and any other
        /// value is true.
        /// </summary>
        public bool FavourSpeedOverResolution
        {
            get
            {
                int favourSpeedOverResolution;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_FavourSpeedOverResolution_Get(Handle, out favourSpeedOverResolution));
                if ( favourSpeedOverResolution == 0 )
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_FavourSpeedOverResolution_Set(Handle, ( value == true ) ? -1 : 0));
            }
        }
        /// <summary>
        /// Span, StartFrequency and StopFrequency each have their own native setter. This class
        /// does not compute one from the others, so each getter reports the native side's current
        /// value.
        /// </summary>
        public double Span
        {
            get
            {
                double span;
                Utility.CheckError(Imports.afMeasureSpectrumDll_Span_Get(Handle, out span));
                return span;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_Span_Set(Handle, value));
            }
        }
        public double StartFrequency
        {
            get
            {
                double startFrequency;
                Utility.CheckError(Imports.afMeasureSpectrumDll_StartFrequency_Get(Handle, out startFrequency));
                return startFrequency;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_StartFrequency_Set(Handle, value));
            }
        }
        public double StopFrequency
        {
            get
            {
                double stopFrequency;
                Utility.CheckError(Imports.afMeasureSpectrumDll_StopFrequency_Get(Handle, out stopFrequency));
                return stopFrequency;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_StopFrequency_Set(Handle, value));
            }
        }
        public SpectrumWindowType WindowType
        {
            get
            {
                SpectrumWindowType windowType;
                Utility.CheckError(Imports.afMeasureSpectrumDll_WindowType_Get(Handle, out windowType));
                return windowType;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_WindowType_Set(Handle, value));
            }
        }
        /// <summary>
        /// Same bool mapping as the other flags: 0 reads false, and true is written as -1.
        /// </summary>
        public bool MaxHoldEnabled
        {
            get
            {
                int maxHoldEnabled;
                Utility.CheckError(Imports.afMeasureSpectrumDll_MaxHoldEnabled_Get(Handle, out maxHoldEnabled));
                if (maxHoldEnabled == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_MaxHoldEnabled_Set(Handle, (value == true) ? -1 : 0));
            }
        }
        public double RBW
        {
            get
            {
                double rbw;
                Utility.CheckError(Imports.afMeasureSpectrumDll_MeasurementRBW_Get(Handle, out rbw));
                return rbw;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_MeasurementRBW_Set(Handle, value));
            }
        }
        /// <summary>
        /// Average count passed through unchanged in both directions; no range check happens on the
        /// managed side.
        /// </summary>
        public int NumAverage
        {
            get
            {
                int numAverage;
                Utility.CheckError(Imports.afMeasureSpectrumDll_NumAverage_Get(Handle, out numAverage));
                return numAverage;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_NumAverage_Set(Handle, value));
            }
        }
        /// <summary>
        /// A single native call on the handle with no other arguments.
        /// </summary>
        public void AveragingMaxHoldReset() 
        {
            Utility.CheckError(Imports.afMeasureSpectrumDll_Measurement_AveragingMaxHoldReset(Handle));
        }
        /// <summary>
        /// Frequency unit setting for the x axis; ZeroSpanFrequencyScaling below is a separate
        /// native setting of the same FreqUnits type.
        /// </summary>
        public FreqUnits XAxisScaling
        {
            get
            {
                FreqUnits units;
                Utility.CheckError(Imports.afMeasureSpectrumDll_XAxis_Scaling_Get(Handle, out units));
                return units;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_XAxis_Scaling_Set(Handle, value));
            }
        }

        //Adjacent Channel Power (ACP)
        public SpectrumACPMode ACPMode
        {
            get
            {
                SpectrumACPMode mode;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_Mode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_Mode_Set(Handle, value));
            }
        }
        public double ACPCentreFrequency
        {
            get
            {
                double freq;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_CentreFrequency_Get(Handle, out freq));
                return freq;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_CentreFrequency_Set(Handle, value));
            }
        }
        public double ACPChannelSpacing
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_ChannelSpacing_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_ChannelSpacing_Set(Handle, value));
            }
        }
        public double ACPChannelWidth
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_ChannelWidth_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_ChannelWidth_Set(Handle, value));
            }
        }
        public float ACPFilterAlpha
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_FilterAlpha_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_FilterAlpha_Set(Handle, value));
            }
        }
        /// <summary>
        /// Sends user-defined ACP channels as two parallel arrays, with the shared length as the
        /// count, so entry i of each array is passed at the same index.
        /// </summary>
        public void SetACPUserDefinedChannels(double[] channelBandWidths, double[] channelSpacings)
        {
            // The lengths must match before any native call. For example, 2 widths and 3 spacings
            // throw MeasurementException and nothing is sent; a null array throws
            // NullReferenceException when Length is read.
            if (channelBandWidths.Length != channelSpacings.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between channelSpacings and channelBandWidths"));
            }
            Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_UserDefinedChannels_Set(Handle, channelBandWidths, channelSpacings, channelBandWidths.Length));
        }

        /// <summary>
        /// Sizes both output arrays from ACPNumUserDefinedChannels, which makes one native count
        /// call per array, then fills both in one call. With 3 channels both arrays get 3 entries,
        /// and with 0 both are empty.
        /// </summary>
        public void GetACPUserDefinedChannels(out double[] channelBandWidths, out double[] channelSpacings)
        {
            channelBandWidths = new double[ACPNumUserDefinedChannels];
            channelSpacings = new double[ACPNumUserDefinedChannels];
            Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_UserDefinedChannels_Get(Handle, channelBandWidths, channelSpacings, channelBandWidths.Length));
        }
        /// <summary>
        /// Read-only count that GetACPUserDefinedChannels uses to size its buffers.
        /// </summary>
        public int ACPNumUserDefinedChannels
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ACP_NumUserDefinedChannels_Get(Handle, out value));
                return value;
            }
        }
        // Occupied Bandwidth
        public double OBWMeasWidth
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_MeasWidth_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_MeasWidth_Set(Handle, value));
            }
        }
         public float OBWPercentage
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_Percentage_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_OBW_Percentage_Set(Handle, value));
            }
        }
        //N Peaks
        public int NPeaksNumPeaks
        {
            get
            {
                int numPeaks;
                Utility.CheckError(Imports.afMeasureSpectrumDll_NPeaks_NumPeaks_Get(Handle, out numPeaks));
                return numPeaks;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_NPeaks_NumPeaks_Set(Handle, value));
            }
        }
        //Zero Span
        public double ZeroSpanTime
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_Time_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_Time_Set(Handle, value));
            }
        }
        public int ZeroSpanPoints
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_Points_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_Points_Set(Handle, value));
            }
        }
        /// <summary>
        /// Bool with the usual mapping; ZeroSpanPoints above is a separate native value, and this
        /// class does not link the two.
        /// </summary>
        public bool ZeroSpanAutoPoints
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_AutoPoints_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_AutoPoints_Set(Handle, ( value == true ) ? -1 : 0));
            }
        }

        public FreqUnits ZeroSpanFrequencyScaling
        {
            get
            {
                FreqUnits units;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_FrequencyScaling_Get(Handle, out units));
                return units;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_FrequencyScaling_Set(Handle, value));
            }
        }

        /// <summary>
        /// Time unit setting for zero span; it is a TimeUnits value, unlike the FreqUnits scaling
        /// above.
        /// </summary>
        public TimeUnits ZeroSpanTimeScaling
        {
            get
            {
                TimeUnits units;
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_TimeScaling_Get(Handle, out units));
                return units;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_ZeroSpan_TimeScaling_Set(Handle, value));
            }
        }
        /// <summary>
        /// IQ data mode is a single native enum setting, read and written directly.
        /// </summary>
        public SpectrumIQDataMode IQDataMode
        {
            get
            {
                SpectrumIQDataMode value;
                Utility.CheckError(Imports.afMeasureSpectrumDll_IQDataMode_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureSpectrumDll_IQDataMode_Set(Handle, value));
            }
        }
    }
}
