/*
 * Wraps a native measurement object, reached through the inherited Handle, with typed methods and
 * properties. Nearly every member makes one native call and passes its status code to
 * Utility.CheckError. Native integer flags become bool by testing for nonzero, and a true bool is
 * sent back as -1. Variable-length data is read in two steps: one native call returns the count,
 * then an array of that size is passed to a second call to be filled. Conflict notifications keep
 * a combined delegate per parameter or measurement id in a Hashtable. A native callback is
 * installed for an id when its first handler arrives and removed once no handlers remain.
 */
using System;
using System.Collections;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    public class Cdma2000RMeasurement : Cdma2000RBase
    {
        // deal with Parameter validity events
        private Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// Created lazily and kept in a field, so the same delegate instance goes to every native
        /// install and remove call for parameters. The field also keeps the delegate reachable
        /// while native code holds it, so it is not garbage collected.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;
        
        // deal with Measurement validity events
        private Hashtable measEvents = new Hashtable();
        /// <summary>
        /// Mirrors paramEvents and paramConflictHandler for measurement ids, routing native
        /// measurement callbacks to OnMeasConflict.
        /// </summary>
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        #region Constructors

        /// <summary>
        /// Passing the parent to the base registers this handle and makes user-data conversions run
        /// on the root ancestor's tables.
        /// </summary>
        internal Cdma2000RMeasurement(  Cdma2000RBase parent, IntPtr objectHandle)
                : base( parent, objectHandle)
        {
        }

        #endregion
        #region Methods

        /// <summary>
        /// The native call writes an int flag, and any nonzero value reads as valid.
        /// </summary>
        public bool     GetParameterValidity( Cdma2000RParamId paramId)
        {
            int result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetParamValidity(Handle, paramId, out result));
            return (result != 0);
        }

        /// <summary>
        /// Asks for the conflict count first, then allocates an array of exactly that size for the
        /// native fill call. A count of zero yields an empty array.
        /// </summary>
        public int[] GetParameterConflicts( Cdma2000RParamId paramId)
        {
            int numConflicts;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetParamNumConflicts(Handle, paramId, out numConflicts));

            int[] conflicts = new int[numConflicts];
            int numRequired;

            // numRequired is discarded, so the returned array keeps the length obtained from the
            // first query.
            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetParamConflicts(Handle, paramId, conflicts, numConflicts, out numRequired));

            return conflicts;
        }

        /// <summary>
        /// Adds a handler for one parameter id, installing the native callback only when the id had
        /// no subscribers before.
        /// </summary>
        private void AddParamHandler(Cdma2000RParamId id, Cdma2000RParameterConflictHandler handler)
        {
            if(paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t( OnParamConflict);
            }

            // Hashtable returns null for a missing key, so the first handler added for an id finds
            // null here.
            Cdma2000RParameterConflictHandler curr = (Cdma2000RParameterConflictHandler)paramEvents[id];
                        
            // Captured before combining, because after += the delegate is never null and the
            // first-subscriber case could no longer be detected.
            bool registerCallbackNeeded = (curr == null);

            // Delegate combination appends to the invocation list, so adding the same handler
            // twice makes it run twice per notification.
            curr +=handler;

            paramEvents[id] = curr;

            // The user data passed is what ConvertUserObjectToIntPtr returns for null: IntPtr 100
            // at the root. Allocated values start at 200 and step by 8, so 100 is never in the
            // reverse table, and OnParamConflict turns it back into a null user object.
            if( registerCallbackNeeded)
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_InstallParamConflictCallback( 
                    Handle, id, paramConflictHandler,ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Removes a handler for one parameter id and unregisters the native callback once the id's
        /// combined delegate is empty.
        /// </summary>
        private void RemoveParamHandler(Cdma2000RParamId id, Cdma2000RParameterConflictHandler handler)
        {
            // Ensures the shared delegate exists even if removal comes before any add, so the
            // native remove call gets a delegate instance.
            if(paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t( OnParamConflict);
            }
          
            Cdma2000RParameterConflictHandler curr = (Cdma2000RParameterConflictHandler)paramEvents[id];
            // Delegate subtraction removes the last matching entry from the invocation list. If
            // the handler is not in the list, curr is left unchanged.
            curr -= handler;
            paramEvents[id] = curr;

            // Becomes true when the subtraction leaves no handlers, for example after removing the
            // only subscriber.
            if(curr == null)
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RemoveParamConflictCallback( 
                    Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Subscribing to this event attaches the handler to every parameter id at once. That can
        /// install one native callback per id, and the handler receives each id's conflicts.
        /// </summary>
        public event Cdma2000RParameterConflictHandler ParameterConflict
        {
            add
            {
                foreach( Cdma2000RParamId id in System.Enum.GetValues( typeof( Cdma2000RParamId)))
                {
                    // Enum members with negative values are skipped and never get a native
                    // callback through the event.
                    if( (int)id >= 0)
                    {
                        AddParamHandler( id, value);
                    }
                }
            }
            remove
            {
                // Mirrors add, detaching the handler from every non-negative id so each id's
                // native callback is dropped when it loses its last handler.
                foreach( Cdma2000RParamId id in System.Enum.GetValues( typeof( Cdma2000RParamId)))
                {
                    if( (int)id >= 0)
                    {
                        RemoveParamHandler( id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to a single id. It shares paramEvents with the ParameterConflict event, so a
        /// handler registered both ways for the same id runs twice.
        /// </summary>
        public void AddParameterConflictHandler(Cdma2000RParamId id, Cdma2000RParameterConflictHandler handler)
        {
            AddParamHandler( id, handler);
        }

        public void RemoveParameterConflictHandler(Cdma2000RParamId id, Cdma2000RParameterConflictHandler handler)
        {
            RemoveParamHandler( id, handler);
        }

        /// <summary>
        /// Called from native code with the raw int id and state. The id is cast back to the enum
        /// to find its delegate, state becomes true when nonzero, and this object is the sender.
        /// </summary>
        private void OnParamConflict( IntPtr userData, int paramId, int state)
        {
            Cdma2000RParameterConflictHandler curr = (Cdma2000RParameterConflictHandler)paramEvents[(Cdma2000RParamId)paramId];
            // The entry may be null if every handler for the id was removed, in which case the
            // notification is dropped.
            if( curr != null)
            {
                // userData is mapped back through the root's tables, so the IntPtr 100 sent at
                // install time yields null here.
                curr( this, new Cdma2000RParameterConflictEventArgs( (Cdma2000RParamId)paramId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Same nonzero-is-true reading as GetParameterValidity, but for a measurement id.
        /// </summary>
        public bool     GetMeasurementValidity( Cdma2000RMeasID measId)
        {
            int result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetMeasValidity(Handle, measId, out result));
            return (result != 0);
        }

        /// <summary>
        /// Same count-then-fill pattern as GetParameterConflicts, but keyed by measurement id.
        /// </summary>
        public int[] GetMeasurementConflicts( Cdma2000RMeasID measId)
        {
            int numConflicts;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetMeasNumConflicts(Handle, measId, out numConflicts));

            int[] conflicts = new int[numConflicts];
            int numRequired;

            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetMeasConflicts(Handle, measId, conflicts, numConflicts, out numRequired));

            return conflicts;
        }

        /// <summary>
        /// Measurement counterpart of AddParamHandler. It installs the native measurement callback
        /// only for an id's first handler, using the shared measConflictHandler.
        /// </summary>
        private void AddMeasHandler(Cdma2000RMeasID id, Cdma2000RMeasurementConflictHandler handler)
        {
            if(measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t( OnMeasConflict);
            }

            Cdma2000RMeasurementConflictHandler curr = (Cdma2000RMeasurementConflictHandler)measEvents[id];
                        
            // Must be read before += for the same reason as in AddParamHandler: afterwards curr is
            // never null.
            bool registerCallbackNeeded = (curr == null);

            curr +=handler;

            measEvents[id] = curr;

            if( registerCallbackNeeded)
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_InstallMeasConflictCallback( 
                    Handle, id, measConflictHandler,ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Measurement counterpart of RemoveParamHandler. It unregisters the native callback once
        /// the id has no handlers left.
        /// </summary>
        private void RemoveMeasHandler(Cdma2000RMeasID id, Cdma2000RMeasurementConflictHandler handler)
        {
            if(measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t( OnMeasConflict);
            }
          
            Cdma2000RMeasurementConflictHandler curr = (Cdma2000RMeasurementConflictHandler)measEvents[id];
            // Subtracting a handler that is not in the list leaves curr unchanged.
            curr -= handler;
            measEvents[id] = curr;

            if(curr == null)
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RemoveMeasConflictCallback( 
                    Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Attaches or detaches the handler for every measurement id with a non-negative enum
        /// value, as ParameterConflict does for parameters.
        /// </summary>
        public event Cdma2000RMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                foreach( Cdma2000RMeasID id in System.Enum.GetValues( typeof( Cdma2000RMeasID)))
                {
                    if( (int)id >= 0)
                    {
                        AddMeasHandler( id, value);
                    }
                }
            }
            remove
            {
                foreach( Cdma2000RMeasID id in System.Enum.GetValues( typeof( Cdma2000RMeasID)))
                {
                    if( (int)id >= 0)
                    {
                        RemoveMeasHandler( id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Per-id subscription that shares measEvents with the MeasurementConflict event.
        /// </summary>
        public void AddMeasurementConflictHandler(Cdma2000RMeasID id, Cdma2000RMeasurementConflictHandler handler)
        {
            AddMeasHandler( id, handler);
        }

        public void RemoveMeasurementConflictHandler(Cdma2000RMeasID id, Cdma2000RMeasurementConflictHandler handler)
        {
            RemoveMeasHandler( id, handler);
        }

        /// <summary>
        /// Native entry point for measurement notifications. It casts the int id to
        /// Cdma2000RMeasID, treats a nonzero state as true and resolves userData through the root
        /// tables.
        /// </summary>
        private void OnMeasConflict( IntPtr userData, int measId, int state)
        {
            Cdma2000RMeasurementConflictHandler curr = (Cdma2000RMeasurementConflictHandler)measEvents[(Cdma2000RMeasID)measId];
            if( curr != null)
            {
                curr( this, new Cdma2000RMeasurementConflictEventArgs( (Cdma2000RMeasID)measId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Reads the count of parameters tied to a conflict id, then fills an enum array of that
        /// size. The native side writes the enum values directly into the array.
        /// </summary>
        public Cdma2000RParamId[] GetParametersAssociatedWithConflict( int conflictId)
        {
            int numParams;

            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetNumParamsAssociatedWithConflict(Handle, conflictId,  out numParams));

            Cdma2000RParamId[] paramIds = new Cdma2000RParamId[numParams];
            int numRequired;

            Utility.CheckError( Imports.afMeasureCdma2000RDll_GetParamsAssociatedWithConflict(
                Handle, conflictId, paramIds, numParams, out numRequired));

            return paramIds;
        }

        /// <summary>
        /// true is sent as -1 and false as 0, matching the other bool setters in this class.
        /// </summary>
        public void     SetEnabled( Cdma2000RMeasID measId, bool state)
        {
            Utility.CheckError( Imports.afMeasureCdma2000RDll_Measurement_Enabled_Set(
                Handle, measId, (state)?-1:0));
        }

        /// <summary>
        /// Any nonzero value from the native side reads as enabled.
        /// </summary>
        public bool     GetEnabled( Cdma2000RMeasID measId)
        {
            int result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_Measurement_Enabled_Get( Handle,  measId, out result));

            return (result != 0);
        }

        /// <summary>
        /// The ResultType value is passed straight through to the native setter without any check
        /// here.
        /// </summary>
        public void     SetResultTypes( Cdma2000RMeasID measId,  ResultType resultTypes)
        {
            Utility.CheckError( Imports.afMeasureCdma2000RDll_ResultTypes_Set( Handle, measId, resultTypes));
        }

        public ResultType    GetResultTypes( Cdma2000RMeasID measId)
        {
            ResultType result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_ResultTypes_Get( Handle,  measId, out result));

            return result;
        }

        /// <summary>
        /// The count applies to the given measurement and result types together; the getter below
        /// reads it back for one result type.
        /// </summary>
        public void     SetMaxIterationCount( Cdma2000RMeasID measId, ResultType resultTypes, Int32 count)
        {
            Utility.CheckError( Imports.afMeasureCdma2000RDll_MaxIterationCount_Set( Handle, measId, resultTypes, count));
        }

        public Int32    GetMaxIterationCount( Cdma2000RMeasID measId, ResultType resultType)
        {
            Int32 result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_MaxIterationCount_Get( Handle,  measId, resultType, out result));
            return result;
        }

        /// <summary>
        /// Statistics options are set per measurement and result types, in the same shape as
        /// SetMaxIterationCount.
        /// </summary>
        public void     SetStatisticsOptions( Cdma2000RMeasID measId,  ResultType resultTypes, StatisticsOptions statistics)
        {
            Utility.CheckError( Imports.afMeasureCdma2000RDll_StatisticsOptions_Set( Handle, measId, resultTypes, statistics));
        }

        public StatisticsOptions   GetStatisticsOptions( Cdma2000RMeasID measId,  ResultType resultType)
        {
            StatisticsOptions result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_StatisticsOptions_Get( Handle,  measId, resultType, out result));
            return result;
        }

        /// <summary>
        /// Read-only query; the native side reports which result types the measurement accepts.
        /// </summary>
        public ResultType GetValidResultTypes( Cdma2000RMeasID measId)
        {
            ResultType result;
            Utility.CheckError( Imports.afMeasureCdma2000RDll_ValidResultTypes_Get( Handle,  measId, out result));
            return result;
        }

        /// <summary>
        /// Resets the iteration count for the chosen measurement and result types in one native
        /// call.
        /// </summary>
        public void   ResetIterationCount( Cdma2000RMeasID measId,  ResultType resultTypes)
        {
            Utility.CheckError( Imports.afMeasureCdma2000RDll_Reset_IterationCount( Handle,  measId, resultTypes));
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// Every get and set is a separate native round trip, and nothing is cached on the managed
        /// side.
        /// </summary>
        public float InputOffset
        {
                get
                {
                        float result;
                        Utility.CheckError(Imports.afMeasureCdma2000RDll_InputOffset_Get(Handle, out result));
                        return result;
                }
                set
                {
                        Utility.CheckError(Imports.afMeasureCdma2000RDll_InputOffset_Set(Handle, value));
                }
        }

        /// <summary>
        /// Read-only, since only a native getter is wrapped.
        /// </summary>
        public float TotalInputOffset
        {
                get
                {
                        float result;
                        Utility.CheckError( Imports.afMeasureCdma2000RDll_TotalInputOffset_Get( Handle, out result));
                        return result;
                }
        }

        public float    RefLevel
        {
            get
            {
                float result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RefLevel_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RefLevel_Set( Handle, value));
            }

        }

        public float    HeadroomLevel
        {
            get
            {
                float result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_HeadroomLevel_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_HeadroomLevel_Set( Handle, value));
            }

        }

        public AttenuatorMode  AttenuatorMode
        {
            get
            {
                AttenuatorMode result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_AttenuatorMode_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_AttenuatorMode_Set( Handle, value));
            }

        }

        public InputOptimizationMode  InputOptimization
        {
            get
            {
                InputOptimizationMode result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_InputOptimization_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_InputOptimization_Set( Handle, value));
            }

        }

        /// <summary>
        /// Sent as -1 or 0 and read as nonzero, like the other flags.
        /// </summary>
        public bool     RFPreAmpEnabled
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RFPreAmp_Enabled_Get( Handle, out result));

                return (result != 0);
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RFPreAmp_Enabled_Set( Handle, (value)?-1:0));
            }
        }

        /// <summary>
        /// Read-only counterpart of RFPreAmpEnabled, read from a separate native getter.
        /// </summary>
        public bool     RFCurrentPreAmpEnabled
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RFCurrentPreAmp_Enabled_Get( Handle, out result));

                return (result != 0);
            }
        }

        /// <summary>
        /// Settable attenuation. RFCurrentAttenuation and RFAttenuationStep below are separate
        /// read-only native values.
        /// </summary>
        public int   RFAttenuation
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RFAttenuation_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RFAttenuation_Set( Handle, value));
            }

        }

        public double   CentreFrequency
        {
            get
            {
                double result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_CentreFrequency_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_CentreFrequency_Set( Handle, value));
            }

        }

        public double   MinCaptureTime
        {
            get
            {
                double result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_MinCaptureTime_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_MinCaptureTime_Set( Handle, value));
            }

        }

        public double   TriggerDelay
        {
            get
            {
                double result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Delay_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Delay_Set( Handle, value));
            }

        }

        public TriggerExternalSource   TriggerExternalSource
        {
            get
            {
                TriggerExternalSource result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_ExternalSource_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_ExternalSource_Set( Handle, value));
            }

        }

        public float    TriggerLevel
        {
            get
            {
                float result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Level_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Level_Set( Handle, value));
            }

        }

        public Cdma2000RTriggerSource   TriggerSource
        {
            get
            {
                Cdma2000RTriggerSource result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Source_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Source_Set( Handle, value));
            }

        }

        public TriggerPolarity  TriggerPolarity
        {
            get
            {
                TriggerPolarity result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Polarity_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Trigger_Polarity_Set( Handle, value));
            }

        }

        /// <summary>
        /// Read-only, with no setter.
        /// </summary>
        public int   RFCurrentAttenuation
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RFCurrentAttenuation_Get( Handle, out result));
                return result;
            }
        }

        public int   RFAttenuationStep
        {
                get
                {
                    int result;
                    Utility.CheckError(Imports.afMeasureCdma2000RDll_RFAttenuationStep_Get( Handle, out result));
                    return result;
            }
        }

        public CaptureState   CaptureState
        {
            get
            {
                CaptureState result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Measurement_CaptureState_Get( Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// The native int is read as true when nonzero.
        /// </summary>
        public bool     RunState
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Measurement_RunState_Get( Handle, out result));
                return (result != 0);
            }
        }

        public int      BandClass
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_BandClass_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_BandClass_Set( Handle, value));
            }
        }

        public Int32     ChannelNum
        {
            get
            {
                Int32 result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_ChannelNum_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_ChannelNum_Set( Handle, value));
            }

        }

        /// <summary>
        /// Each read is a fresh native call, so code that reads it several times makes several
        /// calls.
        /// </summary>
        public int      NumChannelSets
        {
            get
            {
                int result;
                    Utility.CheckError( Imports.afMeasureCdma2000RDll_NumChannelSets_Get( Handle, out result));
                    return result;
            }
        }

        /// <summary>
        /// Sizes all three arrays from NumChannelSets, reading it once per array, then has one
        /// native call fill start, stop and step together.
        /// </summary>
        public void     GetChannelSets( out int[] start, out int[] stop, out int[] step)
        {
            start = new int[NumChannelSets];
            stop = new int[NumChannelSets];
            step = new int[NumChannelSets];

            // stop.Length is passed as the shared capacity of all three arrays, which were
            // allocated with the same count.
            Utility.CheckError( Imports.afMeasureCdma2000RDll_ChannelSets_Get( Handle, start, stop, step, stop.Length));
        }


        public FreqUnits SpectrumFreqAxisUnits
        {
            get
            {
                FreqUnits result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Spectrum_FreqAxis_Units_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_Spectrum_FreqAxis_Units_Set( Handle, value));
            }

        }

        public Cdma2000RSpectralMaskType SpectralMaskType
        {
            get
            {
                Cdma2000RSpectralMaskType result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_Type_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_Type_Set( Handle, value));
            }

        }

        /// <summary>
        /// The frequency and level arrays must be the same length. For example, 5 frequencies with
        /// 4 levels throws before any native call, and a null array fails on the Length access.
        /// </summary>
        public void SetSpectralMaskUserDefined( double[] maskFreqs, float[] maskLevels)
        {
            if( maskFreqs.Length != maskLevels.Length)
            {
                throw new MeasurementException( String.Format( "Array size mismatch between maskLevels and maskFreqs"));
            }

            // maskFreqs.Length is given as the point count for both arrays, which is safe to do
            // only because of the length check above.
            Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_UserDefined_Set( Handle,  
                maskFreqs, maskLevels, maskFreqs.Length));
        }

        /// <summary>
        /// Both arrays are sized from SpectralMaskNumUserDefinedPoints, which is queried from
        /// native code on each access, before the fill call.
        /// </summary>
        public void  GetSpectralMaskUserDefined( out double[] maskFreqs, out float[] maskLevels)
        {
            maskFreqs = new double[ SpectralMaskNumUserDefinedPoints];
            maskLevels = new float[ SpectralMaskNumUserDefinedPoints];

            Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_UserDefined_Get( Handle, 
                maskFreqs, maskLevels, maskFreqs.Length));
        }

        public int SpectralMaskNumUserDefinedPoints
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_NumUserDefinedPoints_Get( Handle, out result));
                return result;
            }

        }

        /// <summary>
        /// Same pattern as GetSpectralMaskUserDefined, but sized by
        /// SpectralMaskNumPreDefinedPoints.
        /// </summary>
        public void  GetSpectralMaskPreDefined( out double[] maskFreqs, out float[] maskLevels)
        {
            maskFreqs = new double[ SpectralMaskNumPreDefinedPoints];
            maskLevels = new float[ SpectralMaskNumPreDefinedPoints];

            Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_PreDefined_Get( Handle, 
                maskFreqs, maskLevels, maskFreqs.Length));

        }

        public int SpectralMaskNumPreDefinedPoints
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_SpectralMask_NumPreDefinedPoints_Get( Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// The array length becomes the point count sent to native code, with no managed-side
        /// check. A null array fails on the Length access.
        /// </summary>
        public void SetAcprSpecUserDefined( double[] acprFreqs)
        {
            Utility.CheckError(Imports.afMeasureCdma2000RDll_AcprSpec_UserDefined_Set( Handle, acprFreqs, acprFreqs.Length));
        }

        /// <summary>
        /// Allocates an array from AcprSpecNumUserDefinedPoints and lets native code fill it. A
        /// count of zero returns an empty array.
        /// </summary>
        public double[] GetAcprSpecUserDefined()
        {
            double[] result = new double[ AcprSpecNumUserDefinedPoints];

            Utility.CheckError( Imports.afMeasureCdma2000RDll_AcprSpec_UserDefined_Get( Handle, 
                result, result.Length));

            return result;

        }

        public int  AcprSpecNumUserDefinedPoints
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_AcprSpec_NumUserDefinedPoints_Get( Handle, out result));
                return result;
            }
        }

        public Cdma2000RAcprSpecMode    AcprSpecMode
        {
                get
                {
                    Cdma2000RAcprSpecMode result;
                    Utility.CheckError(Imports.afMeasureCdma2000RDll_AcprSpecMode_Get(Handle, out result));
                    return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_AcprSpecMode_Set( Handle, value));
            }
        }

        public float ChannelDetectThreshold
        {
            get
            {
                float result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_ChannelDetectThreshold_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_ChannelDetectThreshold_Set( Handle, value));
            }

        }

        public Cdma2000RRadioConfig RadioConfig
        {
            get
            {
                Cdma2000RRadioConfig result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RadioConfig_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_RadioConfig_Set( Handle, value));
            }

        }

        public double LongCodeMask
        {
            get
            {
                double result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_LongCodeMask_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_LongCodeMask_Set( Handle, value));
            }

        }

        public double LongCodeState
        {
            get
            {
                double result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_LongCodeState_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_LongCodeState_Set( Handle, value));
            }

        }

        public double CodeMask
        {
            get
            {
                double result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_CodeMask_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_CodeMask_Set( Handle, value));
            }

        }

        public int    QPSKNumSymbols
        {
            get
            {
                int result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_QPSK_NumSymbols_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_QPSK_NumSymbols_Set( Handle, value));
            }

        }

        /// <summary>
        /// Like the other enum properties, the value passes to and from native code unchanged, and
        /// every access is a native call.
        /// </summary>
        public Cdma2000RIQDataMode IQDataMode
        {
            get
            {
                Cdma2000RIQDataMode result;
                Utility.CheckError( Imports.afMeasureCdma2000RDll_IQDataMode_Get( Handle, out result));
                return result;
            }
            set
            {
                Utility.CheckError( Imports.afMeasureCdma2000RDll_IQDataMode_Set( Handle, value));
            }

        }
        #endregion Properties

    }
}
