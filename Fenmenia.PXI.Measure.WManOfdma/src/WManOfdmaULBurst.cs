namespace Fenmenia.PXI.Measure
{
    using System;

    /// <summary>
    /// Provides properties to set up and read back properties of a WiMAX burst in the uplink.
    /// </summary>
    public class WManOfdmaULBurst : WManOfdmaBase
    {
        /// <summary>
        /// The burst ID only identifies a burst together with the zone ID. Both are passed on every
        /// native call.
        /// </summary>
        private int burstID;
        private int zoneID;

	    /// <summary>
	    /// Note the argument order: burst ID first, then zone ID, while the native calls take zone
	    /// ID before burst ID.
	    /// </summary>
	    internal WManOfdmaULBurst(WManOfdmaBase parent, IntPtr objectHandle, int burstID, int zoneID) : base(parent, objectHandle)
		{
            this.burstID = burstID;
            this.zoneID = zoneID;
		}

		/// <summary>
        /// Burst length in symbols.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int NumSymbols
		{
			get
			{
                int returnedValue;
                // Argument order to the native side is handle, zone ID, burst ID.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_NumSymbols_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_NumSymbols_Set(this.Handle, this.zoneID, this.burstID, value));
            }
		}

		/// <summary>
        /// Burst symbol offset.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int SymbolOffset
		{
			get
			{
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Set(this.Handle, this.zoneID, this.burstID, value));
            }
		}

		/// <summary>
        /// Burst subchannel offset.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int SubchannelOffset
		{
			get
			{
                int returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Set(this.Handle, this.zoneID, this.burstID, value));
            }
		}

		/// <summary>
        /// Burst modulation scheme as defined the 802.16 specification.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public WManOfdmaModulationType ModulationType
		{
			get
			{
                WManOfdmaModulationType returnedValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_ModulationType_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_ModulationType_Set(this.Handle, this.zoneID, this.burstID, value));
            }
		}

        /// <summary>
        /// Enable or disable burst measuremwnt.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public bool Measure
		{
			get
			{
                int returnedValue;
                // Any nonzero value from the native side reads as enabled.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_Measure_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
			}
            set
            {
                // Enabled is sent as -1 and disabled as 0.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_UL_Zone_Burst_Measure_Set(this.Handle, this.zoneID, this.burstID, (value) ? -1 : 0));
            }
		}
    }
}
