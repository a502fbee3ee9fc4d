namespace Fenmenia.PXI.Measure
{
    using System;

    /// <summary>
    /// Controls the operation of the downlink function of the WiMAX ofdma measurement firmware.
    /// </summary>
    public class WManOfdmaDownlink : WManOfdmaBase
    {
        /// <summary>
        /// Created on first read of Zone and then reused, so every caller shares one collection and
        /// the zone wrappers it caches.
        /// </summary>
        private WManOfdmaDLZoneCollection dLZone = null;
        
        internal WManOfdmaDownlink(WManOfdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle)
		{

		}

        /// <summary>
        /// The index of the preamble in the downlink preamble table to use as the preamble within the DL-MAP.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int PreambleIndex
        {
            get
            {
                int returnedValue;
                // Utility.CheckError runs before the value is returned, so a failed native call
                // never hands back the unset out value.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Preamble_Index_Get(this.Handle, out returnedValue));
                
                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Preamble_Index_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Maximum total number of symbols that can be created within a frame.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int FrameMaxNumUsableSymbols
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Frame_MaxNumUsableSymbols_Get(this.Handle, out returnedValue));

                return returnedValue;
            }
        }
		
        /// <summary>
        /// The subchannel groupings that can be used by the PUSC zones in DL.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int PuscSubchannelGroups
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Pusc_SubchannelGroups_Get(this.Handle, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Pusc_SubchannelGroups_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Selects the channel equaliser mode during the measurement of the modulated signal DL.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public WManOfdmaDownlinkChannelEqualiserMode ChannelEqualiserMode
        {
            get
            {
                WManOfdmaDownlinkChannelEqualiserMode returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_ChannelEqualiser_Mode_Get(this.Handle, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_ChannelEqualiser_Mode_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Enable or disable Pilot Tracking Amplitude in the DL sequence for all bursts.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool PilotTrackingAmplitude
        {
            get
            {
                int returnedValue;
                // The native side reports booleans as integers; any nonzero value reads as true,
                // not just the -1 that the setter writes.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_PilotTracking_Amplitude_Get(this.Handle, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                // True is sent as -1 (all bits set) and false as 0, the same encoding every
                // boolean setter in these wrappers uses.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_PilotTracking_Amplitude_Set(this.Handle, (value) ? -1 : 0));
            }
        }

        /// <summary>
        /// Enable or disable Pilot Tracking Phase in the DL sequence for all bursts.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool PilotTrackingPhase
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_PilotTracking_Phase_Get(this.Handle, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_PilotTracking_Phase_Set(this.Handle, (value) ? -1 : 0));
            }
        }

		
        /// <summary>
        /// Enable or disable Pilot Tracking Timing in the DL sequence for all bursts.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool PilotTrackingTiming
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_PilotTracking_Timing_Get(this.Handle, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_PilotTracking_Timing_Set(this.Handle, (value) ? -1 : 0));
            }
        }

        /// <summary>
        /// Add a zone to the downlink for modulation/measurement.
        /// </summary>
        /// <param name="zoneType">Zone type to be added.</param>
        /// <param name="numSymbols">Zone length in symbols.</param>
        /// <param name="symbolOffset">Symbol offset.</param>
        /// <param name="permBase">Permutation base parameter. Only used with AMCx2x3.</param>
        /// <returns>Zone ID of the newly added zone.</returns>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int AddZone(WManOfdmaZoneType zoneType, int numSymbols, int symbolOffset, int permBase)
        {
            int returnedValue;
            // The zone ID comes from the native side, not from the order of calls; pass it to
            // Zone[...] to reach the new zone's properties.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_AddZone(this.Handle, zoneType, numSymbols, symbolOffset, permBase, out returnedValue));

            return returnedValue;
        }

        /// <summary>
        /// Delete a zone ID from the downlink zones.
        /// </summary>
        /// <param name="zoneID">Zone ID to be deleted.</param>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public void DeleteZone(int zoneID)
        {
            // Only the native zone is removed. A wrapper already cached for this ID in Zone stays
            // in the collection and keeps the old ID.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_DeleteZone(this.Handle, zoneID));
        }

        /// <summary>
        /// Delete all zones associated with this downlink.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public void DeleteAllZones()
        {
            // Cached zone wrappers in Zone are not cleared here, so they may point at IDs the
            // firmware no longer holds.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_DeleteAllZones(this.Handle));
        }

        /// <summary>
        /// Collection of zones available for this downlink.
        /// </summary>
        public WManOfdmaDLZoneCollection Zone
        {
            get
            {
                // Lazy creation: the collection wraps the same handle as this downlink, so it adds
                // no native resource of its own.
                if (this.dLZone == null)
                {
                    this.dLZone = new WManOfdmaDLZoneCollection(this, this.Handle);
                }

                return this.dLZone;
            }
        }


        /// <summary>
        /// Number of Zones in the downlink.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        private int ZoneCount
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_ZoneCount_Get(this.Handle, out returnedValue));

                return returnedValue;
            }
        }

        /// <summary>
        /// Gets an array of zone IDs in the downlink.
        /// </summary>
        /// <returns>An array of zone IDs.</returns>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        private int[] GetZoneIDs()
        {
            // The count is read in a separate call before the IDs are fetched. If the zone list
            // changes between the two calls, the array size no longer matches.
            int[] returnedValue = new int[this.ZoneCount];
            // The array length is passed so the native side knows how many IDs it may write. With
            // zero zones it gets an empty array and a length of 0.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_ZoneIDs_Get(this.Handle, returnedValue, returnedValue.Length));

            return returnedValue;
        }
    }
}
