/*
 * Exposes per-antenna, per-port and per-digitizer MIMO settings of a WLan measurement object. Each
 * property get or set forwards to a native call that takes the shared handle plus the element's
 * index, and every returned status goes through Utility.CheckError. Antenna and port objects are
 * created on demand by their collections and cached per index, so repeated indexing returns the
 * same instance along with its event subscriptions. Conflict notifications are multiplexed: each
 * object keeps one native-callable delegate per kind and a table of managed handlers per id. The
 * native callback for an id is installed when its first handler arrives and removed when its last
 * handler leaves.
 */
using System;
using System.Collections;
using Fenmenia.PXI.Measure.Common;
using System.Resources;

namespace Fenmenia.PXI.Measure
{
    public class WLanAntenna : WLanBase
    {
        /// <summary>
        /// Index passed with Handle to every native call to select this antenna; fixed at
        /// construction and not range-checked here.
        /// </summary>
        private int antenna;

        /// <summary>
        /// Maps each boxed WLanParamId to the multicast handler subscribed for it; a missing key
        /// reads as null, meaning no subscribers and no native callback installed for that id.
        /// </summary>
        private Hashtable paramEvents = new Hashtable();
        /// <summary>
        /// Single delegate wrapping OnParamConflict, created on the first add or remove and reused
        /// for every install and remove call, so native code always sees the same instance and this
        /// field keeps it reachable while the object lives.
        /// </summary>
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;

        /// <summary>
        /// Same arrangement as the two parameter fields above, but for measurement ids and
        /// OnMeasConflict.
        /// </summary>
        private Hashtable measEvents = new Hashtable();
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        /// <summary>
        /// The collection indexer passes itself as parent and its own Handle; the index is the only
        /// per-antenna state.
        /// </summary>
        internal WLanAntenna(WLanBase parent, IntPtr objectHandle, int antenna) : base(parent, objectHandle) { this.antenna = antenna; }

        public bool AntennaEnable
        {
            get
            {
                int retval;
                // The native side reports the flag as an int; any nonzero value reads as enabled,
                // not only -1.
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_AntennaEnable_Get(Handle, antenna, out retval));
                if (retval == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // true is sent as -1 (all bits set) and false as 0.
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_AntennaEnable_Set(Handle, antenna, value ? -1 : 0));
            }
        }        

        public float InputOffset
        {
            get
            {
                float retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InputOffset_Get(Handle, antenna, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InputOffset_Set(Handle, antenna, value));
            }
        }

        public float TotalInputOffset
        {
            get
            {
                float retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_TotalInputOffset_Get(Handle, antenna, out retval));
                return retval;
            }
        }


        public bool GetParamValidity(WLanParamId paramId)
        {
            int retval;
            // Nonzero from the native call means the parameter is currently valid for this
            // antenna.
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamValidity(Handle, paramId, antenna, out retval));
            if (retval == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private int GetParamNumConflicts(WLanParamId paramId)
        {
            int retval;
            // Count used to size the buffer filled in GetParamConflicts.
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamNumConflicts(Handle, paramId, antenna, out retval));
            return retval;
        }

        /// <summary>
        /// Two native calls: first the count, then a fill of an array of exactly that length, so
        /// zero conflicts give an empty array. numConflicts is whatever the fill call reports,
        /// while the returned array's length is the earlier count.
        /// </summary>
        public int[] GetParamConflicts(WLanParamId paramId, out int numConflicts)
        {
            int[] conflicts = new int[GetParamNumConflicts(paramId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamConflicts(Handle, paramId, antenna, conflicts, conflicts.Length, out numConflicts));
            return conflicts;
        }

        public event WLanParameterConflictHandler ParameterConflict
        {
            add
            {
                // Subscribing registers the handler separately for every declared WLanParamId with
                // a non-negative integer value; negative members are skipped. Example: with
                // members -1, 0 and 1 declared, the handler is added under 0 and 1, and a native
                // callback is installed for each of those ids that had no subscriber yet.
                foreach (WLanParamId id in Enum.GetValues(typeof(WLanParamId)))
                {
                    if ((int)id >= 0)
                    {
                        AddParamHandler(id, value);
                    }
                }
            }

            remove
            {
                // Mirrors add, removing the handler from every non-negative id, so a handler added
                // per id through AddParameterConflictHandler is also taken off here when its id is
                // non-negative.
                foreach (WLanParamId id in Enum.GetValues(typeof(WLanParamId)))
                {
                    if ((int)id >= 0)
                    {
                        RemoveParamHandler(id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes for one id only. It shares paramEvents with the event, so the same handler
        /// added both ways is stored twice for that id and is called twice.
        /// </summary>
        public void AddParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        public void RemoveParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// Entry point invoked by the native layer. The int id is cast back to WLanParamId before
        /// lookup because keys were stored as boxed enum values, and a boxed int would not match
        /// them. A nonzero state becomes true in the event args, and userData is converted back to
        /// a user object.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            WLanParameterConflictHandler conflictHandler = (WLanParameterConflictHandler)paramEvents[(WLanParamId)paramId];
            if (conflictHandler != null)
            {
                conflictHandler(this, new WLanParameterConflictEventArgs((WLanParamId)paramId, state != 0, ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Reference counting per id is implicit in the multicast delegate: only the change from no
        /// handlers to some handlers installs the native callback, so a second subscriber for the
        /// same id makes no native call.
        /// </summary>
        private void AddParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            WLanParameterConflictHandler conflictHandler = (WLanParameterConflictHandler)paramEvents[id];
            // Captured before combining, since after += the delegate can no longer be null.
            bool flag = (conflictHandler == null);
            conflictHandler += handler;
            // Delegates are immutable, so the combined delegate must be written back into the
            // table or the subscription is lost.
            paramEvents[id] = conflictHandler;
            if (flag)
            {
                // Installed with the shared wrapper and a user object of null, which
                // OnParamConflict later converts back from userData.
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallParamConflictCallback(Handle, id, antenna, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Removing the last handler for an id removes the native callback. If no handler was ever
        /// stored for the id, the lookup yields null, subtraction keeps it null, and the native
        /// remove call is still made.
        /// </summary>
        private void RemoveParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            // Ensures a wrapper instance exists to pass to the native remove call even when
            // nothing was added first.
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            WLanParameterConflictHandler conflictHandler = (WLanParameterConflictHandler)paramEvents[id];
            // Subtracting a handler that is not in the list leaves the delegate unchanged, so no
            // native call follows unless the list becomes empty.
            conflictHandler -= handler;
            paramEvents[id] = conflictHandler;
            if (conflictHandler == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_RemoveParamConflictCallback(Handle, id, antenna, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }


        public bool GetMeasValidity(WLanMeasId measId)
        {
            int retval;
            // Nonzero means the measurement is currently valid for this antenna.
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetMeasValidity(Handle, measId, antenna, out retval));
            if (retval == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private int GetMeasNumConflicts(WLanMeasId measId)
        {
            int retval;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetMeasNumConflicts(Handle, measId, antenna, out retval));
            return retval;
        }

        /// <summary>
        /// Same count-then-fill sequence as GetParamConflicts, but the array is returned through
        /// conflictIds and is allocated even when the count is zero.
        /// </summary>
        public void GetMeasConflicts(WLanMeasId measId, out int[] conflictIds, out int numConflicts)
        {
            conflictIds = new int[GetMeasNumConflicts(measId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetMeasConflicts(Handle, measId, antenna, conflictIds, conflictIds.Length, out numConflicts));
        }

        public event WLanMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                // Same non-negative filtering as ParameterConflict, applied over WLanMeasId.
                foreach (WLanMeasId id in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)id >= 0)
                    {
                        AddMeasHandler(id, value);
                    }
                }
            }

            remove
            {
                foreach (WLanMeasId id in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)id >= 0)
                    {
                        RemoveMeasHandler(id, value);
                    }
                }
            }
        }

        /// <summary>
        /// Per-id subscription sharing measEvents with the event, so duplicates across both paths
        /// are stored twice.
        /// </summary>
        public void AddMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        public void RemoveMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// Same dispatch as OnParamConflict; the id is cast to WLanMeasId so it matches the boxed
        /// keys in measEvents.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            WLanMeasurementConflictHandler conflictHandler = (WLanMeasurementConflictHandler)measEvents[(WLanMeasId)measId];
            if (conflictHandler != null)
            {
                conflictHandler(this, new WLanMeasurementConflictEventArgs((WLanMeasId)measId, state != 0, ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// Installs the native measurement callback for an id only when its handler list goes from
        /// empty to non-empty.
        /// </summary>
        private void AddMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            WLanMeasurementConflictHandler conflictHandler = (WLanMeasurementConflictHandler)measEvents[id];
            bool flag = (conflictHandler == null);
            conflictHandler += handler;
            measEvents[id] = conflictHandler;
            if (flag)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallMeasConflictCallback(Handle, id, antenna, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// Removes the native callback once the id's list is empty, including the case where
        /// nothing had been added for it.
        /// </summary>
        private void RemoveMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            WLanMeasurementConflictHandler conflictHandler = (WLanMeasurementConflictHandler)measEvents[id];
            conflictHandler -= handler;
            measEvents[id] = conflictHandler;
            if (conflictHandler == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_RemoveMeasConflictCallback(Handle, id, antenna, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }


        /// <summary>
        /// Count used to size the array filled in GetParamsAssociatedWithConflict.
        /// </summary>
        private int GetNumParamsAssociatedWithConflict(int conflictId)
        {
            int numParams;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetNumParamsAssociatedWithConflict(Handle, conflictId, antenna, out numParams));
            return numParams;
        }

        /// <summary>
        /// The WLanParamId array is allocated at the counted length and passed directly for native
        /// code to fill; numParams is the count the fill call reports.
        /// </summary>
        public void GetParamsAssociatedWithConflict(int conflictId, out WLanParamId[] paramIds, out int numParams)
        {
            paramIds = new WLanParamId[GetNumParamsAssociatedWithConflict(conflictId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamsAssociatedWithConflict(Handle, conflictId, antenna, paramIds, paramIds.Length, out numParams));
        }
    }

    /// <summary>
    /// Creates and caches one WLanAntenna per index on first request.
    /// </summary>
    public class WLanAntennaCollection : WLanBase
    {
        /// <summary>
        /// Keys are boxed ints; values are the cached WLanAntenna objects, kept for the
        /// collection's lifetime.
        /// </summary>
        private Hashtable objects = new Hashtable();

        internal WLanAntennaCollection(WLanBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

        /// <summary>
        /// Any int is accepted. An index the hardware does not have still yields an object, and an
        /// error can only surface when that object makes a native call. Example: reading this[2]
        /// twice returns the same object, so a handler subscribed through the first access stays
        /// attached.
        /// </summary>
        public WLanAntenna this[int antenna]
        {
            get
            {
                WLanAntenna retval = (WLanAntenna) objects[antenna];
                if (retval == null)
                {
                    // The new antenna shares this collection's Handle and takes the collection as
                    // its parent.
                    retval = new WLanAntenna(this, Handle, antenna);
                    objects[antenna] = retval;
                }
                return retval;
            }
        }
    }

    /// <summary>
    /// Same structure and conflict-event handling as WLanAntenna but addressed by port index, with
    /// extra routing properties for antenna and frequency segment.
    /// </summary>
    public class WLanPort : WLanBase
    {
        /// <summary>
        /// Port index passed with Handle to every native call on this object.
        /// </summary>
        private int port;

        private Hashtable paramEvents = new Hashtable();
        private afMeasure_Conflict_Handler_t paramConflictHandler = null;

        private Hashtable measEvents = new Hashtable();
        private afMeasure_Conflict_Handler_t measConflictHandler = null;

        internal WLanPort(WLanBase parent, IntPtr objectHandle, int port) : base(parent, objectHandle) { this.port = port; }

        public bool PortEnable
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Port_Enable_Get(Handle, port, out retval));
                if (retval == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // Same encoding as other flags: -1 for true, 0 for false, and any nonzero read is
                // true.
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Port_Enable_Set(Handle, port, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Antenna number associated with this port, read and written as a plain int.
        /// </summary>
        public int PortAntenna
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Port_Antenna_Get(Handle, port, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Port_Antenna_Set(Handle, port, value));
            }
        }

        public WLanFrequencySegment PortFrequencySegment
        {
            get
            {
                WLanFrequencySegment retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Port_FrequencySegment_Get(Handle, port, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Port_FrequencySegment_Set(Handle, port, value));
            }
        }

        /// <summary>
        /// Uses the same native InputOffset accessors as WLanAntenna, with the port index in the
        /// index position.
        /// </summary>
        public float InputOffset
        {
            get
            {
                float retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InputOffset_Get(Handle, port, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InputOffset_Set(Handle, port, value));
            }
        }

        public float TotalInputOffset
        {
            get
            {
                float retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_TotalInputOffset_Get(Handle, port, out retval));
                return retval;
            }
        }

        /// <summary>
        /// Unlike TotalInputOffset, takes a segment argument, so the total is queried for that
        /// frequency segment on this port.
        /// </summary>
        public float SegmentTotalInputOffset(WLanFrequencySegment segment)
        {
            float retval;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_SegmentTotalInputOffset_Get(Handle, port, segment, out retval));
            return retval;
        }

        public bool GetParamValidity(WLanParamId paramId)
        {
            int retval;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamValidity(Handle, paramId, port, out retval));
            if (retval == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private int GetParamNumConflicts(WLanParamId paramId)
        {
            int retval;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamNumConflicts(Handle, paramId, port, out retval));
            return retval;
        }

        /// <summary>
        /// Count-then-fill as in WLanAntenna.GetParamConflicts, with the port index; the array
        /// length is the first count and numConflicts comes from the fill.
        /// </summary>
        public int[] GetParamConflicts(WLanParamId paramId, out int numConflicts)
        {
            int[] conflicts = new int[GetParamNumConflicts(paramId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamConflicts(Handle, paramId, port, conflicts, conflicts.Length, out numConflicts));
            return conflicts;
        }

        public event WLanParameterConflictHandler ParameterConflict
        {
            add
            {
                // Handler is added under every non-negative WLanParamId, installing a native
                // callback for each id that had none.
                foreach (WLanParamId id in Enum.GetValues(typeof(WLanParamId)))
                {
                    if ((int)id >= 0)
                    {
                        AddParamHandler(id, value);
                    }
                }
            }

            remove
            {
                foreach (WLanParamId id in Enum.GetValues(typeof(WLanParamId)))
                {
                    if ((int)id >= 0)
                    {
                        RemoveParamHandler(id, value);
                    }
                }
            }
        }

        public void AddParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            AddParamHandler(id, handler);
        }

        public void RemoveParameterConflictHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            RemoveParamHandler(id, handler);
        }

        /// <summary>
        /// The cast to WLanParamId is needed to match the boxed enum keys in paramEvents.
        /// </summary>
        private void OnParamConflict(IntPtr userData, int paramId, int state)
        {
            WLanParameterConflictHandler conflictHandler = (WLanParameterConflictHandler)paramEvents[(WLanParamId)paramId];
            if (conflictHandler != null)
            {
                conflictHandler(this, new WLanParameterConflictEventArgs((WLanParamId)paramId, state != 0, ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// The native callback for an id is installed only when its first handler is added.
        /// </summary>
        private void AddParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }

            WLanParameterConflictHandler conflictHandler = (WLanParameterConflictHandler)paramEvents[id];
            bool flag = (conflictHandler == null);
            conflictHandler += handler;
            paramEvents[id] = conflictHandler;
            if (flag)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallParamConflictCallback(Handle, id, port, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// The native callback is removed once the id's list is empty, even when nothing had been
        /// added for it.
        /// </summary>
        private void RemoveParamHandler(WLanParamId id, WLanParameterConflictHandler handler)
        {
            if (paramConflictHandler == null)
            {
                paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
            }
            WLanParameterConflictHandler conflictHandler = (WLanParameterConflictHandler)paramEvents[id];
            conflictHandler -= handler;
            paramEvents[id] = conflictHandler;
            if (conflictHandler == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_RemoveParamConflictCallback(Handle, id, port, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }


        public bool GetMeasValidity(WLanMeasId measId)
        {
            int retval;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetMeasValidity(Handle, measId, port, out retval));
            if (retval == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private int GetMeasNumConflicts(WLanMeasId measId)
        {
            int retval;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetMeasNumConflicts(Handle, measId, port, out retval));
            return retval;
        }

        /// <summary>
        /// Allocates conflictIds at the counted length before the fill call, so zero conflicts give
        /// an empty array.
        /// </summary>
        public void GetMeasConflicts(WLanMeasId measId, out int[] conflictIds, out int numConflicts)
        {
            conflictIds = new int[GetMeasNumConflicts(measId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetMeasConflicts(Handle, measId, port, conflictIds, conflictIds.Length, out numConflicts));
        }

        public event WLanMeasurementConflictHandler MeasurementConflict
        {
            add
            {
                foreach (WLanMeasId id in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)id >= 0)
                    {
                        AddMeasHandler(id, value);
                    }
                }
            }

            remove
            {
                foreach (WLanMeasId id in Enum.GetValues(typeof(WLanMeasId)))
                {
                    if ((int)id >= 0)
                    {
                        RemoveMeasHandler(id, value);
                    }
                }
            }
        }

        public void AddMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            AddMeasHandler(id, handler);
        }

        public void RemoveMeasurementConflictHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            RemoveMeasHandler(id, handler);
        }

        /// <summary>
        /// The cast to WLanMeasId matches the boxed keys in measEvents.
        /// </summary>
        private void OnMeasConflict(IntPtr userData, int measId, int state)
        {
            WLanMeasurementConflictHandler conflictHandler = (WLanMeasurementConflictHandler)measEvents[(WLanMeasId)measId];
            if (conflictHandler != null)
            {
                conflictHandler(this, new WLanMeasurementConflictEventArgs((WLanMeasId)measId, state != 0, ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>
        /// The native measurement callback is installed only for the first handler of an id.
        /// </summary>
        private void AddMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }

            WLanMeasurementConflictHandler conflictHandler = (WLanMeasurementConflictHandler)measEvents[id];
            bool flag = (conflictHandler == null);
            conflictHandler += handler;
            measEvents[id] = conflictHandler;
            if (flag)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallMeasConflictCallback(Handle, id, port, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }

        /// <summary>
        /// The native measurement callback is removed when the id's list becomes empty.
        /// </summary>
        private void RemoveMeasHandler(WLanMeasId id, WLanMeasurementConflictHandler handler)
        {
            if (measConflictHandler == null)
            {
                measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
            }
            WLanMeasurementConflictHandler conflictHandler = (WLanMeasurementConflictHandler)measEvents[id];
            conflictHandler -= handler;
            measEvents[id] = conflictHandler;
            if (conflictHandler == null)
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_RemoveMeasConflictCallback(Handle, id, port, measConflictHandler, ConvertUserObjectToIntPtr(null)));
            }
        }


        private int GetNumParamsAssociatedWithConflict(int conflictId)
        {
            int numParams;
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetNumParamsAssociatedWithConflict(Handle, conflictId, port, out numParams));
            return numParams;
        }

        /// <summary>
        /// The array is sized by the native count and then filled; numParams is the count reported
        /// by the fill.
        /// </summary>
        public void GetParamsAssociatedWithConflict(int conflictId, out WLanParamId[] paramIds, out int numParams)
        {
            paramIds = new WLanParamId[GetNumParamsAssociatedWithConflict(conflictId)];
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_GetParamsAssociatedWithConflict(Handle, conflictId, port, paramIds, paramIds.Length, out numParams));
        }
    }

    /// <summary>
    /// Creates and caches one WLanPort per index on first request; any int index is accepted, and
    /// the same instance is returned on later reads.
    /// </summary>
    public class WLanPortCollection : WLanBase
    {
        private Hashtable objects = new Hashtable();

        internal WLanPortCollection(WLanBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

        public WLanPort this[int port]
        {
            get
            {
                WLanPort retval = (WLanPort)objects[port];
                if (retval == null)
                {
                    retval = new WLanPort(this, Handle, port);
                    objects[port] = retval;
                }
                return retval;
            }
        }
    }

    /// <summary>
    /// Per-digitizer settings addressed by digitizerIndex; unlike antennas and ports it exposes no
    /// conflict events.
    /// </summary>
    public class WLanDigitizer : WLanBase
    {
        private int digitizerIndex;

        private WLanDigitizerPortCollection digitizerPort = null;

        internal WLanDigitizer(WLanBase parent, IntPtr objectHandle, int digitizerIndex) : base(parent, objectHandle) { this.digitizerIndex = digitizerIndex; }

        /// <summary>
        /// Returns capture state, trigger source and external trigger source from one native call,
        /// so the three values come from the same read.
        /// </summary>
        public void GetDigitizerCaptureState(out CaptureState state, out WLanTriggerSource source, out TriggerExternalSource externalSource)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_CaptureState_Get(Handle, digitizerIndex, out state, out source, out externalSource));
        }

        public int DigitizerMaxNumAvailablePorts
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_MaxNumAvailablePorts_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
        }

        public double DigitizerSyncOffset
        {
            get
            {
                double retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SyncOffset_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SyncOffset_Set(Handle, digitizerIndex, value));
            }
        }

        public WLanTriggerSyncSource DigitizerSyncInput
        {
            get
            {
                WLanTriggerSyncSource retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SyncInput_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SyncInput_Set(Handle, digitizerIndex, value));
            }
        }

        public WLanTriggerSyncSource DigitizerSyncOutput
        {
            get
            {
                WLanTriggerSyncSource retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SyncOutput_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_SyncOutput_Set(Handle, digitizerIndex, value));
            }
        }

        public WLanLOOutputMode DigitizerLOOutputMode
        {
            get
            {
                WLanLOOutputMode retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_LOOutputMode_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_LOOutputMode_Set(Handle, digitizerIndex, value));
            }
        }

        public int DigitizerRFAttenuationStep
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_RFAttenuationStep_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
        }

        public int DigitizerRFCurrentAttenuation
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_RFCurrentAttenuation_Get(Handle, digitizerIndex, out retval));
                return retval;
            }
        }

        /// <summary>
        /// Read-only; nonzero from the native call means the preamp is currently on.
        /// </summary>
        public bool DigitizerRFCurrentPreAmpEnabled
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_RFCurrentPreAmp_Enabled_Get(Handle, digitizerIndex, out retval));
                if (retval == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Created on first access with this digitizer's index and cached, so later reads return
        /// the same collection.
        /// </summary>
        public WLanDigitizerPortCollection DigitizerPort
        {
            get
            {
                if (digitizerPort == null)
                {
                    digitizerPort = new WLanDigitizerPortCollection(this, Handle, digitizerIndex);
                }
                return digitizerPort;
            }
        }
    }
}
