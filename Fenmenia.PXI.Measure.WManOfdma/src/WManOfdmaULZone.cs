namespace Fenmenia.PXI.Measure
{
    using System;

    /// <summary>
    /// Controls the operation of a zone in the uplink function of the WiMAX ofdma measurement firmware.
    /// </summary>
    public class WManOfdmaULZone : WManOfdmaBase
    {
        /// <summary>
        /// Every native call for this zone passes this ID with the shared uplink handle.
        /// </summary>
        private int zoneID;
        private WManOfdmaULBurstCollection uLBurst = null;
        
        internal WManOfdmaULZone(WManOfdmaBase parent, IntPtr objectHandle, int zoneID) : base(parent, objectHandle)
		{
            // The ID is not validated here; a bad ID only fails on the first native call.
            this.zoneID = zoneID;
		}

        /// <summary>
        /// The zone type in the uplink. This type includes TCH (a manual type) and AMCx2x3 (a Adaptive Modulation code).
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public WManOfdmaZoneType Type
        {
            get
            {
                WManOfdmaZoneType returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Type_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Type_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Number of symbols per zone in UL subframe.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int NumSymbols
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_NumSymbols_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_NumSymbols_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Symbol offset of zone in the uplink subframe.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int SymbolOffset
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_SymbolOffset_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_SymbolOffset_Set(this.Handle, this.zoneID, value));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_PermBase_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_PermBase_Set(this.Handle, this.zoneID, value));
            }
        }

        /// <summary>
        /// Enable or disable zone measurement.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool Measure
        {
            get
            {
                int returnedValue;
                // Any nonzero value from the native side reads as true.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Measure_Get(this.Handle, this.zoneID, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                // True is sent as -1 and false as 0.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Measure_Set(this.Handle, this.zoneID, (value) ? -1 : 0));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_MaxNumSubchannels_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
        }
        
        /// <summary>
        /// Adds a burst within a zone in the uplink.
        /// </summary>
        /// <param name="numSymbols">Length in symbols.</param>
        /// <param name="symbolOffset">Symbol offset.</param>
        /// <param name="subchannelOffset">Subchannel offset.</param>
        /// <param name="modulationType">Modulation schemes.</param>
        /// <returns>Burst ID.</returns>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int AddBurst(int numSymbols, int symbolOffset, int subchannelOffset, WManOfdmaModulationType modulationType)
        {
            int returnedValue;
            // Unlike the downlink, an uplink burst takes no subchannel count. The burst ID that
            // comes back is what Burst[...] expects.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_AddBurst(this.Handle, this.zoneID, numSymbols, symbolOffset, subchannelOffset, modulationType, out returnedValue));

            return returnedValue;
        }

        /// <summary>
        /// Deletes a burst within a zone, in the uplink.
        /// </summary>
        /// <param name="burstID">Burst ID.</param>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public void DeleteBurst(int burstID)
        {
            // The cached wrapper for this burst ID is left in Burst.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_DeleteBurst(this.Handle, this.zoneID, burstID));
        }

        /// <summary>
        /// Deletes all bursts within a zone, in the uplink.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public void DeleteAllBursts()
        {
            // Burst wrappers already handed out are not cleared.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_DeleteAllBursts(this.Handle, this.zoneID));
        }

        /// <summary>
        /// Collection of bursts available for this uplink zone.
        /// </summary>
        public WManOfdmaULBurstCollection Burst
        {
            get
            {
                if (this.uLBurst == null)
                {
                    this.uLBurst = new WManOfdmaULBurstCollection(this, this.Handle, this.zoneID);
                }

                return this.uLBurst;
            }
        }


        /// <summary>
        /// Number of bursts in a zone, in the uplink.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        private int BurstCount
        {
            get
            {
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_BurstCount_Get(this.Handle, this.zoneID, out returnedValue));

                return returnedValue;
            }
        }

        /// <summary>
        /// Gets an array of burst IDs within a zone, in the uplink.
        /// </summary>
        /// <returns>An array of burst IDs.</returns>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        private int[] GetBurstIDs()
        {
            // The count is read in a separate call before the IDs, so the burst list must stay
            // unchanged between the two calls.
            int[] returnedValue = new int[this.BurstCount];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_BurstIDs_Get(this.Handle, this.zoneID, returnedValue, returnedValue.Length));

            return returnedValue;
        }
    }
}
