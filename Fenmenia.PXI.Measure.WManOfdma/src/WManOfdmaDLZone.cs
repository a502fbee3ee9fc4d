namespace Fenmenia.PXI.Measure
{
    using System;

    /// <summary>
    /// Controls the operation of a zone in the downlink function of the WiMAX ofdma measurement firmware.
    /// </summary>
    public class WManOfdmaDLZone : WManOfdmaBase
    {
        /// <summary>
        /// Every native call for this zone passes this ID with the shared handle. The wrapper holds
        /// no state of its own beyond the ID and the cached burst collection.
        /// </summary>
        private int zoneID;
        private WManOfdmaDLBurstCollection dLBurst = null;

        internal WManOfdmaDLZone(WManOfdmaBase parent, IntPtr objectHandle, int zoneID) : base(parent, objectHandle)
		{
            // The ID is not checked against the firmware here. An ID that does not exist only
            // fails when a property is first read or written.
            this.zoneID = zoneID;
		}

        /// <summary>
        /// The zone type in the downlink. This type includes frame control header (FCH) and Downlink Map (DL-MAP).
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public WManOfdmaZoneType Type
        {
            get
            {
                WManOfdmaZoneType returnedValue;
                // The zone ID selects the zone inside the downlink object that the handle refers
                // to, so all zones share one handle.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Type_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Type_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Number of symbols per zone in DL subframe.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int NumSymbols
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_NumSymbols_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_NumSymbols_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Symbol offset of zone in the downlink subframe.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int SymbolOffset
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_SymbolOffset_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_SymbolOffset_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Permutation Base as defined by 802.16 specification. 
        /// Only required with AMCx2x3 (Adaptive Modulation Code) zones.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int PermBase
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_PermBase_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_PermBase_Set(this.Handle, this.zoneID, value));
            }
        }



        /// <summary>
        /// Enable or disable zone measuremwnt.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool Measure
        {
            get
            {
                int returnedValue;
                // Any nonzero value from the native side counts as enabled.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Measure_Get(this.Handle, this.zoneID, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                // Enabled is sent as -1 and disabled as 0, matching the encoding of the other
                // boolean setters.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Measure_Set(this.Handle, this.zoneID, (value) ? -1 : 0));
            }
        }

        /// <summary>
        /// Enable or disable using all subchannels in PUSC DL.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool PuscUseAllSubchannels
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Get(this.Handle, this.zoneID, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Set(this.Handle, this.zoneID, (value) ? -1 : 0));
            }
        }

        /// <summary>
        /// Include the payload bits in the measurement on this zone and its bursts for which ID do you want to modify.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int PrbsID
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_PrbsID_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_PrbsID_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Maximum number of subchannels available within this zone.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int MaxNumSubchannels
        {
            get
            {
                int returnedValue;
                // Read only. The value comes from the firmware and follows the zone type and
                // settings already applied.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_MaxNumSubchannels_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
        }

        /// <summary>
        /// Adds a burst within a zone in the downlink.
        /// </summary>
        /// <param name="numSymbols">Length in symbols.</param>
        /// <param name="numSubchannels">Number of subchannels.</param>
        /// <param name="symbolOffset">Symbol offset.</param>
        /// <param name="subchannelOffset">Subchannel offset.</param>
        /// <param name="modulationType">Modulation schemes.</param>
        /// <returns>Burst ID.</returns>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int AddBurst(int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, WManOfdmaModulationType modulationType)
        {
            int returnedValue;
            // The returned burst ID comes from the native side. Use it with Burst[...] to reach
            // the new burst.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_AddBurst(this.Handle, this.zoneID, numSymbols, numSubchannels, symbolOffset, subchannelOffset, modulationType, out returnedValue));

            return returnedValue;
        }

        /// <summary>
        /// Deletes a burst within a zone, in the downlink.
        /// </summary>
        /// <param name="burstID">Burst ID.</param>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public void DeleteBurst(int burstID)
        {
            // The cached burst wrapper for this ID remains in Burst after the native burst is
            // deleted.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_DeleteBurst(this.Handle, this.zoneID, burstID));
        }

        /// <summary>
        /// Deletes all bursts within a zone, in the downlink.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public void DeleteAllBursts()
        {
            // Burst wrappers already handed out are not cleared and keep their IDs.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_DeleteAllBursts(this.Handle, this.zoneID));
        }

        /// <summary>
        /// Collection of bursts available for this downlink zone.
        /// </summary>
        public WManOfdmaDLBurstCollection Burst
        {
            get
            {
                if (this.dLBurst == null)
                {
                    // The collection captures this zone's ID, so every burst it creates is tied to
                    // this zone.
                    this.dLBurst = new WManOfdmaDLBurstCollection(this, this.Handle, this.zoneID);
                }

                return this.dLBurst;
            }
        }


        /// <summary>
        /// Number of bursts in a zone, in the downlink.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        private int BurstCount
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_BurstCount_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
        }

        /// <summary>
        /// Gets an array of burst IDs within a zone, in the downlink.
        /// </summary>
        /// <returns>An array of burst IDs.</returns>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        private int[] GetBurstIDs()
        {
            // The count and the ID list come from two separate native calls, so the list must not
            // change in between.
            int[] returnedValue = new int[this.BurstCount];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_BurstIDs_Get(this.Handle, this.zoneID, returnedValue, returnedValue.Length));

            return returnedValue;
        }
    }
}
