using System;

using Fenmenia.PXI.Components;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Represents a port on a digitizer
    /// </summary>
    public class WLanDigitizerPort : WLanBase
    {
        /// <summary>
        /// The port is identified to the native layer by the shared handle plus the digitizer index
        /// and port number; every call below passes all three.
        /// </summary>
        internal WLanDigitizerPort(WLanBase parent, IntPtr objectHandle, int port, int digitizerIndex)
            : base(parent, objectHandle)
        {
            this.port = port;
            this.digitizerIndex = digitizerIndex;
        }

        /// <summary>
        /// Gets/Sets whether this port is to be enabled
        /// </summary>
        public bool PortEnable
        {
            get
            {
                Int32 state;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_Port_Enable_Get(Handle, digitizerIndex, port, out state));
                // The native layer reports a flag as an integer, so any nonzero value counts as
                // enabled.
                return (state == 0) ? false : true;
            }
            set
            {
                // True is sent as -1 rather than 1, so the setter writes all bits set for enabled
                // and zero for disabled.
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_Port_Enable_Set(Handle, digitizerIndex, port, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Gets/Sets the antenna for this port
        /// </summary>
        public int PortAntenna
        {
            get
            {
                Int32 antenna;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_Port_Antenna_Get(Handle, digitizerIndex, port, out antenna));
                return antenna;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_Port_Antenna_Set(Handle, digitizerIndex, port, value));
            }
        }

        /// <summary>
        /// Gets/Sets the frequency segment for this port (only relevant for IEEE 802.11ac measurements)
        /// </summary>
        public WLanFrequencySegment PortFrequencySegment
        {
            get
            {
                WLanFrequencySegment frequencySegment;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_Port_FrequencySegment_Get(Handle, digitizerIndex, port, out frequencySegment));
                return frequencySegment;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_Port_FrequencySegment_Set(Handle, digitizerIndex, port, value));
            }
        }

        /// <summary>
        /// Gets/Sets the input offset for this port
        /// </summary>
        public float InputOffset
        {
            get
            {
                float offset;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_InputOffset_Get(Handle, digitizerIndex, port, out offset));
                return offset;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_InputOffset_Set(Handle, digitizerIndex, port, value));
            }
        }

        /// <summary>
        /// Gets the total input offset for all frequency segments
        /// </summary>
        public float TotalInputOffset
        {
            get
            {
                float offset;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_TotalInputOffset_Get(Handle, digitizerIndex, port, out offset));
                return offset;
            }
        }
        
        /// <summary>
        /// Gets the total input offset for a specific frequency segment
        /// </summary>
        /// <param name="segment">The frequency segment</param>
        /// <returns>The offset</returns>
        public float SegmentTotalInputOffset(WLanFrequencySegment segment)
        {
            float offset;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SegmentTotalInputOffset_Get(Handle, digitizerIndex, port, segment, out offset));
            return offset;
        }
        
        /// <summary>
        /// Gets whether the parameter defined by paramId is valid
        /// </summary>
        /// <param name="paramId">The parameter id</param>
        /// <returns>Whether the parameter is valid</returns>
        public bool GetParamValidity(WLanParamId paramId)
        {
            Int32 state;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetParamValidity(Handle, paramId, digitizerIndex, port, out state));
            return (state == 0) ? false : true;
        }

        private int GetParamNumConflicts(WLanParamId paramId)
        {
            int numConflicts;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetParamNumConflicts(Handle, paramId, digitizerIndex, port, out numConflicts));
            return numConflicts;
        }

        /// <summary>
        /// Gets the conflicts causing this parameter to become invalid
        /// </summary>
        /// <param name="paramId">The parameter id</param>
        /// <param name="numConflicts">The number of conflicts returned</param>
        /// <returns>The conflicts</returns>
        public int[] GetParamConflicts(WLanParamId paramId, out int numConflicts)
        {
            // The array is sized from a separate count query first, so a conflict added between
            // the two calls may not fit; numConflicts reports how many entries the native call
            // filled, which can differ from the array length.
            int[] conflicts = new int[GetParamNumConflicts(paramId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetParamConflicts(Handle, paramId, digitizerIndex, port, conflicts, conflicts.Length, out numConflicts));
            return conflicts;
        }

        /// <summary>
        /// Gets whether the measurement defined by measId is valid
        /// </summary>
        /// <param name="measId">The measurement id</param>
        /// <returns>Whether the measurement is valid</returns>
        public bool GetMeasValidity(WLanMeasId measId)
        {
            Int32 state;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetMeasValidity(Handle, measId, digitizerIndex, port, out state));
            return (state == 0) ? false : true;
        }

        private int GetMeasNumConflicts(WLanMeasId measId)
        {
            int numConflicts;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetMeasNumConflicts(Handle, measId, digitizerIndex, port, out numConflicts));
            return numConflicts;
        }

        /// <summary>
        /// Gets the conflicts causing this measurement to become invalid
        /// </summary>
        /// <param name="measId">The measurement id</param>
        /// <param name="conflictIds">The conflicts</param>
        /// <param name="numConflicts">The number of conflicts returned</param>
        public void GetMeasConflicts(WLanMeasId measId, out int[] conflictIds, out int numConflicts)
        {
            // Same two-step pattern: query the count, allocate, then fill. With zero conflicts an
            // empty array is passed with length 0.
            conflictIds = new int[GetMeasNumConflicts(measId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetMeasConflicts(Handle, measId, digitizerIndex, port, conflictIds, conflictIds.Length, out numConflicts));
        }

        private int GetNumParamsAssociatedWithConflict(int conflictId)
        {
            int numParams;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetNumParamsAssociatedWithConflict(Handle, conflictId, digitizerIndex, port, out numParams));
            return numParams;
        }

        /// <summary>
        /// Gets the params associated with a conflict
        /// </summary>
        /// <param name="conflictId">The conflict id</param>
        /// <param name="paramIds">The parameters associated with the conflict</param>
        /// <param name="numParams">The number of parameters returned</param>
        public void GetParamsAssociatedWithConflict(int conflictId, out WLanParamId[] paramIds, out int numParams)
        {
            // The buffer length passed is the count just queried, so the native call never writes
            // beyond the array.
            paramIds = new WLanParamId[GetNumParamsAssociatedWithConflict(conflictId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_GetParamsAssociatedWithConflict(Handle, conflictId, digitizerIndex, port, paramIds, paramIds.Length, out numParams));
        }

        /// <summary>
        /// Parameter Conflict Event
        /// </summary>
        public event WLanParameterConflictHandler ParameterConflict
        {
            add
            {
                // Subscribing to the event registers the handler separately for every parameter
                // id, so a single subscription receives conflicts for all parameters.
                foreach (WLanParamId paramId in Enum.GetValues(typeof(WLanParamId)))
                {
                    // Negative enum values are skipped and never registered with the native layer.
                    if ((int)paramId < 0) continue;
                    AddParamHandler(paramId, value);                        
                }                
            }
            remove
            {
                foreach (WLanParamId paramId in Enum.GetValues(typeof(WLanParamId)))
                {
                    if ((int)paramId < 0) continue;
                    RemoveParamHandler(paramId, value);
                }
            }
        }

        /// <summary>
        /// Adds a callback for a parameter conflict event    
        /// </summary>
        /// <param name="id">The param id to register</param>
        /// <param name="handler">The callback handler</param>
        public void AddParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        /// <summary>
        /// Removes a callback for a parameter conflict event
        /// </summary>
        /// <param name="id">The param id to unregister</param>
        /// <param name="handler">The registered handler</param>
        public void RemoveParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            // The native id is cast back to the enum to look up the delegate chain stored for that
            // parameter; if nothing is registered, the callback is ignored.
            WLanParameterConflictHandler handler = (WLanParameterConflictHandler)paramEvents[(WLanParamId)paramId];
            if (handler != null)
            {
                // A nonzero state is passed on as true.
                handler(this, new WLanParameterConflictEventArgs((WLanParamId)paramId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        private void AddParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            // One delegate instance is created and kept in a field so that every install and
            // remove call passes the same object, and the field keeps it alive while native code
            // holds the callback.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            WLanParameterConflictHandler handlers = (WLanParameterConflictHandler)paramEvents[id];
            // The native callback is installed only when the first handler for this id arrives;
            // further handlers are just combined into the stored chain.
            bool exists = handlers != null;
            handlers += handler;
            paramEvents[id] = handlers;
            if (!exists)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_InstallParamConflictCallback(Handle,
                    id, digitizerIndex, port, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        private void RemoveParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            // The delegate is created here too, so a remove before any add still passes a valid
            // callback to the native layer.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            WLanParameterConflictHandler handlers = (WLanParameterConflictHandler)paramEvents[id];
            // Removing a handler that was never added leaves the chain unchanged; when the last
            // one goes, the chain becomes null.
            handlers -= handler;
            paramEvents[id] = handlers;
            // The native callback is uninstalled only once no handlers remain for this id.
            if (handlers == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_RemoveParamConflictCallback(Handle,
                    id, digitizerIndex, port, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Maps each parameter id to its combined handler chain; an absent entry and a null entry
        /// both mean no subscribers.
        /// </summary>
        private System.Collections.Hashtable paramEvents = new System.Collections.Hashtable();
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;

        /// <summary>
        /// Measurement Conflict Event
        /// </summary>
        public event WLanMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                // Mirrors ParameterConflict: one subscription registers the handler for every
                // non-negative measurement id.
                foreach (WLanMeasId measId in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)measId < 0) continue;
                    AddMeasHandler(measId, value);
                }
            }
            remove
            {
                foreach (WLanMeasId measId in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)measId < 0) continue;
                    RemoveMeasHandler(measId, value);
                }
            }
        }

        /// <summary>
        /// Adds a callback for a measurement conflict event    
        /// </summary>
        /// <param name="id">The meas id to register</param>
        /// <param name="handler">The callback handler</param>
        public void AddMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        /// <summary>
        /// Removes a callback for a measurement conflict event
        /// </summary>
        /// <param name="id">The meas id to unregister</param>
        /// <param name="handler">The registered handler</param>
        public void RemoveMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            // A nonzero state is passed on as true, and unregistered ids are ignored.
            WLanMeasurementConflictHandler handler = (WLanMeasurementConflictHandler)measEvents[(WLanMeasId)measId];
            if (handler != null)
            {
                handler(this, new WLanMeasurementConflictEventArgs((WLanMeasId)measId, (state != 0), ConvertIntPtrToUserObject(userData)));
            }
        }

        private void AddMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            // The delegate is held in a field so the native layer keeps calling a live object, and
            // the same instance is used to install and remove.
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            WLanMeasurementConflictHandler handlers = (WLanMeasurementConflictHandler)measEvents[id];
            // The native callback is installed once per id, on the first handler.
            bool exists = handlers != null;
            handlers += handler;
            measEvents[id] = handlers;
            if (!exists)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_InstallMeasConflictCallback(Handle,
                    id, digitizerIndex, port, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        private void RemoveMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            // The delegate is created even on remove, so the native remove call always receives a
            // valid callback.
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            WLanMeasurementConflictHandler handlers = (WLanMeasurementConflictHandler)measEvents[id];
            handlers -= handler;
            measEvents[id] = handlers;
            // The native callback is removed only when the last handler for this id is gone.
            if (handlers == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_RemoveMeasConflictCallback(Handle,
                    id, digitizerIndex, port, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        private System.Collections.Hashtable measEvents = new System.Collections.Hashtable();
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        private int digitizerIndex;
        private int port;
    }
}
