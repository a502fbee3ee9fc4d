namespace Fenmenia.PXI.Measure
{
    using System;
    using Fenmenia.PXI.Measure.Common;

    /// <summary>
    /// Provides settings access to the WiMAN OFDMA uplink
    /// </summary>
    public class WManOfdmaUplink : WManOfdmaBase
    {
        /// <summary>
        /// Created on first access to Zone and reused, sharing this uplink's Handle.
        /// </summary>
        private WManOfdmaULZoneCollection uLZone = null;

        internal WManOfdmaUplink(WManOfdmaBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Gets or sets the uplink cell identifier
        /// </summary>
        public int CellID
        {
            get
            {
                int cellID;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_CellID_Get(Handle, out cellID));
                return cellID;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_CellID_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the uplink frame number
        /// </summary>
        public int FrameNumber
        {
            get
            {
                int frameNumber;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_FrameNumber_Get(Handle, out frameNumber));
                return frameNumber;
            }
            set
            {
                // The frame number is set directly. ModAccFrameNumberAutoDetect on the parent
                // measurement is a separate setting.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_FrameNumber_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets the Uplink Maximum Number of Usable Symbols For Frame
        /// </summary>
        /// <remarks>
        /// For the Uplink Frame, to align the Frame Start marker with the end of an OFDM symbol number
        /// N, set the frame length to be Max Num Usable Symbols - N.
        /// </remarks>
        public int FrameMaxNumUsableSymbols
        {
            // Worked example: if this returns 20 and the frame start should align with the end of
            // symbol 5, set the frame length to 20 - 5 = 15.
            get
            {
                int numUsableSymbols;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Frame_MaxNumUsableSymbols_Get(Handle, out numUsableSymbols));
                return numUsableSymbols;
            }
        }

        /// <summary>
        /// Gets or sets the channel equalising for the Uplink
        /// </summary>
        public WManOfdmaUplinkChannelEqualiserMode ChannelEqualiserMode
        {
            get
            {
                WManOfdmaUplinkChannelEqualiserMode mode;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_ChannelEqualiser_Mode_Get(Handle, out mode));
                return mode;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_ChannelEqualiser_Mode_Set(Handle, value));
            }
        }

        /// <summary>
        /// Gets or sets the Uplink amplitude pilot tone tracking state
        /// </summary>
        public bool PilotTrackingAmplitude
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_PilotTracking_Amplitude_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                // Boolean settings go to native code as -1 for on and 0 for off. The getter treats
                // any non-zero value as on.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_PilotTracking_Amplitude_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the Uplink phase pilot tone tracking state
        /// </summary>
        public bool PilotTrackingPhase
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_PilotTracking_Phase_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_PilotTracking_Phase_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Gets or sets the Uplink timing pilot tone tracking state
        /// </summary>
        public bool PilotTrackingTiming
        {
            get
            {
                int enabled;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_PilotTracking_Timing_Get(Handle, out enabled));
                if (enabled == 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_PilotTracking_Timing_Set(Handle, value ? -1 : 0));
            }
        }

        /// <summary>
        /// Adds a Zone in the Uplink Frame
        /// </summary>
        /// <param name="zoneType">Zone type to add</param>
        /// <param name="numSymbols">Number of symbols of the zone to add</param>
        /// <param name="symbolOffset">Symbol offset for start of the zone from start of the frame</param>
        /// <param name="permBase">If FUSC or PUSC, the permutation base. Ignored for all other zone types</param>
        /// <returns>Zone identifier</returns>
        public int AddZone(
            WManOfdmaZoneType zoneType,
            int numSymbols,
            int symbolOffset,
            int permBase)
        {
            int zoneID;
            // The zone ID comes from the native layer. Keep it for DeleteZone, since zones are
            // addressed by ID and not by position.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_AddZone(Handle, zoneType, numSymbols, symbolOffset, permBase, out zoneID));
            return zoneID;
        }

        /// <summary>
        /// Deletes a Zone in the Uplink Frame
        /// </summary>
        /// <param name="zoneID">Zone Identifier of the Zone to Delete</param>
        public void DeleteZone(int zoneID)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_DeleteZone(Handle, zoneID));
        }

        /// <summary>
        /// Deletes all Zones in the Uplink Frame
        /// </summary>
        public void DeleteAllZones()
        {
            // Removes every uplink zone in one native call. IDs returned earlier by AddZone no
            // longer refer to a zone afterwards.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_DeleteAllZones(Handle));
        }


        /// <summary>
        /// Gets the Zone collection object
        /// </summary>
        public WManOfdmaULZoneCollection Zone
        {
            get
            {
                if (uLZone == null)
                {
                    uLZone = new WManOfdmaULZoneCollection(this, Handle);
                }
                return uLZone;
            }
        }
        
        private int[] GetZoneIDs()
        {
            // The buffer is sized from ZoneCount read just before. A zone added or deleted between
            // the two native calls makes the count and contents disagree.
            int[] zoneIDs = new int[ZoneCount];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_ZoneIDs_Get(Handle, zoneIDs, zoneIDs.Length));
            return zoneIDs;
        }

        private int ZoneCount
        {
            get
            {
                int zoneCount;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_ZoneCount_Get(Handle, out zoneCount));
                return zoneCount;
            }
        }

    }
}
