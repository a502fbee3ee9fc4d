/*
 * Groups the downlink settings of the native analyser behind the handle it is given. The preamble
 * index, subchannel groups, channel equaliser mode and three pilot-tracking flags are read and
 * written straight through native calls. Zones are added or removed by ID, and no zone list is
 * kept in C#. Zone hands out a collection object built once over the same handle.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
    public class WManOfdmaDownlink
        : WManOfdmaBase
    {
        /// <summary>
        /// This constructor is internal: WManOfdmaConfiguration.Downlink creates the cached
        /// instance and passes its own handle.
        /// </summary>
        internal WManOfdmaDownlink(IntPtr objectHandle) 
            : base(objectHandle)
        {
        }

        public Int32 PreambleIndex
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_DL_Preamble_Index_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_DL_Preamble_Index_Set(Handle, value));
            }
        }

        public WManOfdmaDLPuscGroup PuscSubchannelGroups
        {
            get
            {
                WManOfdmaDLPuscGroup value;

                Utility.CheckError(Imports.afWManOfdmaDll_DL_Pusc_SubchannelGroups_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_DL_Pusc_SubchannelGroups_Set(Handle, value));
            }
        }

        public Common.WManDLChEqMode ChannelEqualiserMode
        {
            get
            {
                Common.WManDLChEqMode value;

                Utility.CheckError(Imports.afWManOfdmaDll_DL_ChannelEqualiser_Mode_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_DL_ChannelEqualiser_Mode_Set(Handle, value));
            }
        }

        /// <summary>
        /// The pilot-tracking flags use the Int32 convention: 0 reads as false and any other value
        /// as true, and true is written as -1. The Phase and Timing flags below use the same
        /// mapping.
        /// </summary>
        public bool PilotTrackingAmplitude
        {
            get
            {
                Int32 val;

                Utility.CheckError(Imports.afWManOfdmaDll_DL_PilotTracking_Amplitude_Get(Handle, out val));

                if (val == 0)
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
                Utility.CheckError(Imports.afWManOfdmaDll_DL_PilotTracking_Amplitude_Set(Handle, (value == true) ? -1 : 0));
            }
        }

        public bool PilotTrackingPhase
        {
            get
            {
                Int32 val;

                Utility.CheckError(Imports.afWManOfdmaDll_DL_PilotTracking_Phase_Get(Handle, out val));

                if (val == 0)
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
                Utility.CheckError(Imports.afWManOfdmaDll_DL_PilotTracking_Phase_Set(Handle, (value == true) ? -1 : 0));
            }
        }

        public bool PilotTrackingTiming
        {
            get
            {
                Int32 val;

                Utility.CheckError(Imports.afWManOfdmaDll_DL_PilotTracking_Timing_Get(Handle, out val));

                if (val == 0)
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
                Utility.CheckError(Imports.afWManOfdmaDll_DL_PilotTracking_Timing_Set(Handle, (value == true) ? -1 : 0));
            }
        }

        /// <summary>
        /// The arguments go to the library unchanged. No local zone list is kept, so adding a zone
        /// changes only the native object, and reusing an existing zoneID is resolved there.
        /// </summary>
        public void AddZone(Int32 zoneID, WManOfdmaZoneType zoneType, 
            Int32 numSymbols, Int32 symbolOffset, Int32 permBase)
        {
            Utility.CheckError(Imports.afWManOfdmaDll_DL_AddZone(Handle, zoneID, zoneType, numSymbols, 
                symbolOffset, permBase));
        }

        /// <summary>
        /// The zone is removed by its ID alone; no C# check is made that the ID was added before.
        /// </summary>
        public void DeleteZone(Int32 zoneID)
        {
            Utility.CheckError(Imports.afWManOfdmaDll_DL_DeleteZone(Handle, zoneID));
        }

        public void DeleteAllZones()
        {
            // Every zone is removed in one native call rather than with one DeleteZone call per
            // ID.
            Utility.CheckError(Imports.afWManOfdmaDll_DL_DeleteAllZones(Handle));
        }

        public WManOfdmaDLZoneCollection Zone
        {
            get
            {
                // The collection is built on first access and reused, and it is given this
                // object's handle.
                if (dLZone == null)
                {
                    dLZone = new WManOfdmaDLZoneCollection(Handle);
                }

                return dLZone;
            }
        }

        private WManOfdmaDLZoneCollection dLZone = null;
    }
}
