namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Collections;
    using Fenmenia.PXI.Measure.Common;

    /// <summary>
    /// Provides access to the WiMAN OFDMA measurement instrument
    /// </summary>
    /// <remarks>
    /// This measurement instrument uses a clone of its parent measurement session, so that changes made there do not affect it.
    /// The parent measurement session remains the master copy, so changes made to its settings will be propagated to the clone.
    /// If you make changes to the child (analysis only) measurement settings, these WILL also be applied to the parent session clone.
    /// The child session is independent however with respect to measurements, statuses, capture and run states and conflicts.
    /// The child session is independent however with respect to attenuation, pre amplifier setting and input optimisation.
    /// Note: as the child session is independent it needs its non-signal related parameters setting e.g. bandwidth and link direction.
    /// </remarks>
    public class WManOfdmaMeasurement : WManOfdmaBase
    {
        /// <summary>
        /// Conflict handlers for each parameter ID, kept as one multicast delegate per ID. A key
        /// with no subscribers may still be present with a null value after the last handler is
        /// removed.
        /// </summary>
        private Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// One delegate instance is shared by every native parameter callback. It is held in a
        /// field so it stays reachable for as long as native code may call it; a temporary delegate
        /// could be collected while still registered.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;
        /// <summary>
        /// Conflict handlers for each measurement ID, with the same one-delegate-per-ID layout as
        /// paramEvents.
        /// </summary>
        private Hashtable measEvents = new Hashtable();
        /// <summary>
        /// Shared native callback delegate for measurement conflicts, kept alive by this field for
        /// the same reason as paramConflictHandler.
        /// </summary>
        private afMeasure_Conflict_Handler_t measConflictHandler = null;
        private WManOfdmaUplink uplink = null;
        private WManOfdmaDownlink downlink = null;

        internal WManOfdmaMeasurement(WManOfdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Determines whether a parameter setting is invalid or not
        /// </summary>
        /// <param name="paramId">Parameter to check the validity of</param>
        /// <returns>The valid state of the parameter</returns>
        public bool GetParameterValidity(WManOfdmaParamId paramId)
        {
            int isValid;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetParamValidity(Handle, paramId, out isValid));
            return (isValid != 0);
        }

        /// <summary>
        /// Returns the conflict IDs relating to the parameters current validity
        /// </summary>
        /// <param name="paramId">Parameter to get the conflicts for</param>
        /// <returns>List of valid conflict IDs</returns>
        public int[] GetParameterConflicts(WManOfdmaParamId paramId)
        {
            int numConflicts;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetParamNumConflicts(Handle, paramId, out numConflicts));

            int[] conflicts = new int[numConflicts];
            int actualSize;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetParamConflicts(Handle, paramId, conflicts, numConflicts, out actualSize));

            return conflicts;
        }

        private void AddParamHandler(WManOfdmaParamId id, WManOfdmaParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            // A Hashtable returns null for a missing key, so an ID seen for the first time reads
            // as "no handlers yet".
            WManOfdmaParameterConflictHandler newHandler = (WManOfdmaParameterConflictHandler)paramEvents[id];
            // This is read before adding the handler. The native callback is therefore installed
            // only on the first subscription for an ID, and later subscribers join the managed
            // delegate only.
            bool wasInstalled = (newHandler != null);
            newHandler += handler;
            paramEvents[id] = newHandler;

            if (!wasInstalled)
            {
                // The same paramConflictHandler instance is passed on every install, so removal
                // can hand the native side the identical delegate.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_InstallParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        private void RemoveParamHandler(WManOfdmaParamId id, WManOfdmaParameterConflictHandler handler)
        {
            // The delegate is created here too so that a removal before any add still passes a
            // non-null delegate to the native remove call.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            WManOfdmaParameterConflictHandler newHandler = (WManOfdmaParameterConflictHandler)paramEvents[id];
            // Removing a handler that was never added leaves the delegate unchanged. Removing from
            // a null delegate yields null.
            newHandler -= handler;
            paramEvents[id] = newHandler;

            // The native callback is removed only when no managed handler is left for this ID. If
            // nothing was ever added for the ID, this still calls the native remove.
            if (newHandler == null)
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RemoveParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// This event is triggered when the set-point of a measurement parameter is invalid.
        /// </summary>
        public event WManOfdmaParameterConflictHandler ParameterConflict
        {
            add
            {
                // Subscribing to the event adds the handler to every parameter ID with a
                // non-negative value. A single handler therefore installs one native callback per
                // such ID.
                foreach (WManOfdmaParamId id in Enum.GetValues(typeof(WManOfdmaParamId)))
                {
                    // don't use local parameters
                    if (id >= 0)
                        AddParamHandler(id, value);
                }
            }
            remove
            {
                // The remove accessor mirrors add over the same IDs, so unsubscribing from the
                // event detaches the handler from each non-negative ID.
                foreach (WManOfdmaParamId id in Enum.GetValues(typeof(WManOfdmaParamId)))
                {
                    // don't use local parameters
                    if (id >= 0)
                        RemoveParamHandler(id, value);
                }
            }
        }

        /// <summary>
        /// Adds a conflict event handler that fires when the parameter specified moves in or out of conflict.
        /// </summary>
        /// <param name="id">Which parameter to monitor for conflicts</param>
        /// <param name="handler">The handler to connect to receive conflict events</param>
        public void AddParameterConflictHandler(WManOfdmaParamId id, WManOfdmaParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        /// <summary>
        /// Removes a specific parameter conflict event handler.
        /// </summary>
        /// <param name="id">Which parameter to remove conflict monitoring for</param>
        /// <param name="handler">The handler to disconnect</param>
        public void RemoveParameterConflictHandler(WManOfdmaParamId id, WManOfdmaParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// Called from native code. paramId is cast straight to the enum and looked up, so an ID
        /// with no managed handlers is ignored.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            // The delegate is copied to a local before the null check, so a concurrent removal
            // cannot null it between the check and the call.
            WManOfdmaParameterConflictHandler newHandler = (WManOfdmaParameterConflictHandler)paramEvents[(WManOfdmaParamId)paramId];
            if (newHandler != null)
                newHandler(this, new WManOfdmaParameterConflictEventArgs((WManOfdmaParamId)paramId, (state != 0), ConvertIntPtrToUserObject(userData)));
        }

        /// <summary>
        /// Determines if a measurement is invalid or not
        /// </summary>
        /// <param name="measId">Measurement to check validity of</param>
        /// <returns>The valid state of the measurement</returns>
        public bool GetMeasurementValidity(WManOfdmaMeasId measId)
        {
            int isValid;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetMeasValidity(Handle, measId, out isValid));
            return (isValid != 0);
        }

        /// <summary>
        /// Determines the conflicts that invalidate a measurement
        /// </summary>
        /// <param name="measId">Measurement to get conflicts for</param>
        /// <returns>List of conflict IDs</returns>
        public int[] GetMeasurementConflicts(WManOfdmaMeasId measId)
        {
            int numConflicts;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetMeasNumConflicts(Handle, measId, out numConflicts));

            // The buffer is sized from the count read just before. If the conflict set changes
            // between the two native calls, actualSize may differ from the array length, and the
            // returned array keeps the first length.
            int[] conflicts = new int[numConflicts];
            int actualSize;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetMeasConflicts(Handle, measId, conflicts, numConflicts, out actualSize));

            return conflicts;
        }

        private void AddMeasHandler(WManOfdmaMeasId id, WManOfdmaMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            // A missing key reads as null, which marks the first subscription for this measurement
            // ID.
            WManOfdmaMeasurementConflictHandler newHandler = (WManOfdmaMeasurementConflictHandler)measEvents[id];
            // The native measurement callback is installed only when the ID goes from no handlers
            // to one.
            bool wasInstalled = (newHandler != null);
            newHandler += handler;
            measEvents[id] = newHandler;

            if (!wasInstalled)
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_InstallMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        private void RemoveMeasHandler(WManOfdmaMeasId id, WManOfdmaMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                // The delegate is created here so a removal before any add still gives the native
                // call a delegate.
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            WManOfdmaMeasurementConflictHandler newHandler = (WManOfdmaMeasurementConflictHandler)measEvents[id];
            newHandler -= handler;
            measEvents[id] = newHandler;

            // The native callback is detached once the last managed handler for the ID is gone.
            if (newHandler == null)
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RemoveMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// This event is triggered when the validity has changed
        /// </summary>
        /// <remarks>
        /// The application can register for this event. This event is called whenever a
        /// configuration setting connects with a change in conflict state of the requested measurement.
        /// </remarks>
        public event WManOfdmaMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                // Subscribing to the event attaches the handler to every non-negative measurement
                // ID, installing native callbacks where none exist yet.
                foreach (WManOfdmaMeasId id in Enum.GetValues(typeof(WManOfdmaMeasId)))
                {
                    // don't use local parameters
                    if (id >= 0)
                        AddMeasHandler(id, value);
                }
            }
            remove
            {
                foreach (WManOfdmaMeasId id in Enum.GetValues(typeof(WManOfdmaMeasId)))
                {
                    // don't use local parameters
                    if (id >= 0)
                        RemoveMeasHandler(id, value);
                }
            }
        }

        /// <summary>
        /// Adds a conflict event handler that fires when the measurement specified moves in or out of conflict.
        /// </summary>
        /// <param name="id">Which measurement to monitor for conflicts</param>
        /// <param name="handler">The handler to connect to receive conflict events</param>
        public void AddMeasurementConflictHandler(WManOfdmaMeasId id, WManOfdmaMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        /// <summary>
        /// Removes a specific measurement conflict event handler.
        /// </summary>
        /// <param name="id">Which measurement to remove conflict monitoring for</param>
        /// <param name="handler">The handler to disconnect</param>
        public void RemoveMeasurementConflictHandler(WManOfdmaMeasId id, WManOfdmaMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// Native entry point for measurement conflicts. It looks up the handler by the cast ID and
        /// fires it only if one is registered.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            // The local copy protects against a concurrent unsubscribe between the null check and
            // the call.
            WManOfdmaMeasurementConflictHandler newHandler = (WManOfdmaMeasurementConflictHandler)measEvents[(WManOfdmaMeasId)measId];
            if (newHandler != null)
                newHandler(this, new WManOfdmaMeasurementConflictEventArgs((WManOfdmaMeasId)measId, (state != 0), ConvertIntPtrToUserObject(userData)));
        }

        /// <summary>
        /// Determines which parameters are associated with a conflict
        /// </summary>
        /// <param name="conflictId">The conflict to query</param>
        /// <returns>List of parameters associated with the conflict ID</returns>
        public WManOfdmaParamId[] GetParametersAssociatedWithConflict(int conflictId)
        {
            int numParams;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numParams));

            // The array length comes from the count call. actualSize is not applied to trim the
            // result.
            WManOfdmaParamId[] parameters = new WManOfdmaParamId[numParams];
            int actualSize;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetParamsAssociatedWithConflict(Handle, conflictId, parameters, numParams, out actualSize));

            return parameters;
        }

        /// <summary>
        /// Sets the Measurement Enabled state
        /// </summary>
        /// <param name="measId">Measurement to modify</param>
        /// <param name="state">The state to set the measurement to</param>
        public void SetEnabled(WManOfdmaMeasId measId, bool state)
        {
            // True is sent to the native layer as -1 (all bits set) and false as 0. Reads treat
            // any non-zero value as true.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_Enabled_Set(Handle, measId, state ? -1 : 0));
        }

        /// <summary>
        /// Retrieves the Measurement Enabled state
        /// </summary>
        /// <param name="measId">Measurement to retrieve the enabled state for</param>
        /// <returns>The state of the measurement</returns>
        public bool GetEnabled(WManOfdmaMeasId measId)
        {
            int enabled;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_Enabled_Get(Handle, measId, out enabled));
            return (enabled != 0);
        }

        /// <summary>
        /// Sets which hardware results are to be considered in determining a measurement's status
        /// </summary>
        /// <param name="measId">Measurement to set the result types</param>
        /// <param name="resultTypes">The result type(s) to set</param>
        public void SetResultTypes(WManOfdmaMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ResultTypes_Set(Handle, measId, resultTypes));
        }

        /// <summary>
        /// Retrieves the result type(s) to be considered in determining a measurement's status
        /// </summary>
        /// <param name="measId">Measurement to retrieve the result types of</param>
        /// <returns>The set result type(s)</returns>
        public ResultType GetResultTypes(WManOfdmaMeasId measId)
        {
            ResultType type;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ResultTypes_Get(Handle, measId, out type));
            return type;
        }

        /// <summary>
        /// Sets the maximum number of iterations on which to calculate statistics
        /// </summary>
        /// <param name="measId">Measurement to apply the setting to</param>
        /// <param name="resultTypes">Result type(s) to apply the setting to</param>
        /// <param name="count">Count to set</param>
        public void SetMaxIterationCount(WManOfdmaMeasId measId, ResultType resultTypes, int count)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
        }

        /// <summary>
        /// Retrieves the maximum iteration count used to calculate statistics
        /// </summary>
        /// <param name="measId">Measurement to retrieve the setting for</param>
        /// <param name="resultType">Result type to retrieve the setting for</param>
        /// <returns>Maximum iteration count</returns>
        public int GetMaxIterationCount(WManOfdmaMeasId measId, ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_MaxIterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }

        /// <summary>
        /// Sets the statistics options to be calculated on measurement results
        /// </summary>
        /// <param name="measId">Measurement to apply the setting on</param>
        /// <param name="resultTypes">Result type(s) to apply the setting on</param>
        /// <param name="statistics">Statistics options on which to perform on the result type(s) specified</param>
        public void SetStatisticsOptions(WManOfdmaMeasId measId, ResultType resultTypes, StatisticsOptions statistics)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
        }

        /// <summary>
        /// Retrieves the statistics options to be calculated on measurement results
        /// </summary>
        /// <param name="measId">Measurement to retrieve the setting for</param>
        /// <param name="resultType">Result type to retrieve the setting for</param>
        /// <returns>The statistics options set for the result type</returns>
        public StatisticsOptions GetStatisticsOptions(WManOfdmaMeasId measId, ResultType resultType)
        {
            StatisticsOptions options;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_StatisticsOptions_Get(Handle, measId, resultType, out options));
            return options;
        }

        /// <summary>
        /// Determines which result types are valid for a measurement
        /// </summary>
        /// <param name="measId">Measurement to determine the valid result types for</param>
        /// <returns>The valid result types</returns>
        public ResultType GetValidResultTypes(WManOfdmaMeasId measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ValidResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        /// <summary>
        /// Resets statistics on a measurement
        /// </summary>
        /// <param name="measId">Measurement to operate on</param>
        /// <param name="resultTypes">Result type(s) to reset statistics on</param>
        public void ResetIterationCount(WManOfdmaMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_Reset_IterationCount(Handle, measId, resultTypes));
        }

        /// <summary>
        /// Gets or sets the input offset
        /// </summary>
        public float InputOffset
        {
            get
            {
                float lossInDBs;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_InputOffset_Get(Handle, out lossInDBs));
                return lossInDBs;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_InputOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the total input offset (user loss + factory cal)
        /// </summary>
        public float TotalInputOffset
        {
            get
            {
                float lossInDBs;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_TotalInputOffset_Get(Handle, out lossInDBs));
                return lossInDBs;
            }
        }

        /// <summary>
        /// Gets or sets the reference level
        /// </summary>
        public float RefLevel
        {
            get
            {
                float refLevel;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RefLevel_Get(Handle, out refLevel));
                return refLevel;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RefLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the headroom level
        /// </summary>
        public float HeadroomLevel
        {
            get
            {
                float headroom;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_HeadroomLevel_Get(Handle, out headroom));
                return headroom;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_HeadroomLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the attenuator mode for capture
        /// </summary>
        public AttenuatorMode AttenuatorMode
        {
            get
            {
                AttenuatorMode mode;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_AttenuatorMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_AttenuatorMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the input optimisation
        /// </summary>
        public InputOptimizationMode InputOptimization
        {
            get
            {
                InputOptimizationMode inputOpt;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_InputOptimization_Get(Handle, out inputOpt));
                return inputOpt;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_InputOptimization_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the state of the RF preamp (ignored if preamp in use)
        /// </summary>
        public bool RFPreAmpEnabled
        {
            get
            {
                int preAmpState;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFPreAmp_Enabled_Get(Handle, out preAmpState));
                return (preAmpState != 0);
            }
            set
            {
                // Same boolean encoding: -1 for on and 0 for off.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Gets the current state of the preamp (may be forced OFF by input optimization)
        /// </summary>
        public bool RFCurrentPreAmpEnabled
        {
            get
            {
                int preAmpState;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFCurrentPreAmp_Enabled_Get(Handle, out preAmpState));
                return (preAmpState != 0);
            }
        }

        /// <summary>
        /// Gets or sets the attenuation
        /// </summary>
        public int RFAttenuation
        {
            get
            {
                int attenuation;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFAttenuation_Get(Handle, out attenuation));
                return attenuation;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFAttenuation_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the centre frequency
        /// </summary>
        public double CentreFrequency
        {
            get
            {
                double frequency;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CentreFrequency_Get(Handle, out frequency));
                return frequency;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CentreFrequency_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the minimum capture time
        /// </summary>
        public double MinCaptureTime
        {
            get
            {
                double time;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_MinCaptureTime_Get(Handle, out time));
                return time;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_MinCaptureTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the trigger delay
        /// </summary>
        public double TriggerDelay
        {
            get
            {
                double delay;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Delay_Get(Handle, out delay));
                return delay;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Delay_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the external trigger source connector
        /// </summary>
        public TriggerExternalSource TriggerExternalSource
        {
            get
            {
                TriggerExternalSource source;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_ExternalSource_Get(Handle, out source));
                return source;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_ExternalSource_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the trigger level
        /// </summary>
        public float TriggerLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Level_Get(Handle, out level));
                return level;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Level_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the trigger source
        /// </summary>
        public WManOfdmaTriggerSource TriggerSource
        {
            get
            {
                WManOfdmaTriggerSource source;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Source_Get(Handle, out source));
                return source;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Source_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the trigger polarity
        /// </summary>
        public TriggerPolarity TriggerPolarity
        {
            get
            {
                TriggerPolarity polarity;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Polarity_Get(Handle, out polarity));
                return polarity;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Trigger_Polarity_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the current attenuation
        /// </summary>
        public int RFCurrentAttenuation
        {
            get
            {
                int attenuation;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFCurrentAttenuation_Get(Handle, out attenuation));
                return attenuation;
            }
        }

        /// <summary>
        /// Gets the attenuation step size (ignored if preamp in use)
        /// </summary>
        public int RFAttenuationStep
        {
            get
            {
                int step;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFAttenuationStep_Get(Handle, out step));
                return step;
            }
        }

        /// <summary>
        /// Gets the capture state
        /// </summary>
        public CaptureState CaptureState
        {
            get
            {
                CaptureState state;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_CaptureState_Get(Handle, out state));
                return state;
            }
        }

        /// <summary>
        /// Gets the run state
        /// </summary>
        /// <remarks>
        /// If the instrument is running (stopped = false), then it continually tries to capture data and recomptue
        /// </remarks>
        public bool RunState
        {
            get
            {
                int isRunning;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_RunState_Get(Handle, out isRunning));
                return (isRunning != 0);
            }
        }

        /// <summary>
        /// Gets or sets the Capture Threshold
        /// </summary>
        public float CaptureThreshold
        {
            get
            {
                float dBs;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureThreshold_Get(Handle, out dBs));
                return dBs;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureThreshold_Set(Handle, value));
            }
        }
        
        /// <summary>
        /// Enables user control over the Frequency axis units that are applied to spectrally based
        /// measurement traces.
        /// </summary>
        public FreqUnits FreqAxisUnits
        {
            get
            {
                FreqUnits freqAxisUnits;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FreqAxis_Units_Get(Handle, out freqAxisUnits));
                return freqAxisUnits;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FreqAxis_Units_Set(Handle, value));
            }
        }
        
        /// <summary>
        /// Gets or sets the spectral mask type.
        /// </summary>
        public WManOfdmaSpectralMaskType SpectralMaskType
        {
            get
            {
                WManOfdmaSpectralMaskType maskType;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_Type_Get(Handle, out maskType));
                return maskType;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_Type_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the bandwidth
        /// </summary>
        public WManOfdmaBandwidth Bandwidth
        {
            get
            {
                WManOfdmaBandwidth bandwidth;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Bandwidth_Get(Handle, out bandwidth));
                return bandwidth;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Bandwidth_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the link direction
        /// </summary>
        public WManOfdmaLinkDirection LinkDirection
        {
            get
            {
                WManOfdmaLinkDirection linkDirection;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_LinkDirection_Get(Handle, out linkDirection));
                return linkDirection;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_LinkDirection_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the guard period
        /// </summary>
        public WManOfdmaGuardPeriod GuardPeriod
        {
            get
            {
                WManOfdmaGuardPeriod guardPeriod;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_GuardPeriod_Get(Handle, out guardPeriod));
                return guardPeriod;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_GuardPeriod_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the FFT size
        /// </summary>
        public WManOfdmaFFTSize FFTSize
        {
            get
            {
                WManOfdmaFFTSize fftSize;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FFTSize_Get(Handle, out fftSize));
                return fftSize;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FFTSize_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the frame length
        /// </summary>
        public WManOfdmaFrameLength FrameLength
        {
            get
            {
                WManOfdmaFrameLength frameLength;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FrameLength_Get(Handle, out frameLength));
                return frameLength;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FrameLength_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets a WiMAN OFDMA uplink settings object
        /// </summary>
        public WManOfdmaUplink Uplink
        {
            get
            {
                // The wrapper is created on first access and then reused. It shares this object's
                // Handle rather than owning a separate one.
                if (uplink == null)
                {
                    uplink = new WManOfdmaUplink(this, Handle);
                }
                return uplink;
            }
        }

        /// <summary>
        /// Gets or sets modulation accuracy auto-detect frame number state
        /// </summary>
        public bool ModAccFrameNumberAutoDetect
        {
            get
            {
                int autoDetectEnabled;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_FrameNumber_AutoDetect_Get(Handle, out autoDetectEnabled));
                if (autoDetectEnabled == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                // -1 means enabled and 0 means disabled. The getter maps any non-zero value back
                // to true.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_ModAcc_FrameNumber_AutoDetect_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Gets a WiMAN OFDMA downlink settings object
        /// </summary>
        public WManOfdmaDownlink Downlink
        {
            get
            {
                // The downlink wrapper is also lazy and shares this Handle, so uplink and downlink
                // settings act on the same native session.
                if (downlink == null)
                {
                    downlink = new WManOfdmaDownlink(this, Handle);
                }
                return downlink;
            }
        }

        /// <summary>
        /// Determines how many OFDM symbols each slot has, for each zone
        /// </summary>
        /// <param name="linkDirection">Link direction for the zone</param>
        /// <param name="zoneType">Zone to get the number of OFDM symbols each slot contains</param>
        /// <returns>The number of OFDM symbols per slot, for a given zone</returns>
        public int GetZoneNumSymbolsPerSlot(WManOfdmaLinkDirection linkDirection, WManOfdmaZoneType zoneType)
        {
            int numSymbols;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ZoneNumSymbolsPerSlot_Get(Handle, linkDirection, zoneType, out numSymbols));
            return numSymbols;
        }

        /// <summary>
        /// Define the user defined spectral mask points
        /// </summary>
        /// <param name="maskFreqs">Array of spectral mask points in the spectral mask</param>
        /// <param name="maskLevels">Array of spectral mask levels for their respective spectral mask points</param>
        public void SetSpectralMaskUserDefined(double[] maskFreqs, float[] maskLevels)
        {
            // Frequencies and levels are paired by index. Unequal lengths are rejected before any
            // native call. A null array throws a NullReferenceException here.
            if (maskFreqs.Length != maskLevels.Length)
            {
                throw new MeasurementException(String.Format("Array size mismatch between maskLevels and maskFreqs"));
            }
            // The point count passed to native code is the shared length of both arrays. An empty
            // pair passes zero points.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_UserDefined_Set(Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Retrieve the enabled user defined spectral mask points
        /// </summary>
        /// <param name="maskFreqs">Array of spectral mask points in the spectral mask</param>
        /// <param name="maskLevels">Array of spectral mask levels for their respective spectral mask points</param>
        public void GetSpectralMaskUserDefined(out double[] maskFreqs, out float[] maskLevels)
        {
            // The count is queried separately for each array. If the native point count changes
            // between the two calls, the arrays can differ in length, and the native call is told
            // only maskFreqs.Length.
            maskFreqs = new double[GetSpectralMaskNumUserDefinedPoints()];
            maskLevels = new float[GetSpectralMaskNumUserDefinedPoints()];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_UserDefined_Get(Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Gets the number of user defined spectral mask points
        /// </summary>
        /// <returns>Number of user defined spectral mask points</returns>
        public int GetSpectralMaskNumUserDefinedPoints()
        {
            int numUserPoints;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_NumUserDefinedPoints_Get(Handle, out numUserPoints));
            return numUserPoints;
        }

        /// <summary>
        /// Gets the pre-defined spectral mask points
        /// </summary>
        /// <param name="bandwidth">Bandwidth of the signal under test</param>
        /// <param name="maskFreqs">Array of spectral mask points in the spectral mask</param>
        /// <param name="maskLevels">Array of spectral mask levels for their respective spectral mask points</param>
        public void GetSpectralMaskPreDefined(WManOfdmaBandwidth bandwidth, out double[] maskFreqs, out float[] maskLevels)
        {
            // The predefined point count is read once per array, each time for the given
            // bandwidth. An unsupported bandwidth fails in the count call through CheckError.
            maskFreqs = new double[GetSpectralMaskNumPreDefinedPoints(bandwidth)];
            maskLevels = new float[GetSpectralMaskNumPreDefinedPoints(bandwidth)];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_PreDefined_Get(Handle, bandwidth, maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Gets the number of pre-defined spectral mask points
        /// </summary>
        /// <param name="bandwidth">Bandwidth of the signal under test</param>
        /// <returns>Number of spectral mask points pre-defined</returns>
        public int GetSpectralMaskNumPreDefinedPoints(WManOfdmaBandwidth bandwidth)
        {
            int numPreDefined;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralMask_NumPreDefinedPoints_Get(Handle, bandwidth, out numPreDefined));
            return numPreDefined;
        }

        /// <summary>
        /// Gets or sets the Spectral Flatness Mode
        /// </summary>
        public WManOfdmaSpectralFlatnessMode SpectralFlatnessMode
        {
            get
            {
                WManOfdmaSpectralFlatnessMode spectralFlatnessMode;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Mode_Get(Handle, out spectralFlatnessMode));
                return spectralFlatnessMode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Mode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the Spectral Flatness Adjacent Subchannel User Limit
        /// </summary>
        public float SpectralFlatnessAdjacentCarrierUserLimit
        {
            get
            {
                float adjacentCarrier;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Get(Handle, out adjacentCarrier));
                return adjacentCarrier;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Set(Handle, value));
            }
        }

        /// <summary>
        /// Define the user defined Spectral Flatness Upper points
        /// </summary>
        /// <param name="carriers">Selected sub-carriers for the specified limit</param>
        /// <param name="limits">Array of Spectral Flatness Upper limit levels for their respective sub-carriers</param>
        public void SetSpectralFlatnessUpperUserLimits(int[] carriers, float[] limits)
        {
            // Carriers and limits are paired by index, so the lengths must match before the call.
            if (carriers.Length != limits.Length)
            {
                throw new MeasurementException(String.Format("Array size mismatch between limits and carriers"));
            }
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Upper_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Retrieve the Spectral Flatness Upper subcarriers and user limits
        /// </summary>
        /// <param name="carriers">Selected sub-carriers for the specified limit</param>
        /// <param name="limits">Array of Spectral Flatness Upper limit levels for their respective sub-carriers</param>
        /// <param name="numPoints">Number of points in the Spectral Flatness Upper User Limit</param>
        public void GetSpectralFlatnessUpperUserLimits(out int[] carriers, out float[] limits, int numPoints)
        {
            // The arrays are sized from the stored point count, and the caller's numPoints is
            // capped at the array lengths before it goes to native code. Pass numPoints equal to GetSpectralFlatnessUpperNumUserPoints()
            // so the native side is not told the buffers are larger than they are.
            carriers = new int[GetSpectralFlatnessUpperNumUserPoints()];
            limits = new float[GetSpectralFlatnessUpperNumUserPoints()];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Upper_GetUserLimits(Handle, carriers, limits, Math.Min(numPoints, Math.Min(carriers.Length, limits.Length))));
        }

        /// <summary>
        /// Gets the number of Spectral Flatness Upper points
        /// </summary>
        /// <returns>Number of user defined points</returns>
        public int GetSpectralFlatnessUpperNumUserPoints()
        {
            int numUserPoints;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Upper_NumUserPoints_Get(Handle, out numUserPoints));
            return numUserPoints;
        }

        /// <summary>
        /// Define the user defined Spectral Flatness Lower points
        /// </summary>
        /// <param name="carriers">Selected sub-carriers for the specified limit</param>
        /// <param name="limits">Array of Spectral Flatness Lower limit levels for their respective sub-carriers</param>
        public void SetSpectralFlatnessLowerUserLimits(int[] carriers, float[] limits)
        {
            // Carriers and limits are paired by index, so the lengths must match before the call.
            if (carriers.Length != limits.Length)
            {
                throw new MeasurementException(String.Format("Array size mismatch between limits and carriers"));
            }
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Lower_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Retrieve the Spectral Flatness Lower subcarriers and user limits
        /// </summary>
        /// <param name="carriers">Selected sub-carriers for the specified limit</param>
        /// <param name="limits">Array of Spectral Flatness Lower limit levels for their respective sub-carriers</param>
        /// <param name="numPoints">Number of points in the Spectral Flatness Lower User Limit</param>
        public void GetSpectralFlatnessLowerUserLimits(out int[] carriers, out float[] limits, int numPoints)
        {
            // As with the upper limits, numPoints should equal
            // GetSpectralFlatnessLowerNumUserPoints(), since the arrays are sized from that count
            // and not from numPoints.
            carriers = new int[GetSpectralFlatnessLowerNumUserPoints()];
            limits = new float[GetSpectralFlatnessLowerNumUserPoints()];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Lower_GetUserLimits(Handle, carriers, limits, Math.Min(numPoints, Math.Min(carriers.Length, limits.Length))));
        }

        /// <summary>
        /// Gets the number of Spectral Flatness Lower points
        /// </summary>
        /// <returns>Number of user defined points</returns>
        public int GetSpectralFlatnessLowerNumUserPoints()
        {
            int numUserPoints;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_SpectralFlatness_Lower_NumUserPoints_Get(Handle, out numUserPoints));
            return numUserPoints;
        }

        /// <summary>
        /// Gets or sets the IQDataMode mode
        /// </summary>
        public WManOfdmaIQDataMode IQDataMode
        {
            get
            {
                WManOfdmaIQDataMode iqDataMode;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_IQDataMode_Get(Handle, out iqDataMode));
                return iqDataMode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_IQDataMode_Set(Handle, value));
            }
        }
    }
}
