/*
 * Wraps one native LTE TDD measurement object, reached through the inherited Handle. Nearly every
 * property and method forwards to one Imports call and passes the returned status to
 * Utility.CheckError. Conflict notices flow the other way. Managed handlers are chained per id in
 * two Hashtables, and one shared native delegate per kind (parameter or measurement) is installed
 * when an id gets its first handler. The native library then calls OnParamConflict or
 * OnMeasConflict, which look up the chain by id and raise it. Array getters query a native count
 * first, then allocate and fill; booleans cross the boundary as ints, and the Pusch, Pucch, Srs
 * and Prach objects are created lazily on first read.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// The attribute keeps this type hidden from COM clients, whatever COM visibility the rest of
    /// the assembly has.
    /// </summary>
    [ComVisible(false)]
    public class LteTddMeasurement : LteTddBase
    {
        /// <summary>
        /// One multicast delegate per parameter id, keyed by the boxed LteTddParamId value, so
        /// lookups must use that enum type and not a plain int.
        /// </summary>
        Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// Single delegate passed to the native library for every parameter id; holding it in a
        /// field keeps it reachable for as long as native callbacks may call it, and lets removal
        /// pass the same instance that was installed.
        /// </summary>
        afMeasure_Conflict_Handler_t paramConflictHandler = null;
        /// <summary>
        /// Only code inside this assembly can create instances. The parent and native handle go
        /// straight to the LteTddBase constructor, and every native call below passes the inherited
        /// Handle, so each instance is tied to that one native object.
        /// </summary>
        internal LteTddMeasurement(LteTddBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Reads the native validity flag for one parameter id; the id is forwarded without any
        /// range check on the managed side.
        /// </summary>
        public bool GetParameterValidity(LteTddParamId paramId)
        {
            int state;
            Utility.CheckError(Imports.afMeasureLteTddDll_GetParamValidity(Handle, paramId, out state));
            // Any non-zero state maps to true, so both 1 and -1 read as true and only 0 gives
            // false.
            return (state != 0);
        }

        /// <summary>
        /// Two-step query: the native count sizes the buffer, then the ids are filled in. The
        /// returned array always has the length of the first count; actualCount is not used.
        /// </summary>
        public int[] GetParameterConflicts(LteTddParamId paramId)
        {
            int numConflicts;
            // The first native call only reports how many conflict ids exist, and its status is
            // checked before the count is used to allocate the buffer.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetParamNumConflicts(Handle, paramId, out numConflicts));
            // A count of 0 gives an empty array, and the fill call below is then told it may write
            // 0 entries; a negative count would make this allocation throw OverflowException
            // before the second call runs.
            int[] conflictIds = new int[numConflicts];
            int actualCount;
            // numConflicts is passed as the capacity, matching the array length, so the native
            // side is told it may write at most that many ids; for a count of 3 the caller gets a
            // three-element array.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetParamConflicts(Handle, paramId, conflictIds, numConflicts, out actualCount));
            return conflictIds;
        }

        /// <summary>
        /// Registers the native callback for an id only when its first managed handler arrives;
        /// later handlers are only chained onto the stored delegate.
        /// </summary>
        private void AddParamHandler(LteTddParamId id, LteTddParameterConflictHandler handler)
        {
            // The shared native delegate is created on first use by either AddParamHandler or
            // RemoveParamHandler and then reused for every parameter id, so install and removal
            // always pass the same instance.
            if (this.paramConflictHandler == null)
            {
                this.paramConflictHandler = new afMeasure_Conflict_Handler_t(this.OnParamConflict);
            }

            // A missing key yields null, which counts as no handler yet for this id.
            LteTddParameterConflictHandler handlerObject = (LteTddParameterConflictHandler)this.paramEvents[id];
            // Captured before the new handler is combined, so it reflects whether the id had any
            // handler before this call.
            bool alreadyPresent = handlerObject != null;
            // Combining onto null yields just the new handler; adding the same handler twice
            // chains it twice, and it is then invoked twice for each conflict on this id.
            handlerObject += handler;
            // Delegates are immutable and += builds a new instance, so the result must be written
            // back to the table under the same enum key for the change to take effect.
            this.paramEvents[id] = handlerObject;
            // Installing again for an id that already has handlers would register the native
            // callback a second time.
            if (!alreadyPresent)
            {          
                // Runs only for the id's first handler. The null user object is converted for the
                // native library, and OnParamConflict converts the value it receives back with
                // ConvertIntPtrToUserObject.
                Utility.CheckError(Imports.afMeasureLteTddDll_InstallParamConflictCallback(Handle, id, this.paramConflictHandler, this.ConvertUserObjectToIntPtr(null)));           
            }
        }

        /// <summary>
        /// Mirrors AddParamHandler: the native callback for an id is removed once the chained
        /// delegate for that id becomes null, that is, after its last handler is removed.
        /// </summary>
        private void RemoveParamHandler(LteTddParamId id, LteTddParameterConflictHandler handler)
        {
            // Removal must pass the same delegate instance that was installed, so the shared field
            // is created here if it does not exist yet.
            if (this.paramConflictHandler == null)
            {
                this.paramConflictHandler = new afMeasure_Conflict_Handler_t(this.OnParamConflict);
            }
            // Reads the current chain for the id; an id that was never added has no key and reads
            // as null.
            LteTddParameterConflictHandler handlerObject = (LteTddParameterConflictHandler)paramEvents[id];

            // Removing a handler that is not in the chain leaves the chain unchanged.
            handlerObject -= handler;
            // The key is kept even when the chain becomes null, and AddParamHandler treats that
            // null as no handlers, so a later add installs the native callback again.
            paramEvents[id] = handlerObject;

            // Example: with handlers A and B on one id, removing A leaves B and skips the native
            // call; removing B then makes the chain null and triggers the native removal.
            if (handlerObject == null)
            {      
                // Passes the same delegate instance and the same null user object as the install
                // call, so the native side receives matching arguments for this id.
                Utility.CheckError(Imports.afMeasureLteTddDll_RemoveParamConflictCallback(Handle, id, this.paramConflictHandler, this.ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Occurs when [parameter conflict].
        /// </summary>
        public event LteTddParameterConflictHandler ParameterConflict
        {
            // Subscribing to this event attaches the handler to every parameter id, so one handler
            // receives conflicts for all parameters.
            add
            {
                // Enum.GetValues yields the enum's defined values, so the set of ids covered
                // follows the enum definition and no list of ids is kept in this class.
                foreach (LteTddParamId id in Enum.GetValues(typeof(LteTddParamId)))
                {
                    // Ids with negative values are skipped and never get a native callback.
                    if ((int)id >= 0)
                    {
                        // Each id gets its own chain entry, so a subscriber is invoked once per
                        // conflicting id; a handler also added for one id through
                        // AddParameterConflictHandler ends up twice in that id's chain.
                        this.AddParamHandler(id, value);
                    }
                }
            }
            // Detaches the handler from every non-negative id, matching the set of ids used by
            // add.
            remove
            {
                foreach (LteTddParamId id in Enum.GetValues(typeof(LteTddParamId)))
                {
                    if ((int)id >= 0)
                    {
                        // Each call removes one occurrence of the handler from that id's chain,
                        // and any id whose chain becomes null has its native callback removed.
                        this.RemoveParamHandler(id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the conflict handler.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="handler">The handler.</param>
        public void AddParameterConflictHandler(LteTddParamId id, LteTddParameterConflictHandler handler)
        {
            // Unlike the event accessor, this path applies no sign check, so whatever id value is
            // passed in reaches AddParamHandler and the native install call.
            this.AddParamHandler(id, handler);
        }

        /// <summary>
        /// Removes the conflict handler.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="handler">The handler.</param>
        public void RemoveParameterConflictHandler(LteTddParamId id, LteTddParameterConflictHandler handler)
        {
            // Only this id's chain changes; the same handler stays attached to every other id it
            // was added to.
            this.RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// Invoked from the native library; paramId arrives as an int and is cast back to
        /// LteTddParamId so that the boxed key equals the one stored by AddParamHandler.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {           
            // The int from the native side is cast back to LteTddParamId for the lookup; a value
            // with no table entry, or one whose chain has been removed down to null, yields null.
            LteTddParameterConflictHandler handlerObject = (LteTddParameterConflictHandler)this.paramEvents[(LteTddParamId)paramId];
            // When no managed handler is chained for the id, the callback returns without raising
            // anything. Otherwise handlers run inside this callback, in the order they were
            // combined, on whichever thread the native library uses to call it.
            if (handlerObject != null)
            {                
                // Any non-zero native state is reported as true.
                handlerObject(this, new LteTddParameterConflictEventArgs((LteTddParamId)paramId, state == 0 ? false : true, ConvertIntPtrToUserObject(userData)));
            }
            
        }
 









        /// <summary>
        /// Measurement-conflict counterpart of paramEvents, keyed by the boxed LteTddMeasID value.
        /// </summary>
        Hashtable measEvents = new Hashtable();
        /// <summary>
        /// Held in a field for the same reason as paramConflictHandler: it stays reachable while
        /// installed and is the instance passed back when it is removed.
        /// </summary>
        afMeasure_Conflict_Handler_t measConflictHandler = null;

        /// <summary>
        /// Measurement counterpart of GetParameterValidity: the native int state for the id is
        /// read, and any non-zero value gives true.
        /// </summary>
        public bool GetMeasurementValidity(LteTddMeasID measId)
        {
            int state;
            Utility.CheckError(Imports.afMeasureLteTddDll_GetMeasValidity(Handle, measId, out state));
            return (state != 0);
        }

        /// <summary>
        /// Same two-step pattern as GetParameterConflicts; the result length is the count reported
        /// by the first call.
        /// </summary>
        public int[] GetMeasurementConflicts(LteTddMeasID measId)
        {
            int numConflicts;
            // Count query for the measurement id; its status is checked before the value sizes the
            // buffer.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetMeasNumConflicts(Handle, measId, out numConflicts));
            // A count of 0 yields an empty array, and 0 is then passed as the capacity of the fill
            // call.
            int[] conflictIds = new int[numConflicts];
            int actualCount;
            // The result length equals the first count, so a count of 2 gives a two-element array
            // whatever the second call reports.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetMeasConflicts(Handle, measId, conflictIds, numConflicts, out actualCount));
            return conflictIds;
        }

        /// <summary>
        /// Installs the native callback for a measurement id only when its first managed handler is
        /// added.
        /// </summary>
        private void AddMeasHandler(LteTddMeasID id, LteTddMeasurementConflictHandler handler)
        {
            // Created once and shared by all measurement ids, apart from paramConflictHandler, so
            // the two kinds of conflict reach different managed methods and different tables.
            if (this.measConflictHandler == null)
            {
                this.measConflictHandler = new afMeasure_Conflict_Handler_t(this.OnMeasConflict);
            }

            LteTddMeasurementConflictHandler handlerObject = (LteTddMeasurementConflictHandler)this.measEvents[id];
            // True only if the id already had a chained handler before this call.
            bool alreadyPresent = handlerObject != null;
            // Combining onto null gives just the new handler; a duplicate handler is chained again
            // and runs twice per conflict.
            handlerObject += handler;
            // The combined delegate is a new instance, so it must be stored back under the same
            // boxed LteTddMeasID key.
            this.measEvents[id] = handlerObject;
            if (!alreadyPresent)
            {
                // Runs only for the id's first handler, so each measurement id is installed once
                // until its chain empties again.
                Utility.CheckError(Imports.afMeasureLteTddDll_InstallMeasConflictCallback(Handle, id, this.measConflictHandler, this.ConvertUserObjectToIntPtr(null)));           
            }
        }

        /// <summary>
        /// Removes the native callback for a measurement id once its last managed handler is gone;
        /// creates the shared delegate first so that removal has an instance to pass.
        /// </summary>
        private void RemoveMeasHandler(LteTddMeasID id, LteTddMeasurementConflictHandler handler)
        {
            // Creating the delegate here means removal always has the same instance that install
            // passed, even when the field was still null.
            if (this.measConflictHandler == null)
            {
                this.measConflictHandler = new afMeasure_Conflict_Handler_t(this.OnMeasConflict);
            }
            // An id that was never added reads as null from the table.
            LteTddMeasurementConflictHandler handlerObject = (LteTddMeasurementConflictHandler)measEvents[id];

            // Removing a handler that is not in the chain leaves the chain unchanged; removing the
            // last one leaves null.
            handlerObject -= handler;
            // The key is kept even with a null chain; AddMeasHandler treats that null as empty and
            // installs the native callback again on the next add.
            measEvents[id] = handlerObject;

            // Example: with handlers A and B on one id, removing A keeps B and skips the native
            // call; removing B then makes the chain null and the native callback for that id is
            // removed.
            if (handlerObject == null)
            {
                // Uses the shared measConflictHandler and the null user object, matching the
                // arguments of the install call.
                Utility.CheckError(Imports.afMeasureLteTddDll_RemoveMeasConflictCallback(Handle, id, this.measConflictHandler, this.ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Occurs when [measurement conflict].
        /// </summary>
        public event LteTddMeasurementConflictHandler MeasurementConflict
        {
            // Attaches the handler to every measurement id with a non-negative value.
            add
            {
                // Walks every defined LteTddMeasID value; only those whose int value is zero or
                // more get the handler.
                foreach (LteTddMeasID id in Enum.GetValues(typeof(LteTddMeasID)))
                {
                    if ((int)id >= 0)
                    {
                        // The handler is added per id, so a subscriber hears about each
                        // conflicting measurement id as a separate event.
                        this.AddMeasHandler(id, value);
                    }
                }
            }
            // Mirrors add over the same non-negative ids, removing one occurrence of the handler
            // from each chain and the native callback from any chain left empty.
            remove
            {
                foreach (LteTddMeasID id in Enum.GetValues(typeof(LteTddMeasID)))
                {
                    if ((int)id >= 0)
                    {
                        this.RemoveMeasHandler(id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the conflict handler.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="handler">The handler.</param>
        public void AddMeasurementConflictHandler(LteTddMeasID id, LteTddMeasurementConflictHandler handler)
        {
            // No sign check here; the given id goes directly to AddMeasHandler.
            this.AddMeasHandler(id, handler);
        }

        /// <summary>
        /// Removes the conflict handler.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="handler">The handler.</param>
        public void RemoveMeasurementConflictHandler(LteTddMeasID id, LteTddMeasurementConflictHandler handler)
        {
            // Affects only this id's chain; the handler stays attached to any other measurement
            // id.
            this.RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// Native callback entry point; the cast back to LteTddMeasID is required for the Hashtable
        /// lookup to match the stored key.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            // The cast back to LteTddMeasID makes the boxed key match the one stored by
            // AddMeasHandler; a value with no entry yields null.
            LteTddMeasurementConflictHandler handlerObject = (LteTddMeasurementConflictHandler)this.measEvents[(LteTddMeasID)measId];
            // No handler for the id means the callback does nothing.
            if (handlerObject != null)
            {
                // Any non-zero state is passed as true, and the native user data is converted back
                // with ConvertIntPtrToUserObject before the chained handlers run in the order they
                // were added.
                handlerObject(this, new LteTddMeasurementConflictEventArgs((LteTddMeasID)measId, state == 0 ? false : true, ConvertIntPtrToUserObject(userData)));
            }

        }


        /// <summary>
        /// Asks for the count first, then fills an array of exactly that size.
        /// </summary>
        public LteTddParamId[] GetParametersAssociatedWithConflict(int conflictId)
        {
            // Asks for the number of parameters linked to the conflict id; conflictId is forwarded
            // without a managed check.
            int numberOfParameters;
            Utility.CheckError(Imports.afMeasureLteTddDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numberOfParameters));
            // A zero count gives an empty array, and the same count is passed below as the
            // capacity.
            LteTddParamId[] parameters = new LteTddParamId[numberOfParameters];
            int actualCount;
            // Example: a count of 4 allocates four entries and tells the native call it may write
            // 4; the array is returned at that length.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetParamsAssociatedWithConflict(Handle, conflictId, parameters, numberOfParameters, out actualCount));
            return parameters;
        }  

















        /// <summary>
        /// Turns one measurement id on or off in the native object; the id is not range checked
        /// here.
        /// </summary>
        public void SetEnabled(LteTddMeasID measId, bool state)
        {
            // The native side takes -1 for true and 0 for false; the other boolean setters in this
            // class use the same encoding.
            Utility.CheckError(Imports.afMeasureLteTddDll_Measurement_Enabled_Set(Handle, measId, state ? -1 : 0));
        }
        /// <summary>
        /// Reads back the enabled flag for a measurement id, as written by SetEnabled.
        /// </summary>
        public bool GetEnabled(LteTddMeasID measId)
        {
            int state;
            Utility.CheckError(Imports.afMeasureLteTddDll_Measurement_Enabled_Get(Handle, measId, out state));
            // Any non-zero value read back counts as true.
            return (state != 0);
        }
        /// <summary>
        /// The ResultType value is forwarded as given; no check against GetValidResultTypes is made
        /// here.
        /// </summary>
        public void SetResultTypes(LteTddMeasID measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_ResultTypes_Set(Handle, measId, resultTypes));
        }
        /// <summary>
        /// Reads back the result types currently stored natively for the measurement id.
        /// </summary>
        public ResultType GetResultTypes(LteTddMeasID measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureLteTddDll_ResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }
        /// <summary>
        /// The count applies to the given measurement id and result type value together; count is
        /// not range checked on the managed side.
        /// </summary>
        public void SetMaxIterationCount(LteTddMeasID measId, ResultType resultTypes, int count)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
        }
        /// <summary>
        /// Reads the count for one measurement id and result type pair, as written by
        /// SetMaxIterationCount.
        /// </summary>
        public int GetMaxIterationCount(LteTddMeasID measId, ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MaxIterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }
        /// <summary>
        /// Forwards the statistics options for one measurement id and result type value.
        /// </summary>
        public void SetStatisticsOptions(LteTddMeasID measId, ResultType resultTypes, StatisticsOptions statistics)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
        }
        /// <summary>
        /// Read counterpart of SetStatisticsOptions for the same id and result type pair.
        /// </summary>
        public StatisticsOptions GetStatisticsOptions(LteTddMeasID measId, ResultType resultType)
        {
            StatisticsOptions statistics;
            Utility.CheckError(Imports.afMeasureLteTddDll_StatisticsOptions_Get(Handle, measId, resultType, out statistics));
            return statistics;
        }
        /// <summary>
        /// Read-only query; this class has no matching setter.
        /// </summary>
        public ResultType GetValidResultTypes(LteTddMeasID measId)
        {
            ResultType resultTypes;
            Utility.CheckError(Imports.afMeasureLteTddDll_ValidResultTypes_Get(Handle, measId, out resultTypes));
            return resultTypes;
        }

        /// <summary>
        /// Forwards the id and result type value to the native reset call; nothing is cached on the
        /// managed side that would need clearing.
        /// </summary>
        public void ResetIterationCount(LteTddMeasID measId, ResultType resultTypes)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_Reset_IterationCount(Handle, measId, resultTypes));
        }

        /// <summary>
        /// Every get and set goes straight to the native object and nothing is cached in this
        /// class, so a read after a set returns what the native side holds.
        /// </summary>
        public float InputOffset
        {
            get
            {
                float offset;
                Utility.CheckError(Imports.afMeasureLteTddDll_InputOffset_Get(Handle, out offset));
                return offset;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_InputOffset_Set(Handle, value));
            }
        }
        /// <summary>
        /// Read-only; unlike InputOffset it has no setter here.
        /// </summary>
        public float TotalInputOffset
        {
            get
            {
                float offset;
                Utility.CheckError(Imports.afMeasureLteTddDll_TotalInputOffset_Get(Handle, out offset));
                return offset;
            }
        }
        /// <summary>
        /// Get and set pass a float unchanged, with no managed range check.
        /// </summary>
        public float HeadroomLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureLteTddDll_HeadroomLevel_Get(Handle, out level));
                return level;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_HeadroomLevel_Set(Handle, value));
            }
        }
        /// <summary>
        /// The enum value is passed across as is; a value outside the defined members is not
        /// rejected on the managed side.
        /// </summary>
        public AttenuatorMode AttenuatorMode
        {
            get
            {
                AttenuatorMode mode;
                Utility.CheckError(Imports.afMeasureLteTddDll_AttenuatorMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_AttenuatorMode_Set(Handle, value));
            }
        }
        /// <summary>
        /// Same get and set forwarding of an enum value as AttenuatorMode.
        /// </summary>
        public InputOptimizationMode InputOptimization
        {
            get
            {
                InputOptimizationMode mode;
                Utility.CheckError(Imports.afMeasureLteTddDll_InputOptimization_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_InputOptimization_Set(Handle, value));
            }
        }
        /// <summary>
        /// Writes -1 for true and 0 for false; reads treat any non-zero value as true.
        /// </summary>
        public bool RFPreAmpEnabled
        {
            get
            {
                int state;
                Utility.CheckError(Imports.afMeasureLteTddDll_RFPreAmp_Enabled_Get(Handle, out state));
                return (state != 0);
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Read-only, from a native getter separate from the one behind RFPreAmpEnabled.
        /// </summary>
        public bool RFCurrentPreAmpEnabled
        {
            get
            {
                int state;
                Utility.CheckError(Imports.afMeasureLteTddDll_RFCurrentPreAmp_Enabled_Get(Handle, out state));
                return (state != 0);
            }
        }
        /// <summary>
        /// The attenuation is an int passed through unchanged in both directions.
        /// </summary>
        public int RFAttenuation
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_RFAttenuation_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_RFAttenuation_Set(Handle, value));
            }
        }


        /// <summary>
        /// Reads and writes the value as a double with no managed check.
        /// </summary>
        public double CentreFrequency
        {
            get
            {
                double freq;
                Utility.CheckError(Imports.afMeasureLteTddDll_CentreFrequency_Get(Handle, out freq));
                return freq;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_CentreFrequency_Set(Handle, value));
            }
        }

        /// <summary>
        /// Forwarded as a double in both directions, with no managed check.
        /// </summary>
        public double MinCaptureTime
        {
            get
            {
                double seconds;
                Utility.CheckError(Imports.afMeasureLteTddDll_MinCaptureTime_Get(Handle, out seconds));
                return seconds;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_MinCaptureTime_Set(Handle, value));
            }
        }

        /// <summary>
        /// Get and set are separate native calls on the same handle; no value is kept in managed
        /// memory.
        /// </summary>
        public double TriggerDelay
        {
            get
            {
                double delay;
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Delay_Get(Handle, out delay));
                return delay;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Delay_Set(Handle, value));
            }
        }
        
        /// <summary>
        /// Forwards the TriggerExternalSource value unchanged in both directions.
        /// </summary>
        public TriggerExternalSource TriggerExternalSource
        {
            get
            {
                TriggerExternalSource src;
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_ExternalSource_Get(Handle, out src));
                return src;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_ExternalSource_Set(Handle, value));
            }
        }
        /// <summary>
        /// The level is a float passed through unchanged.
        /// </summary>
        public float TriggerLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Level_Get(Handle, out level));
                return level;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Level_Set(Handle, value));
            }
        }
        /// <summary>
        /// Forwards the LteTddTriggerSource value unchanged in both directions.
        /// </summary>
        public LteTddTriggerSource TriggerSource
        {
            get
            {
                LteTddTriggerSource src;
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Source_Get(Handle, out src));
                return src;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Source_Set(Handle, value));
            }
        }
        /// <summary>
        /// Polarity is an enum value passed across unchanged.
        /// </summary>
        public TriggerPolarity TriggerPolarity
        {
            get
            {
                TriggerPolarity pol;
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Polarity_Get(Handle, out pol));
                return pol;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Trigger_Polarity_Set(Handle, value));
            }
        }
        /// <summary>
        /// Read-only, from its own native getter, separate from the settable RFAttenuation.
        /// </summary>
        public int RFCurrentAttenuation
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_RFCurrentAttenuation_Get(Handle, out value));
                return value;
            }
        }
        /// <summary>
        /// Read-only; this class does not use it to adjust values written to RFAttenuation.
        /// </summary>
        public int RFAttenuationStep
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_RFAttenuationStep_Get(Handle, out value));
                return value;
            }
        }
        /// <summary>
        /// Read-only; each read fetches the state from the native object again.
        /// </summary>
        public CaptureState CaptureState
        {
            get
            {
                CaptureState state;
                Utility.CheckError(Imports.afMeasureLteTddDll_Measurement_CaptureState_Get(Handle, out state));
                return state;
            }
        }
        /// <summary>
        /// Read-only; any non-zero native state reads as true.
        /// </summary>
        public bool RunState
        {
            get
            {
                int state;
                Utility.CheckError(Imports.afMeasureLteTddDll_Measurement_RunState_Get(Handle, out state));
                return (state != 0);
            }
        }
        /// <summary>
        /// The channel is an int forwarded unchanged in both directions.
        /// </summary>
        public int DUTOutputChannel
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_DUTOutputChannel_Get(Handle, out value));
                return value;
            }
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_DUTOutputChannel_Set(Handle, value));
			}
		}
		/// <summary>
		/// The band number is forwarded unchanged; this class does not check it against
		/// GetValidOperatingBands.
		/// </summary>
		public int OperatingBand
		{
			get
			{
				int value;
				Utility.CheckError(Imports.afMeasureLteTddDll_OperatingBand_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_OperatingBand_Set(Handle, value));
            }
        }
        /// <summary>
        /// The count that GetSupportedOperatingBands uses to size its buffer.
        /// </summary>
        public int NumberOfSupportedOperatingBands
        {
            get
            {
                int numBands;
                Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfSupportedOperatingBands_Get(Handle, out numBands));
                return numBands;
            }
        }
        public int[] GetSupportedOperatingBands()
        {
            // Reads the count from the native library first so the buffer matches what the fill
            // call is told it may write.
            int[] bands = new int[this.NumberOfSupportedOperatingBands];
            // The length just allocated is passed as the capacity; a count of 0 gives an empty
            // array and a zero capacity.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetSupportedOperatingBands(Handle, bands, bands.Length));
            return bands;
        }
        /// <summary>
        /// The count that GetValidOperatingBands uses to size its buffer.
        /// </summary>
        public int NumberOfValidOperatingBands
        {
            get
            {
                int numBands;
                Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfValidOperatingBands_Get(Handle, out numBands));
                return numBands;
            }
        }
        public int[] GetValidOperatingBands()
        {
            // The valid-band buffer is sized by a separate native count, which may differ from the
            // supported-band count.
            int[] bands = new int[this.NumberOfValidOperatingBands];
            // Example: a valid count of 3 gives a three-element array and a capacity of 3 for the
            // fill.
            Utility.CheckError(Imports.afMeasureLteTddDll_GetValidOperatingBands(Handle, bands, bands.Length));
            return bands;
        }
        /// <summary>
        /// Both bounds come back through out parameters filled by the native call; band is
        /// forwarded without a check.
        /// </summary>
        public void GetOperatingBandChannels(int band, out int lower, out int upper)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_GetOperatingBandChannels(Handle, band, out lower, out upper));
        }
        /// <summary>
        /// A float forwarded unchanged in both directions.
        /// </summary>
        public float DUTOutputLevel
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afMeasureLteTddDll_DUTOutputLevel_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_DUTOutputLevel_Set(Handle, value));
            }
        }   
        /// <summary>
        /// The enum value is passed across unchanged.
        /// </summary>
        public LteTddIQDataMode IQDataMode
        {
            get
            {
                LteTddIQDataMode mode;
                Utility.CheckError(Imports.afMeasureLteTddDll_IQDataMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_IQDataMode_Set(Handle, value));
            }
        }
        /// <summary>
        /// The configuration number is an int forwarded without a managed range check.
        /// </summary>
        public int UplinkDownlinkConfiguration
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_UplinkDownlinkConfiguration_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_UplinkDownlinkConfiguration_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged, with no managed range check.
        /// </summary>
        public int SpecialSubframeConfiguration
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_SpecialSubframeConfiguration_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_SpecialSubframeConfiguration_Set(Handle, value));
            }
        }
        /// <summary>
        /// Forwards the LteTddAnalysisMode value unchanged.
        /// </summary>
        public LteTddAnalysisMode AnalysisMode
        {
            get
            {
                LteTddAnalysisMode mode;
                Utility.CheckError(Imports.afMeasureLteTddDll_AnalysisMode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_AnalysisMode_Set(Handle, value));
            }
        }
        /// <summary>
        /// GetMaxNumResourceBlocks and GetAclrConfigMeasBandwidth take a bandwidth as an argument
        /// instead of reading this property.
        /// </summary>
        public LteTddBandwidth Bandwidth
        {
            get
            {
                LteTddBandwidth bw;
                Utility.CheckError(Imports.afMeasureLteTddDll_Bandwidth_Get(Handle, out bw));
                return bw;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Bandwidth_Set(Handle, value));
            }
        }
        /// <summary>
        /// The cell id is an int forwarded without a managed check.
        /// </summary>
        public int CellID
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_CellID_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_CellID_Set(Handle, value));
            }
        }
        /// <summary>
        /// Shares its enum type with DownlinkCyclicPrefix, but each reads and writes its own native
        /// setting.
        /// </summary>
        public LteTddCyclicPrefixType CyclicPrefix
        {
            get
            {
                LteTddCyclicPrefixType mode;
                Utility.CheckError(Imports.afMeasureLteTddDll_CyclicPrefix_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_CyclicPrefix_Set(Handle, value));
            }
        }
        /// <summary>
        /// Read-only; there is no setter for this count.
        /// </summary>
        public int NumberOfSymbolsPerSlot
        {
            get
            {
                int numSym;
                Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfSymbolsPerSlot_Get(Handle, out numSym));
                return numSym;
            }
        }

		/// <summary>
		/// Forwards the LteTddEvmWindowPosition value unchanged.
		/// </summary>
		public LteTddEvmWindowPosition EvmWindowPosition
        {
            get
            {
				LteTddEvmWindowPosition value;
				Utility.CheckError(Imports.afMeasureLteTddDll_EvmWindowPosition_Get(Handle, out value));
                return value;
            }
            set
            {
				Utility.CheckError(Imports.afMeasureLteTddDll_EvmWindowPosition_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        public int SyncSlot
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_SyncSlot_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_SyncSlot_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged; NumberOfSlotsIncludeAll is a separate native boolean
        /// setting.
        /// </summary>
        public int NumberOfSlots
        {
            get
            {
				int value;
				Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfSlots_Get(Handle, out value));
				return value;
            }
            set
            {
				Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfSlots_Set(Handle, value));
            }
        }

        /// <summary>
        /// Boolean stored natively as an int; zero is false, and any other value is true.
        /// </summary>
        public bool NumberOfSlotsIncludeAll
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfSlots_IncludeAll_Get(Handle, out value));
                // Same result as the value != 0 form used elsewhere: only 0 gives false.
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfSlots_IncludeAll_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Boolean with the same -1 and 0 write encoding and non-zero read rule.
        /// </summary>
        public bool EvmConformanceMode
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_ConformanceMode_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_ConformanceMode_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Boolean with the same encoding as the other flags in this class.
        /// </summary>
        public bool ResourceBlockAutoDetect
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_ResourceBlock_AutoDetect_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_ResourceBlock_AutoDetect_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Read-only; GetMaxNumResourceBlocks gives a value for a chosen bandwidth instead.
        /// </summary>
        public int MaxNumberOfResourceBlocks
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_MaxNumberOfResourceBlocks_Get(Handle, out value));
                return value;
            }
        }
        /// <summary>
        /// slotIndex is forwarded without a check, and any non-zero native state gives true.
        /// </summary>
        public bool GetSlotConflictState(int slotIndex)
        {
            int state;
            Utility.CheckError(Imports.afMeasureLteTddDll_Slot_Conflict_State_Get(Handle, slotIndex, out state));
            if (state == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The result comes back through an out parameter; the bandwidth argument is separate from
        /// the Bandwidth property.
        /// </summary>
        public void GetMaxNumResourceBlocks(LteTddBandwidth bandwidth, out int maxNumRBs)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_GetMaxNumResourceBlocks(Handle, bandwidth, out maxNumRBs));
        }
        /// <summary>
        /// Forwards the FreqUnits value unchanged in both directions.
        /// </summary>
        public FreqUnits SpectrumFreqAxisUnits
        {
            get
            {
                FreqUnits units;
                Utility.CheckError(Imports.afMeasureLteTddDll_Spectrum_FreqAxis_Units_Get(Handle, out units));
                return units;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Spectrum_FreqAxis_Units_Set(Handle, value));
            }
        }
        /// <summary>
        /// Boolean stored natively as an int, written as -1 or 0.
        /// </summary>
        public bool UplinkHalfSubcarrierShift
        {
            get
            {
				int value;
				Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_HalfSubcarrierShift_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
				Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_HalfSubcarrierShift_Set(Handle, value ? -1 : 0));
            }
        }



        /// <summary>
        /// A float forwarded unchanged; this class does not relate it to BurstFallingEdgeThreshold.
        /// </summary>
        public float BurstRisingEdgeThreshold
        {
            get
            {
				float threshold;
				Utility.CheckError(Imports.afMeasureLteTddDll_Burst_RisingEdge_Threshold_Get(Handle, out threshold));
                return threshold;
            }
            set
            {
				Utility.CheckError(Imports.afMeasureLteTddDll_Burst_RisingEdge_Threshold_Set(Handle, value));
            }
        }
        /// <summary>
        /// Set on its own, with no managed check against BurstRisingEdgeThreshold.
        /// </summary>
        public float BurstFallingEdgeThreshold
        {
            get
            {
                float threshold;
                Utility.CheckError(Imports.afMeasureLteTddDll_Burst_FallingEdge_Threshold_Get(Handle, out threshold));
                return threshold;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Burst_FallingEdge_Threshold_Set(Handle, value));
            }
        }




        /// <summary>
        /// Forwards the LteTddSignalComposition value unchanged.
        /// </summary>
        public LteTddSignalComposition SignalComposition
        {
            get
            {
				LteTddSignalComposition signalComposition;
				Utility.CheckError(Imports.afMeasureLteTddDll_SignalComposition_Get(Handle, out signalComposition));
				return signalComposition;
            }
            set
            {
				Utility.CheckError(Imports.afMeasureLteTddDll_SignalComposition_Set(Handle, value));
            }
        }
        /// <summary>
        /// Boolean using the same -1 and 0 encoding.
        /// </summary>
        public bool ExtendedFrequencyLock
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_ExtendedFrequencyLock_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_ExtendedFrequencyLock_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Boolean using the same -1 and 0 encoding.
        /// </summary>
        public bool EvmExcludeExclusionPeriod
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_EvmExcludeExclusionPeriod_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_EvmExcludeExclusionPeriod_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// One of three tracking flags, each with its own native get and set call.
        /// </summary>
        public bool TrackingAmplitude
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Tracking_Amplitude_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Tracking_Amplitude_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Tracking flag independent of TrackingAmplitude and TrackingTiming.
        /// </summary>
        public bool TrackingPhase
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Tracking_Phase_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Tracking_Phase_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Tracking flag with the same int encoding as the other two.
        /// </summary>
        public bool TrackingTiming
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Tracking_Timing_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Tracking_Timing_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Forwards the LteTddSpectrumMaskType value unchanged.
        /// </summary>
        public LteTddSpectrumMaskType SpectrumMaskType
        {
            get
            {
                LteTddSpectrumMaskType type;
                Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_Type_Get(Handle, out type));
                return type;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_Type_Set(Handle, value));
            }
        }
		
        /// <summary>
        /// Forwards the LteTddTimeMaskType value unchanged.
        /// </summary>
        public LteTddTimeMaskType TimeMaskType
        {
            get
            {
                LteTddTimeMaskType type;
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_Type_Get(Handle, out type));
                return type;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_Type_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        public int TimeMaskSlotOffset
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_SlotOffset_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_SlotOffset_Set(Handle, value));
            }
        }
        /// <summary>
        /// All four arrays describe the same mask points, one entry per point, so their lengths
        /// must match maskFreqs. A null array fails on its Length check before any native call is
        /// made.
        /// </summary>
        public void SetSpectrumMaskUserDefined(double[] maskFreqs, float[] maskLevels, LteTddSpectrumMaskLevelUnit[] maskLevelUnits, double[] maskMeasBWs)
        {
            // Checks run in order and stop at the first mismatch: 3 frequencies with 2 levels
            // throws for maskLevels before units or bandwidths are checked.
            if (maskFreqs.Length != maskLevels.Length)
            {
                // The format string has no placeholders, so the message text is used as written.
                throw new MeasurementException(string.Format("Array size mismatch between maskLevels and maskFreqs"));
            }            
            // Reached only when levels already match frequencies.
            if (maskFreqs.Length != maskLevelUnits.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between maskLevelUnits and maskFreqs"));
            }
            if (maskFreqs.Length != maskMeasBWs.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between maskMeasBWs and maskFreqs"));
            }            
            // The point count passed to native is maskFreqs.Length, which the checks above have
            // tied to the other three arrays.
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_UserDefined_Set(Handle, maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length));
        }
        /// <summary>
        /// Each buffer is sized by a separate native count query, and the fill call uses
        /// maskFreqs.Length as the point count.
        /// </summary>
        public void GetSpectrumMaskUserDefined(out double[] maskFreqs, out float[] maskLevels, out LteTddSpectrumMaskLevelUnit[] maskLevelUnits, out double[] maskMeasBWs)
        {
            // Each of the four reads calls the native count again; with a count of 5, all four
            // arrays get length 5 and 5 is passed as the point count.
            maskFreqs = new double[this.SpectrumMaskNumUserDefinedPoints];
            maskLevels = new float[this.SpectrumMaskNumUserDefinedPoints];
            maskLevelUnits = new LteTddSpectrumMaskLevelUnit[this.SpectrumMaskNumUserDefinedPoints];
            maskMeasBWs = new double[this.SpectrumMaskNumUserDefinedPoints];            
            // The native call fills all four arrays in place.
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_UserDefined_Get(Handle, maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length)); 
        }		
        /// <summary>
        /// Private; used only to size the buffers in GetSpectrumMaskUserDefined.
        /// </summary>
        private int SpectrumMaskNumUserDefinedPoints
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_NumUserDefinedPoints_Get(Handle, out value));
                return value;
            }
        }
        /// <summary>
        /// The three arrays hold one entry per ACLR channel, so their lengths must be equal.
        /// </summary>
        public void SetAclrConfig(double[] channelBandWidths, double[] channelFrequencies, float[] channelAlphas)
        {
            // Example: two bandwidths with three frequencies throw here, before channelAlphas is
            // checked.
            if (channelBandWidths.Length != channelFrequencies.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between channelFrequencies and channelBandWidths"));
            }
            if (channelBandWidths.Length != channelAlphas.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between channelAlphas and channelBandWidths"));
            }            
            // The channel count comes from channelBandWidths, which the checks have tied to the
            // other two arrays; empty arrays pass the checks and send a count of 0.
            Utility.CheckError(Imports.afMeasureLteTddDll_AclrConfig_Set(Handle, channelBandWidths, channelFrequencies, channelAlphas, channelBandWidths.Length));
        }
        /// <summary>
        /// The buffers are sized by AclrNumberOfChannels, and the channel count passed to native is
        /// channelBandWidths.Length.
        /// </summary>
        public void GetAclrConfig(out double[] channelBandWidths, out double[] channelFrequencies, out float[] channelAlphas)
        {
            // AclrNumberOfChannels is read once per array, each time from the native side.
            channelBandWidths = new double[this.AclrNumberOfChannels];
            channelFrequencies = new double[this.AclrNumberOfChannels];
            channelAlphas = new float[this.AclrNumberOfChannels]; 
			// The capacity passed is channelBandWidths.Length, for example 4 when the native count
			// is 4.
			Utility.CheckError(Imports.afMeasureLteTddDll_AclrConfig_Get(Handle, channelBandWidths, channelFrequencies, channelAlphas, channelBandWidths.Length));
        }
        /// <summary>
        /// Public count, also used inside this class to size the GetAclrConfig buffers.
        /// </summary>
        public int AclrNumberOfChannels
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_AclrNumberOfChannels_Get(Handle, out value));
                return value;
            }
        }
        /// <summary>
        /// Takes the bandwidth as an argument rather than reading Bandwidth; the value comes back
        /// through measBW.
        /// </summary>
        public void GetAclrConfigMeasBandwidth(LteTddBandwidth eBandwidth, out double measBW)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_AclrConfig_MeasBandwidth_Get(Handle, eBandwidth, out measBW));
        }



        /// <summary>
        /// Forwards the flatness mode enum value unchanged.
        /// </summary>
        public LteTddUplinkSpectrumFlatnessMode UplinkSpectrumFlatnessMode
        {
            get
            {
                LteTddUplinkSpectrumFlatnessMode mode;
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Mode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Mode_Set(Handle, value));
            }
        }
        /// <summary>
        /// carriers[i] pairs with limits[i], so both arrays must have the same length.
        /// </summary>
        public void SetUplinkSpectrumFlatnessUpperUserLimits(int[] carriers, float[] limits)
        {
            // Example: 10 carriers with 9 limits throws; matching lengths send carriers.Length as
            // the point count.
            if (carriers.Length != limits.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between limits and carriers"));
            }            
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }
        /// <summary>
        /// The point count is queried once per buffer, and the fill length comes from the carriers
        /// array.
        /// </summary>
        public void GetUplinkSpectrumFlatnessUpperUserLimits(out int[] carriers, out float[] limits)
        {
            // The count getter is called twice, once per array.
            carriers = new int[this.GetUplinkSpectrumFlatnessUpperNumUserPoints()];
            limits = new float[this.GetUplinkSpectrumFlatnessUpperNumUserPoints()]; 
            // Both arrays are filled in place by the native call.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_GetUserLimits(Handle, carriers, limits, carriers.Length));
        }
        /// <summary>
        /// Same pairing rule as the upper limits.
        /// </summary>
        public void SetUplinkSpectrumFlatnessLowerUserLimits(int[] carriers, float[] limits)
        {
            // Same length check as the upper limits, and the message names the same pair.
            if (carriers.Length != limits.Length)
            {
                throw new MeasurementException(string.Format("Array size mismatch between limits and carriers"));
            }            

            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_SetUserLimits(Handle, carriers, limits, carriers.Length));
        }
        public void GetUplinkSpectrumFlatnessLowerUserLimits(out int[] carriers, out float[] limits)
        {
            // Lower-limit counterpart of the upper getter, sized by its own native count query
            // called once per array.
            carriers = new int[this.GetUplinkSpectrumFlatnessLowerNumUserPoints()];
            limits = new float[this.GetUplinkSpectrumFlatnessLowerNumUserPoints()]; 		
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_GetUserLimits(Handle, carriers, limits, carriers.Length));
        }

		/// <summary>
		/// Set on its own; this class does not check it against UplinkSpectrumFlatnessFreqBandHigh.
		/// </summary>
		public double UplinkSpectrumFlatnessFreqBandLow
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Set(Handle, value));
            }
        }
        /// <summary>
        /// Upper edge, forwarded as a double with no managed check.
        /// </summary>
        public double UplinkSpectrumFlatnessFreqBandHigh
        {
            get
            {
                double value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Set(Handle, value));
            }
        }		
        /// <summary>
        /// Private helper used only to size the upper-limit arrays.
        /// </summary>
        private int GetUplinkSpectrumFlatnessUpperNumUserPoints()
        {
            int value;
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_NumUserPoints_Get(Handle, out value));
            return value;
        }
        /// <summary>
        /// Private helper used only to size the lower-limit arrays.
        /// </summary>
        private int GetUplinkSpectrumFlatnessLowerNumUserPoints()
        {
            int value;
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_NumUserPoints_Get(Handle, out value));
            return value;
        }





		
        /// <summary>
        /// Boolean with the same -1 and 0 encoding.
        /// </summary>
        public bool PuschPresent
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Present_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Present_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// Forwards the slot index only; PuschAddWithParams also passes the other settings.
        /// </summary>
        public void PuschAdd(int slotIndex)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Add(Handle, slotIndex));
        }
        /// <summary>
        /// All five values are forwarded unchanged, with no managed range checks.
        /// </summary>
        public void PuschAddWithParams(int slotIndex, int rbOffset, int numRBs, LteTddModulationType modulationType, int dmrs2)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Add_WithParams(Handle, slotIndex, rbOffset, numRBs, modulationType, dmrs2));
        }
        /// <summary>
        /// The slot index is forwarded without a check.
        /// </summary>
        public void PuschDelete(int slotIndex)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Delete(Handle, slotIndex));
        }

        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        public int PuschDmrsDeltaSS
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_DmrsDeltaSS_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_DmrsDeltaSS_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged in both directions.
        /// </summary>
        public int PuschDmrs1
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Dmrs1_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Dmrs1_Set(Handle, value));
            }
        }

		/// <summary>
		/// Created on first access and cached, so every read of Pusch returns the same collection,
		/// bound to this object's handle.
		/// </summary>
		LteTddPuschCollection pusch = null;
		public LteTddPuschCollection Pusch
		{
			get
			{
				if (pusch == null)
				{
					// Created on first read with this object as parent and the same Handle.
					pusch = new LteTddPuschCollection(this, Handle);
				}
				return pusch;
			}
		}
		
        /// <summary>
        /// Boolean with the same -1 and 0 encoding.
        /// </summary>
        public bool PucchPresent
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_Present_Get(Handle, out value));
                if (value == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_Present_Set(Handle, value ? -1 : 0));
            }
        }
        /// <summary>
        /// The slot index is forwarded unchanged.
        /// </summary>
        public void PucchAdd(int slotIndex)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_Add(Handle, slotIndex));
        }
        /// <summary>
        /// The slot index is forwarded unchanged.
        /// </summary>
        public void PucchDelete(int slotIndex)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_Delete(Handle, slotIndex));
        }
        /// <summary>
        /// An int forwarded without a managed range check.
        /// </summary>
        public int PucchDeltaShift
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_DeltaShift_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_DeltaShift_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded without a managed range check.
        /// </summary>
        public int PucchCyclicShift
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_CyclicShift_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_CyclicShift_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged.
        /// </summary>
        public int PucchResourceIndex2
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_ResourceIndex2_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_ResourceIndex2_Set(Handle, value));
            }
        }
        /// <summary>
        /// An int forwarded unchanged.
        /// </summary>
        public int PucchNumReservedResourceBlocks
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_NumReservedResourceBlocks_Get(Handle, out value));
                return value;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_NumReservedResourceBlocks_Set(Handle, value));
            }
        }


		/// <summary>
		/// Lazily created and cached like Pusch.
		/// </summary>
		LteTddPucchCollection pucch = null;
		public LteTddPucchCollection Pucch
		{
			get
			{
				if (pucch == null)
				{
					// Created on first read with this object and its Handle.
					pucch = new LteTddPucchCollection(this, Handle);
				}
				return pucch;
			}
		}
		
		/// <summary>
		/// Lazily created once and shared on later reads.
		/// </summary>
		LteTddSrs srs = null;		
		public LteTddSrs Srs
		{
			get
			{
				if (srs == null)
				{
					// Built on first read with this object and its Handle, then reused.
					srs = new LteTddSrs(this, Handle);
				}
				return srs;
			}
		}

        /// <summary>
        /// Lazily created once; every read of Prach returns this same instance.
        /// </summary>
        LteTddPrachConfiguration prachConfiguration = null;
        public LteTddPrachConfiguration Prach
        {
            get
            {
                if(prachConfiguration == null)
                {
                    // Built on first read with this object and its Handle.
                    prachConfiguration = new LteTddPrachConfiguration(this, Handle);
                }
                return prachConfiguration;
            }
        }

		/// <summary>
		/// Separate native getter and setter from CyclicPrefix, though both use
		/// LteTddCyclicPrefixType.
		/// </summary>
		public LteTddCyclicPrefixType DownlinkCyclicPrefix
		{
			get
			{
				LteTddCyclicPrefixType mode;
				Utility.CheckError(Imports.afMeasureLteTddDll_Downlink_CyclicPrefix_Get(Handle, out mode));
				return mode;
			}
            set
            {
				Utility.CheckError(Imports.afMeasureLteTddDll_Downlink_CyclicPrefix_Set(Handle, value));
            }
		}

    }			
}
