namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Collections;
    using Fenmenia.PXI.Measure.Common;

    /// <summary>
    /// The class GenericMeasurement.
    /// This class deals with the setup of measurements and the results
    /// Note that objects of this class cannot be created. They must be produced by the producing classes.
    /// </summary>

    public class GenericMeasurement : GenericBase
    {
        /// <summary>
        /// Initialise the base. This is not visible to users
        /// </summary>
        /// <param name="parent">GenericDll</param>
        /// <param name="objectHandle">Native object handle</param>
        internal GenericMeasurement(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Allows GUIs and higher level code to determine whether a parameter is
        /// valid and usable given the current driver configuration into the Generic driver.
        /// </summary>
        /// <param name="paramId">Parameter to enquire about.</param>
        public bool GetParameterValidity(GenericParamId paramId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureGenericDll_GetParamValidity(Handle, paramId, out valid));
            // Any nonzero driver value counts as valid.
            return (valid == 0 ? false : true);
        }

        /// <summary>
        /// Allows GUIs and higher level code to determine which conflicts make a parameter
        /// invalid given the current driver configuration into the Generic driver.
        /// </summary>
        /// <param name="paramId">Parameter to enquire about.</param>
        public int[] GetParameterConflicts(GenericParamId paramId)
        {
            // This uses a two-call pattern: the count is queried first, and then a buffer of
            // exactly that size is filled. If the count is zero, an empty array is returned.
            int numConflicts;
            Utility.CheckError(Imports.afMeasureGenericDll_GetParamNumConflicts(Handle, paramId, out numConflicts));
            int[] conflicts = new int[numConflicts];
            int numValid;
            // The array keeps the length reported by the first call. The numValid value from the
            // driver is not used to trim it, so if the configuration changed between the two
            // calls, trailing entries may stay zero.
            Utility.CheckError(Imports.afMeasureGenericDll_GetParamConflicts(Handle, paramId, conflicts, numConflicts, out numValid));
            return conflicts;
        }


        /// <summary>
        /// Maps each parameter id to a multicast delegate holding every handler registered for that
        /// id; an entry that becomes null means the native callback for that id has been removed.
        /// </summary>
        private Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// One delegate instance is shared by all parameter ids and kept in this field, so the
        /// garbage collector cannot collect it while native code still holds a pointer to it.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;

        /// <summary>
        /// Adds a handler for one parameter id. The native callback is installed only when the
        /// first handler for that id arrives. Later handlers are just combined into the delegate
        /// chain, so the driver never gets a duplicate registration.
        /// </summary>
        private void AddParamHandler(GenericParamId id, GenericParameterConflictHandler handler)
        {
            // The shared callback delegate is created lazily on first use and then reused, so that
            // install and remove pass the same delegate instance to the driver.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            GenericParameterConflictHandler oldHandler = (GenericParameterConflictHandler)paramEvents[id];
            // This is read before the new handler is combined, because after the combine the value
            // is never null and could no longer tell whether this is the first subscriber.
            bool blockAlreadyInstalled = oldHandler != null;
            oldHandler += handler;
            // The stored delegate is assigned before the driver call, so a callback raised during
            // installation already finds the handler.
            paramEvents[id] = oldHandler;
            if (!blockAlreadyInstalled)
            {
                // If the driver reports an error, CheckError is expected to throw. The handler
                // stays recorded in the table even though the native callback was not installed.
                Utility.CheckError(Imports.afMeasureGenericDll_InstallParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Removes a handler for one parameter id. The native callback is removed only when the
        /// last handler for that id is gone. Removing a handler that was never added leaves the
        /// chain as it was.
        /// </summary>
        private void RemoveParamHandler(GenericParamId id, GenericParameterConflictHandler handler)
        {
            // The callback is created here as well, so that removing a handler before any add
            // still passes a delegate to the driver.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            // An id with no entry reads as null, and subtracting from null gives null. Removing
            // from an id that was never subscribed therefore still reaches the native remove call
            // below.
            GenericParameterConflictHandler oldHandler = (GenericParameterConflictHandler)paramEvents[id];
            oldHandler -= handler;
            paramEvents[id] = oldHandler;
            // A null chain means there are no subscribers left for this id, so the native callback
            // is unhooked. The table entry stays with a null value, which Hashtable allows.
            if (oldHandler == null)
            {
                Utility.CheckError(Imports.afMeasureGenericDll_RemoveParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Register a handler for Parameter Conflict events. When this
        /// user defined event handler is installed, it will be the target
        /// of all conflicts within the Measure instrument.
        /// </summary>
        public event GenericParameterConflictHandler ParameterConflict
        {
            // Subscribing to the event registers the same handler on every parameter id with a
            // non-negative value. Each id that had no handlers gets its own native install call.
            add
            {
                GenericParamId[] allItems = (GenericParamId[])Enum.GetValues(typeof(GenericParamId));
                for (int i = 0; i < allItems.Length; i++)
                {
                    // Enum members with negative values are skipped, so they never receive a
                    // native callback registration.
                    if ((int)allItems[i] >= 0)
                    {
                        AddParamHandler(allItems[i], value);
                    }
                }
            }
            // Unsubscribing walks the same set of non-negative ids as add, so that every per-id
            // registration made by add is undone.
            remove
            {
                GenericParamId[] allItems = (GenericParamId[])Enum.GetValues(typeof(GenericParamId));
                for (int i = 0; i < allItems.Length; i++)
                {
                    if ((int)allItems[i] >= 0)
                    {
                        RemoveParamHandler(allItems[i], value);
                    }
                }
            }
        }

        /// <summary>
        /// This methods and its corresponding remove version can be used if event functionality is not
        /// required, if you want to install multiple event handlers for a single event, but be able
        /// to remove them individually.
        /// </summary>
        /// <param name="id">Id to add the handler to.</param>
        /// <param name="handler">The handler being added.</param>
        public void AddParameterConflictHandler(GenericParamId id, GenericParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        /// <summary>
        /// This methods and its corresponding add version can be used if event functionality is not
        /// required, if you want to install multiple event handlers for a single event, but be able
        /// to remove them individually.
        /// </summary>
        /// <param name="id">Id to remove the handler from.</param>
        /// <param name="handler">The handler being removed.</param>
        public void RemoveParameterConflictHandler(GenericParamId id, GenericParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }


        /// <summary>
        /// Entry point called from native code for any parameter conflict. The handler is looked up
        /// afresh on each call, so handlers added or removed after installation are taken into
        /// account.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            GenericParameterConflictHandler handler = (GenericParameterConflictHandler)paramEvents[(GenericParamId)paramId];
            // A conflict for an id that has no subscribers, or whose last handler was removed, is
            // ignored.
            if (handler != null)
            {
                // The native state integer is mapped to a bool, with any nonzero value meaning
                // true. The user object is rebuilt from the pointer the driver passes back.
                handler(this, new GenericParameterConflictEventArgs((GenericParamId)paramId, state != 0 ? true : false, ConvertIntPtrToUserObject(userData)));
            }
        }


        /// <summary>
        /// Allows GUIs and higher level code to determine whether a Measurement is
        /// valid and usable given the current driver configuration into the Generic driver.
        /// </summary>
        /// <param name="measId">Measurement whose validity is to be checked.</param>
        public bool GetMeasurementValidity(GenericMeasId measId)
        {
            int valid;
            Utility.CheckError(Imports.afMeasureGenericDll_GetMeasValidity(Handle, measId, out valid));
            // Any nonzero driver value counts as valid.
            return (valid == 0 ? false : true);
        }

        /// <summary>
        /// Allows GUIs and higher level code to determine which conflicts make a Measurement
        /// invalid given the current driver configuration into the Generic driver.
        /// </summary>
        /// <param name="measId">Measurement whose validity is to be checked.</param>
        /// <returns>
        /// Possible conflict identifiers.
        /// </returns>
        public int[] GetMeasurementConflicts(GenericMeasId measId)
        {
            // This uses the same count-then-fill pattern as GetParameterConflicts. An empty array
            // means there are no conflicts.
            int numConflicts;
            Utility.CheckError(Imports.afMeasureGenericDll_GetMeasNumConflicts(Handle, measId, out numConflicts));
            int[] conflicts = new int[numConflicts];
            int numValid;
            // The returned length is the first count, not numValid.
            Utility.CheckError(Imports.afMeasureGenericDll_GetMeasConflicts(Handle, measId, conflicts, numConflicts, out numValid));
            return conflicts;
        }


        /// <summary>
        /// Maps each measurement id to its delegate chain. This follows the same rules as the
        /// parameter table above.
        /// </summary>
        private Hashtable measEvents = new Hashtable();
        /// <summary>
        /// A single delegate instance is shared by all measurement ids and stored in this field, so
        /// that it stays reachable while the driver holds it.
        /// </summary>
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        /// <summary>
        /// The native measurement callback is installed only when the first handler for an id is
        /// added, in the same way as AddParamHandler.
        /// </summary>
        private void AddMeasHandler(GenericMeasId id, GenericMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            GenericMeasurementConflictHandler oldHandler = (GenericMeasurementConflictHandler)measEvents[id];   
            // This is checked before combining, because after the combine the value is never null.
            bool blockAlreadyInstalled = oldHandler != null;
            oldHandler += handler;
            measEvents[id] = oldHandler;
            if (!blockAlreadyInstalled)
            {
                Utility.CheckError(Imports.afMeasureGenericDll_InstallMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// The native measurement callback is removed only when the chain for the id becomes null.
        /// An id that was never subscribed also reaches the remove call.
        /// </summary>
        private void RemoveMeasHandler(GenericMeasId id, GenericMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            GenericMeasurementConflictHandler oldHandler = (GenericMeasurementConflictHandler)measEvents[id];
            oldHandler -= handler;
            measEvents[id] = oldHandler;
            if (oldHandler == null)
            {
                Utility.CheckError(Imports.afMeasureGenericDll_RemoveMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Register a handler for measurement configuration change events. When this
        /// user defined event handler is installed, it will be the target
        /// of all measurement configuration events within the Measure instrument.
        /// </summary>
        public event GenericMeasurementConflictHandler MeasurementConflict
        {
            // Registers the handler on every measurement id with a non-negative value, with one
            // native install for each id that had no handlers.
            add
            {
                GenericMeasId[] allItems = (GenericMeasId[])Enum.GetValues(typeof(GenericMeasId));
                for (int i = 0; i < allItems.Length; i++)
                {
                    // Enum members with negative values are never registered with the driver.
                    if ((int)allItems[i] >= 0)
                    {
                        AddMeasHandler(allItems[i], value);
                    }
                }
            }
            // This mirrors add over the same non-negative ids, so that every registration is
            // undone.
            remove
            {
                GenericMeasId[] allItems = (GenericMeasId[])Enum.GetValues(typeof(GenericMeasId));
                for (int i = 0; i < allItems.Length; i++)
                {
                    if ((int)allItems[i] >= 0)
                    {
                        RemoveMeasHandler(allItems[i], value);
                    }
                }
            }
        }

        /// <summary>
        /// This methods and its corresponding remove version can be used if event functionality is not
        /// required, if you want to install multiple event handlers for a single event, but be able
        /// to remove them individually.
        /// </summary>
        /// <param name="id">Id to add the handler to.</param>
        /// <param name="handler">The handler being added.</param>
        public void AddMeasurementConflictHandler(GenericMeasId id, GenericMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        /// <summary>
        /// This methods and its corresponding add version can be used if event functionality is not
        /// required, if you want to install multiple event handlers for a single event, but be able
        /// to remove them individually.
        /// </summary>
        /// <param name="id">Id to remove the handler from.</param>
        /// <param name="handler">The handler being removed.</param>
        public void RemoveMeasurementConflictHandler(GenericMeasId id, GenericMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }


        /// <summary>
        /// Native entry point for measurement conflicts. Ids with no current subscribers are
        /// ignored.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            GenericMeasurementConflictHandler handler = (GenericMeasurementConflictHandler)measEvents[(GenericMeasId)measId];
            if (handler != null)
            {
                // Any nonzero state is reported as true.
                handler(this, new GenericMeasurementConflictEventArgs((GenericMeasId)measId, state != 0 ? true : false, ConvertIntPtrToUserObject(userData)));
            }
        }


        /// <summary>
        /// Allows GUIs and higher level code to determine which parameters are involved
        /// in conflicts.
        /// </summary>
        /// <param name="conflictId">Conflict to find associated parameters for.</param>
        /// <returns>Returns the list of associated parameters that can be used to determine the
        /// list of possible options to resolve the conflictId.</returns>
        public GenericParamId[] GetParametersAssociatedWithConflict(int conflictId)
        {
            // The count is queried first, so the id array can be sized to match what the driver
            // will write.
            int numAssociatedParams;
            Utility.CheckError(Imports.afMeasureGenericDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numAssociatedParams));
            GenericParamId[] paramIds = new GenericParamId[numAssociatedParams];
            int numValid;
            // The array length comes from the count call. numValid is ignored.
            Utility.CheckError(Imports.afMeasureGenericDll_GetParamsAssociatedWithConflict(Handle, conflictId, paramIds, numAssociatedParams, out numValid));
            return paramIds;
        }


        /// <summary>
        /// Set the enable state for a measurement.
        /// </summary>
        /// <param name="measId">The measurement to Enable or Disable.</param>
        /// <param name="state">The state of the Enable (true=Enabled)</param>
        public void SetEnabled(GenericMeasId measId, bool state)
        {
            // True is sent to the driver as -1, meaning all bits set, and false as 0. The same
            // encoding is used for every bool setter in this class.
            Utility.CheckError(Imports.afMeasureGenericDll_Measurement_Enabled_Set(Handle, measId, state ? -1 : 0));
        }

        /// <summary>
        /// Read the enable state for a measurement.
        /// </summary>
        /// <param name="measId">The measurement to read the Enable state of.</param>
        /// <returns> Returns the enable state (true=Enabled)</returns>
        public bool GetEnabled(GenericMeasId measId)
        {
            int enabled;
            Utility.CheckError(Imports.afMeasureGenericDll_Measurement_Enabled_Get(Handle, measId, out enabled));
            // Any nonzero value read back from the driver is treated as enabled, not only -1.
            return enabled != 0;
        }

        /// <summary>
        /// Sets the types that are valid for measurement results.
        /// </summary>
        /// <param name="measId">Id of the measurement.</param>
        /// <param name="resultTypes">Result types to update</param>
        public void SetResultTypes(GenericMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureGenericDll_ResultTypes_Set(Handle, measId, resultTypes));
        }

        /// <summary>
        /// Gets the types that are valid for measurement results.
        /// </summary>
        /// <param name="measId">Id of the measurement.</param>
        public ResultType GetResultTypes(GenericMeasId measId)
        {
            ResultType ret;
            Utility.CheckError(Imports.afMeasureGenericDll_ResultTypes_Get(Handle, measId, out ret));
            return ret;
        }

        /// <summary>
        /// Sets the point above which calculation will use computable values.
        /// </summary>
        /// <param name="measId">Id of the measurement.</param>
        /// <param name="resultTypes">Result types to update.</param>
        /// <param name="count">The iteration count.</param>
        public void SetMaxIterationCount(GenericMeasId measId, ResultType resultTypes, int count)
        {
            Utility.CheckError(Imports.afMeasureGenericDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
        }

        /// <summary>
        /// Gets the point above which calculation will use computable values.
        /// </summary>
        /// <param name="measId">Id of the measurement.</param>
        /// <param name="resultType">Result type to query.</param>
        /// <returns>Returns the count.</returns>
        public int GetMaxIterationCount(GenericMeasId measId, ResultType resultType)
        {
            int ret;
            Utility.CheckError(Imports.afMeasureGenericDll_MaxIterationCount_Get(Handle, measId, resultType, out ret));
            return ret;
        }

        /// <summary>
        /// Sets the options for min, max, avg, and rms calculations.
        /// </summary>
        /// <param name="measId">Id of the measurement.</param>
        /// <param name="resultTypes">Result types to update.</param>
        /// <param name="statistics">New statistics options to use.</param>
        public void SetStatisticsOptions(GenericMeasId measId, ResultType resultTypes, StatisticsOptions statistics)
        {
            Utility.CheckError(Imports.afMeasureGenericDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
        }

        /// <summary>
        /// Gets the options for min, max, avg, and rms calculations.
        /// </summary>
        /// <param name="measId">Id of the measurement.</param>
        /// <param name="resultType">Result type to query.</param>
        public StatisticsOptions GetStatisticsOptions(GenericMeasId measId, ResultType resultType)
        {
            StatisticsOptions ret;
            Utility.CheckError(Imports.afMeasureGenericDll_StatisticsOptions_Get(Handle, measId, resultType, out ret));
            return ret;
        }

        /// <summary>
        /// Determine which result types are valid for the specified measurement.
        /// It can be used to change GUI displays and for an indication of what
        /// type have been explicitly enabled. For example, a measurement may
        /// normally produce all five results types but if Audio demodulation
        /// is turned off there can only be one possible result type (Normal).
        /// </summary>
        /// <param name="measId">The measurement to query.</param>
        /// <returns>Returns result types from ResultType type.</returns>
        ///
        public ResultType GetValidResultTypes(GenericMeasId measId)
        {
            ResultType ret;
            Utility.CheckError(Imports.afMeasureGenericDll_ValidResultTypes_Get(Handle, measId, out ret));
            return ret;
        }

        /// <summary>
        /// This function sets the iteration count to 0.
        /// Only resets the current iteration counts for result types.
        /// </summary>
        /// <param name="measId">Measurement.</param>
        /// <param name="resultTypes">Result types.</param>
        public void ResetIterationCount(GenericMeasId measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureGenericDll_Reset_IterationCount(Handle, measId, resultTypes));
        }

        /// <summary>
        /// Get the Input offset.
        /// </summary>
        /// <returns>Returns the input offset value in dB.</returns>
        public float InputOffset
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_InputOffset_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_InputOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the total Input offset.
        /// </summary>
        /// <returns>Returns the total input offset value CPM in dB.</returns>
        ///
        public float TotalInputOffset
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_TotalInputOffset_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Get the Reference level.
        /// </summary>
        /// <returns>Returns the Reference level value in dBm.</returns>
        public float RefLevel
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_RefLevel_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_RefLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the Headroom level.
        /// </summary>
        /// <returns>Returns the Headroom level value in dBm.</returns>
        public float HeadroomLevel
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_HeadroomLevel_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_HeadroomLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the Attenuator mode.
        /// </summary>
        /// <returns>Returns the Attenuator mode (Auto/Fixed).</returns>
        public AttenuatorMode AttenuatorMode
        {
            get
            {
                AttenuatorMode ret;
                Utility.CheckError(Imports.afMeasureGenericDll_AttenuatorMode_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_AttenuatorMode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the input optimization mode.
        /// </summary>
        /// <returns>Returns the input optimization mode.</returns>
        public InputOptimizationMode InputOptimization
        {
            get
            {
                InputOptimizationMode ret;
                Utility.CheckError(Imports.afMeasureGenericDll_InputOptimization_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_InputOptimization_Set(Handle, value));
            }
        }


        /// <summary>
        /// Get the RF Pre Amp Mode as set by the user
        /// </summary>
        public bool RFPreAmpEnabled
        {
            get
            {
                int state;
                Utility.CheckError(Imports.afMeasureGenericDll_RFPreAmp_Enabled_Get(Handle, out state));
                // Any nonzero value means the preamp is enabled. This reads back the value the
                // user asked for, and RFCurrentPreAmpEnabled reads a separate driver value.
                return state != 0;
            }
            set
            {
                // True is encoded as -1 and false as 0.
                Utility.CheckError(Imports.afMeasureGenericDll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Get the RF Pre Amp Mode.
        /// </summary>
        /// <returns>Returns the RF Pre Amp Mode.</returns>
        public bool RFCurrentPreAmpEnabled
        {
            get
            {
                int state;
                Utility.CheckError(Imports.afMeasureGenericDll_RFCurrentPreAmp_Enabled_Get(Handle, out state));
                return state != 0;
            }
        }

        /// <summary>
        /// Get the RF Attenuation.
        /// </summary>
        /// <returns>Returns the RF Attenuation in dB.</returns>
        public int RFAttenuation
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_RFAttenuation_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_RFAttenuation_Set(Handle, value));
            }
        }



        /// <summary>
        /// Get the Centre Frequency.
        /// </summary>
        /// <returns>Returns the Centre Frequency in Hz.</returns>
        public double CentreFrequency
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_CentreFrequency_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_CentreFrequency_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the minimum capture time.
        /// </summary>
        /// <returns>Returns the minimum capture time in seconds.</returns>
        public double MinCaptureTime
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_MinCaptureTime_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_MinCaptureTime_Set(Handle, value));
            }
        }



        /// <summary>
        /// Determine the current trigger delay value.
        /// </summary>
        /// <returns>Returns the trigger delay</returns>
        public double TriggerDelay
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Delay_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Delay_Set(Handle, value));
            }
        }



        /// <summary>
        /// Set the external trigger port.
        /// </summary>
        public TriggerExternalSource TriggerExternalSource
        {
            get
            {
                TriggerExternalSource ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_ExternalSource_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_ExternalSource_Set(Handle, value));
            }
        }



        /// <summary>
        /// Determine the current trigger level value.
        /// </summary>
        /// <returns>Returns the trigger level in dBm.</returns>
        public float TriggerLevel
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Level_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Level_Set(Handle, value));
            }
        }



        /// <summary>
        /// Set the trigger mode to use.
        /// </summary>
        public GenericTriggerSource TriggerSource
        {
            get
            {
                GenericTriggerSource ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Source_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Source_Set(Handle, value));
            }
        }



        /// <summary>
        /// Set the trigger polarity.
        /// </summary>
        public TriggerPolarity TriggerPolarity
        {
            get
            {
                TriggerPolarity ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Polarity_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Trigger_Polarity_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the current RF Attenuation value.
        /// </summary>
        /// <returns>Returns the current RF Attenuation in dB.</returns>
        public int RFCurrentAttenuation
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_RFCurrentAttenuation_Get(Handle, out ret));
                return ret;
            }
        }


        /// <summary>
        /// Get the current RF attenuation step, power of two exponent.
        /// </summary>
        /// <returns>Current RF Attenuation Step value.</returns>
        public int RFAttenuationStep
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_RFAttenuationStep_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Return the capture state.
        /// </summary>
        public CaptureState CaptureState
        {
            get
            {
                CaptureState ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Measurement_CaptureState_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Returns whether the measurement has stopped or not
        /// </summary>
        public bool RunState
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Measurement_RunState_Get(Handle, out ret));
                // Any nonzero value is reported as true.
                return ret != 0;
            }
        }

        /// <summary>
        /// Set the analysis mode to use.
        /// </summary>
        public GenericAnalysisMode AnalysisMode
        {
            get
            {
                GenericAnalysisMode ret;
                Utility.CheckError(Imports.afMeasureGenericDll_AnalysisMode_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_AnalysisMode_Set(Handle, value));
            }
        }



        /// <summary>
        /// Set the modulation type to use.
        /// </summary>
        public GenericModType ModulationType
        {
            get
            {
                GenericModType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ModulationType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ModulationType_Set(Handle, value));
            }
        }



        /// <summary>
        /// Gets the symbol rate value to be used by the Digital modulation analyzer.
        /// </summary>
        /// <returns>The symbol rate in symbol/second.</returns>
        public double SymbolRate
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SymbolRate_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_SymbolRate_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the measurement filter type that is used by the Generic modulation analysis.
        /// </summary>
        /// <returns>The filter type.</returns>
        public GenericFilterType MeasurementFilterType
        {
            get
            {
                GenericFilterType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_MeasurementFilterType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_MeasurementFilterType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the setting of the adaptive equalizer time constant used for the measurement filter.
        /// </summary>
        /// <returns>The setting of the adaptive equalizer time constant.</returns>
        public float MeasurementFilterAlpha
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_MeasurementFilterAlpha_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_MeasurementFilterAlpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the reference filter type that is used by the Generic modulation analyzer.
        /// </summary>
        /// <returns>The filter type.</returns>
        public GenericFilterType ReferenceFilterType
        {
            get
            {
                GenericFilterType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ReferenceFilterType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ReferenceFilterType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the setting of the adaptive equalizer time constant used for the reference filter.
        /// </summary>
        /// <returns>The setting of the adaptive equalizer time constant.</returns>
        public float ReferenceFilterAlpha
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ReferenceFilterAlpha_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ReferenceFilterAlpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the transmit filter type that is used by the Generic modulation analyzer.
        /// </summary>
        /// <returns>The filter type.</returns>
        public GenericFilterType TransmitFilterType
        {
            get
            {
                GenericFilterType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_TransmitFilterType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_TransmitFilterType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the setting of the adaptive equalizer time constant used for the transmit filter.
        /// </summary>
        /// <returns>The setting of the adaptive equalizer time constant.</returns>
        public float TransmitFilterAlpha
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_TransmitFilterAlpha_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_TransmitFilterAlpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the filter bandwidth as a normalized value between 1.0 and 35.0.
        /// </summary>
        /// <returns>The filter band-width as a normalized value between 1.0 and 35.0.</returns>
        public float TransmitFilterBt
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_TransmitFilterBt_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_TransmitFilterBt_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the channel filter type that is used by the Generic modulation analyzer.
        /// </summary>
        /// <returns>The filter type.</returns>
        public GenericFilterType ChannelFilterType
        {
            get
            {
                GenericFilterType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ChannelFilterType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ChannelFilterType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the setting of the adaptive equalizer time constant used for the channel filter.
        /// </summary>
        /// <returns>The setting of the adaptive equalizer time constant.</returns>
        public float ChannelFilterAlpha
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ChannelFilterAlpha_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ChannelFilterAlpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the filter bandwidth as a normalized value between 1.0 and 35.0.
        /// </summary>
        /// <returns>The filter band-width as a normalized value between 1.0 and 35.0.</returns>
        public float ChannelFilterBt
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ChannelFilterBt_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ChannelFilterBt_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the number of symbols to skip initially.
        /// </summary>
        /// <returns>The number of symbols to skip at the start of the captured I&amp;Q data.</returns>
        public int SymbolOffset
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SymbolOffset_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_SymbolOffset_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the number of symbols to be analysed.
        /// </summary>
        /// <returns>The number of symbols to analyse from the captured I&amp;Q data.</returns>
        public int NumSymbolsToAnalyse
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_NumSymbolsToAnalyse_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_NumSymbolsToAnalyse_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets whether I&amp;Q origin offset should be removed.
        /// </summary>
        /// <returns>Whether to remove I&amp;Q origin offset.</returns>
        public bool IQOriginOffsetRemoval
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_IQOriginOffsetRemoval_Get(Handle, out ret));
                // Any nonzero driver value means removal is enabled.
                if (ret == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                // True is passed to the driver as -1, which is the same encoding as the other bool
                // setters.
                Utility.CheckError(Imports.afMeasureGenericDll_IQOriginOffsetRemoval_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Gets the pre-trigger time.
        /// </summary>
        /// <returns>The time in seconds to use as pre-trigger.</returns>
        public float BurstPreTriggerTime
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_PreTriggerTime_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_PreTriggerTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the minimum on time of a valid pulse.
        /// </summary>
        /// <returns>Minimum on time of a valid pulse in seconds.</returns>
        public float BurstMinimumOnTime
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_MinimumOnTime_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_MinimumOnTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the minimum off time of a valid pulse.
        /// </summary>
        /// <returns>Minimum off time of a valid pulse in seconds.</returns>
        public float BurstMinimumOffTime
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_MinimumOffTime_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_MinimumOffTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the integration time for the capture.
        /// </summary>
        /// <returns>The integration time in seconds.</returns>
        public float BurstIntegrationTime
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_IntegrationTime_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_IntegrationTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the integration-skip time for the capture.
        /// </summary>
        /// <returns>The integration-skip time in seconds.</returns>
        public float BurstIntegrationSkipTime
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_IntegrationSkipTime_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_IntegrationSkipTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the comparator delay that is used when calculating burst on and off transitions.
        /// </summary>
        /// <returns>The comparator delay in number of samples.</returns>
        public int BurstComparatorDelay
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_ComparatorDelay_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_ComparatorDelay_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the rising edge threshold that is used when calculating burst on and off transitions.
        /// </summary>
        /// <returns>Rising edge threshold in dBm.</returns>
        public float BurstRisingEdgeThreshold
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_RisingEdge_Threshold_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_RisingEdge_Threshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the falling edge threshold that is used when calculating burst on and off transitions.
        /// </summary>
        /// <returns>Falling edge threshold in dBm.</returns>
        public float BurstFallingEdgeThreshold
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_FallingEdge_Threshold_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_FallingEdge_Threshold_Set(Handle, value));
            }
        }

        /// <summary>
        /// Retrieve the minimum span value to be used by the spectrum analyzer.
        /// </summary>
        /// <returns>
        /// The minimum allowable span value in Hz.
        /// </returns> 
        public double SpectrumMinimumSpan
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_MinimumSpan_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_MinimumSpan_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the currently set RBW.
        /// </summary>
        /// <returns>Returns the currently set RBW in Hz.</returns>
        public double SpectrumRBW
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_RBW_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_RBW_Set(Handle, value));
            }
        }

        /// <summary>
        /// Set the window type that will be used by the FFT analyzer.
        /// </summary>
        public GenericWindowType SpectrumWindowType
        {
            get
            {
                GenericWindowType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_WindowType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_WindowType_Set(Handle, value));
            }
        }
        
        /// <summary>
        /// Sets the FFT overlap percentage used by the spectrum analyser.
        /// </summary>
        /// <returns>
        /// The FFT overlap percentage.
        /// </returns>
        public float SpectrumFFTOverlap
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_FFTOverlap_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_FFTOverlap_Set(Handle, value));
            }
        }

        /// <summary>
        /// Check if the Gated Spectrum markers are enabled.
        /// </summary>
        /// <returns>Returns true if the Gated Spectrum markers are enabled or false otherwise.</returns>
        public bool SpectrumGateEnabled
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_Gate_Enabled_Get(Handle, out ret));
                // Any nonzero value means the gate is enabled.
                if (ret == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_Gate_Enabled_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Get the position of the start of the Gated Spectrum range.
        /// </summary>
        /// <returns>Returns the Gate Start position in seconds.</returns>
        public float SpectrumGateStart
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_Gate_Start_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_Gate_Start_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the length of the Gated Spectrum range.
        /// </summary>
        /// <returns>Returns the Gate length in seconds.</returns>
        public float SpectrumGateLength
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_Gate_Length_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_Gate_Length_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the frequency axis units.
        /// </summary>
        /// <returns>The currently effective frequency axis units.</returns>
        public FreqUnits SpectrumFreqAxisUnits
        {
            get
            {
                FreqUnits ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_FreqAxis_Units_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_FreqAxis_Units_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the current Mask Reference Level Mode.
        /// </summary>
        /// <returns>Returns the current reference level mode.</returns>
        public GenericSpectrumMaskRefLevelMode SpectrumMaskRefLevelMode
        {
            get
            {
                GenericSpectrumMaskRefLevelMode ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_RefLevel_Mode_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_RefLevel_Mode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the User Defined Mask Reference Level.
        /// </summary>
        /// <returns>The User Defined Mask Reference Level in dBm.</returns>
        public float SpectrumMaskRefLevelUserDefined
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_RefLevel_UserDefined_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_RefLevel_UserDefined_Set(Handle, value));
            }
        }

        /// <summary>
        /// Set the User Defined Mask.
        /// All parameters are arrays which must all be the same size.
        /// </summary>
        public void SetSpectrumMaskUserDefined(double[] maskFreqs,
                                               float[] maskLevels,
                                               GenericSpectrumMaskLevelUnit[] maskLevelUnits,
                                               double[]  maskMeasBWs)
        {
            // All four arrays must have the same length, because only maskFreqs.Length is passed
            // as the point count, and the driver reads that many elements from each array. A null
            // array throws a NullReferenceException here, before this check can report a mismatch.
            if (maskFreqs.Length != maskLevels.Length) { throw new MeasurementException(string.Format("Array size mismatch between {0} and {1}", "maskLevels", "maskFreqs")); }
            if (maskFreqs.Length != maskLevelUnits.Length) { throw new MeasurementException(string.Format("Array size mismatch between {0} and {1}", "maskLevelUnits", "maskFreqs")); }
            if (maskFreqs.Length != maskMeasBWs.Length) { throw new MeasurementException(string.Format("Array size mismatch between {0} and {1}", "maskMeasBWs", "maskFreqs")); }

            // The length of maskFreqs is used as the count for all arrays, which the checks above
            // have made equal.
            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_UserDefined_Set(Handle, maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length));
        }

        /// <summary>
        /// Get the User Defined Mask Values.
        /// The arrays are sized to SpectrumMaskNumUserDefinedPoints.
        /// </summary>
        public void GetSpectrumMaskUserDefined(out double[] maskFreqs,
                                               out float[] maskLevels,
                                               out GenericSpectrumMaskLevelUnit[] maskLevelUnits,
                                               out double[] maskMeasBWs)
        {
            // SpectrumMaskNumUserDefinedPoints is a separate driver query on each read, so the
            // four arrays are sized by four calls. The sizes match only if the mask does not
            // change between these calls.
            maskFreqs = new double[SpectrumMaskNumUserDefinedPoints];
            maskLevels = new float[SpectrumMaskNumUserDefinedPoints];
            maskLevelUnits = new GenericSpectrumMaskLevelUnit[SpectrumMaskNumUserDefinedPoints];
            maskMeasBWs = new double[SpectrumMaskNumUserDefinedPoints];

            // The length of maskFreqs is given as the capacity of all four buffers.
            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_UserDefined_Get(Handle, maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length));
        }

        /// <summary>
        /// Get the size of the user defined mask.
        /// </summary>
        /// <returns>Returns the number of user defined points. This value should be
        /// used when setting up arrays used for getting the user defined mask.</returns>
        public int SpectrumMaskNumUserDefinedPoints
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_NumUserDefinedPoints_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Determine the minimum data capture time required to make a valid spectrum measurement.
        /// </summary>
        /// <returns>The minimum capture time in seconds.</returns>
        public double SpectrumMinimumTime
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_Spectrum_MinimumTime_Get(Handle, out ret));
                return ret;
            }
        }  

        /// <summary>
        /// Gets the width over which occupied bandwidth is measured.
        /// </summary>
        /// <returns>Returns the width in Hz.</returns>
        public double OBWMeasWidth
        {
            get
            {
                double ret;
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_MeasWidth_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_MeasWidth_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the percentage of power to use when calculating OBW.
        /// </summary>
        /// <returns>Returns the percentage of power used to calculate OBW.</returns>
        public float OBWPercentage
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_Percentage_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_Percentage_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the acp filter type.
        /// </summary>
        /// <returns>Returns the acp filter type.</returns>
        public GenericFilterType ACPFilterType
        {
            get
            {
                GenericFilterType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ACP_FilterType_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ACP_FilterType_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the acp filter alpha.
        /// </summary>
        /// <returns>Returns the acp filter alpha.</returns>
        public float ACPFilterAlpha
        {
            get
            {
                float ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ACP_FilterAlpha_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_ACP_FilterAlpha_Set(Handle, value));
            }
        }

        /// <summary>
        /// Sets the User Defined Channels.
        /// List of center frequencies to measure power at, and width of channel to integrate power over.
        /// "freq" and "bandwidth" are arrays which must have the same size.
        /// </summary>
        public void SetACPUserDefined(double[] freq,
                                      double[] bandwidth)
        {
            // Both arrays must be the same length, because freq.Length is passed as the count for
            // both.
            if (freq.Length != bandwidth.Length) { throw new MeasurementException(string.Format("Array size mismatch between {0} and {1}", "bandwidth", "freq")); }

            Utility.CheckError(Imports.afMeasureGenericDll_ACP_UserDefined_Set(Handle, freq, bandwidth, freq.Length));
        }

        /// <summary>
        /// Gets the Defined Channels.
        /// List of frequencies and bandwidths that the power is measured at.
        /// The arrays are sized to ACPNumUserDefinedChannels.
        /// </summary>
        public void GetACPUserDefined(out double[] freq,
                                      out double[] bandwidth)
        {
            // Each array size comes from a separate query of ACPNumUserDefinedChannels.
            freq = new double[ACPNumUserDefinedChannels];
            bandwidth = new double[ACPNumUserDefinedChannels];

            // freq.Length is given as the capacity of both buffers.
            Utility.CheckError(Imports.afMeasureGenericDll_ACP_UserDefined_Get(Handle, freq, bandwidth, freq.Length));
        }

        /// <summary>
        /// Gets the number of user defined channels.
        /// </summary>
        /// <returns>The number of channels that have been defined for ACP.
        /// This value can be used in the construction arrays for calling GetACPUserDefined.</returns>
        public int ACPNumUserDefinedChannels
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_ACP_NumUserDefinedChannels_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Load user settings into setting or into startup general memory.
        /// </summary>
        /// <param name="standard">
        /// Standard to select.
        /// </param>
        public void PresetToStandard(GenericStandardType standard)
        {
            Utility.CheckError(Imports.afMeasureGenericDll_PresetToStandard(Handle, standard));
        }

        /// <summary>
        /// Control whether the sync pattern finder should be used or not.
        /// </summary>
        public bool UseSyncPattern
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_UseSyncPattern_Get(Handle, out ret));
                // Any nonzero value means the sync pattern finder is in use.
                if (ret == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_UseSyncPattern_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Set the sync pattern type to use.
        /// </summary>
        public GenericSyncPatternType SyncPatternType
        {
            get
            {
                GenericSyncPatternType ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_Type_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_Type_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get the sync pattern symbol offset.
        /// </summary>
        /// <returns>The offset from the found sync sequence start.</returns>
        public int SyncPatternSymbolOffset
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_SymbolOffset_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_SymbolOffset_Set(Handle, value));
            }
        }
        /// <summary>
        /// Number of bits in the user defined sync pattern.
        /// </summary>
        /// <returns>Returns the bit count.</returns>
        private int SyncPatternNumUserDefinedBits
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_NumUserDefinedBits_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Set the user defined sync pattern bits.
        /// </summary>
        /// <param name="bits">The sync pattern bits.</param>
        public void SetSyncPatternUserDefinedBits(int[] bits)
        {
            // The bit count is taken from the array length. A null array throws before the driver
            // is called.
            Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_UserDefinedBits_Set(Handle, bits, bits.Length));            
        }

        /// <summary>
        /// Get the user defined sync pattern bits.
        /// </summary>
        public int[] GetSyncPatternUserDefinedBits()
        {
            // The buffer is sized from the driver's current user-defined bit count, so the whole
            // pattern can be read in one call.
            int[] bits = new int[SyncPatternNumUserDefinedBits];
            Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_UserDefinedBits_Get(Handle, bits, bits.Length));
            return bits;
        }

        /// <summary>
        /// Determine the bit depth of the sync pattern buffer that is read from by GetSyncPatternCurrentBits. 
        /// </summary>
        /// <returns>Recovered bit count.</returns>
        private int SyncPatternNumBits
        {
            get
            {
                int ret;
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_NumBits_Get(Handle, out ret));
                return ret;
            }
        }

        /// <summary>
        /// Get the detected sync pattern.
        /// </summary>
        public int[] GetSyncPatternCurrentBits()
        {
            // The buffer is sized from the driver's current recovered bit count. If that count is
            // zero, the result is an empty array.
            int[] bits = new int[SyncPatternNumBits];
            Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_CurrentBits_Get(Handle, bits, bits.Length));
            return bits;
        }
        
        /// <summary>
        /// This wrapper is created lazily on first access and then cached. It shares this object's
        /// native handle instead of owning a separate one.
        /// </summary>
        private GenericConstellationCollection constellation = null;
        /// <summary>
        /// The constellation.
        /// </summary>
        public GenericConstellationCollection Constellation
        {
            get
            {
                // After the first access, the same instance is always returned.
                if (constellation == null)
                {
                    constellation = new GenericConstellationCollection(this, this.Handle);
                }
                return constellation;
            }
        }

        /// <summary>
        /// The collection class.
        /// </summary>
        public class NumBitsPerSymbolCollection : GenericBase
        {
            /// <summary>
            /// This collection shares the parent's handle, and each index read queries the driver
            /// directly.
            /// </summary>
            internal NumBitsPerSymbolCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle)
            {
            }

            /// <summary>
            /// The collection indexing function.
            /// </summary>
            public int this[GenericModType modType]
            {
                get
                {
                    int ret;
                    // The value is read live for each modulation type and is not cached.
                    Utility.CheckError(Imports.afMeasureGenericDll_NumBitsPerSymbol_Get(Handle, modType, out ret));
                    return ret;
                }
            }
        }
        /// <summary>
        /// This is created on first access and shares the measurement's handle.
        /// </summary>
        private NumBitsPerSymbolCollection m_numBitsPerSymbol = null;
        /// <summary>
        /// The number of bits per symbol.
        /// </summary>
        public NumBitsPerSymbolCollection NumBitsPerSymbol
        {
            get
            {
                if (m_numBitsPerSymbol == null)
                {
                    m_numBitsPerSymbol = new NumBitsPerSymbolCollection(this, this.Handle);
                }
                return m_numBitsPerSymbol;
            }
        }



        /// <summary>
        /// Query the current I&amp;Q measurement data mode.
        /// </summary>
        /// <returns>The current I&amp;Q measurement data mode.</returns>
        public GenericIQDataMode IQDataMode
        {
            get
            {
                GenericIQDataMode ret;
                Utility.CheckError(Imports.afMeasureGenericDll_IQDataMode_Get(Handle, out ret));
                return ret;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureGenericDll_IQDataMode_Set(Handle, value));
            }
        }


        /// <summary>
        /// This is created lazily on first access and shares the measurement's handle.
        /// </summary>
        private GenericAudioConfiguration audioConfiguration = null;
        /// <summary>
        /// The Audio.
        /// </summary>
        public GenericAudioConfiguration Audio
        {
            get
            {
                if (audioConfiguration == null)
                {
                    audioConfiguration = new GenericAudioConfiguration(this, this.Handle);
                }
                return audioConfiguration;
            }
        }
    }
}
