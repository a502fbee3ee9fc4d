namespace Fenmenia.PXI.Measure
{
    using System;

    /// <summary>
    /// Provides properties to set up and read back properties of a WiMAX burst in the downlink.
    /// </summary>
    public class WManOfdmaDLBurst : WManOfdmaBase
    {
        /// <summary>
        /// The burst ID only identifies a burst together with the zone ID. Both are passed on every
        /// native call.
        /// </summary>
        private int burstID;
        private int zoneID;

	    /// <summary>
	    /// The constructor takes burst ID before zone ID, the reverse of the native argument order.
	    /// </summary>
	    internal WManOfdmaDLBurst(WManOfdmaBase parent, IntPtr objectHandle, int burstID, int zoneID) : base(parent, objectHandle)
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_NumSymbols_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_NumSymbols_Set(this.Handle, this.zoneID, this.burstID, value));
            }
		}

		/// <summary>
        /// Burst subchannel number.
        /// </summary>
        /// <exception cref="ComponentException">Throws an exception if the component returns an error when 
        /// attempting to perform the operation or if the instance has been shutdown.</exception>
        public int NumSubchannels
		{
			get
			{
                int returnedValue;
                // Only downlink bursts expose a subchannel count; the uplink burst wrapper has no
                // such property.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Set(this.Handle, this.zoneID, this.burstID, value));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Set(this.Handle, this.zoneID, this.burstID, value));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Set(this.Handle, this.zoneID, this.burstID, value));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_ModulationType_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                return returnedValue;
			}
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_ModulationType_Set(this.Handle, this.zoneID, this.burstID, value));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_Measure_Get(this.Handle, this.zoneID, this.burstID, out returnedValue));

                if (returnedValue == 0)
                {
                    return false;
                }

                return true;
			}
            set
            {
                // Enabled is sent as -1 and disabled as 0.
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DL_Zone_Burst_Measure_Set(this.Handle, this.zoneID, this.burstID, (value) ? -1 : 0));
            }
		}
    }
}
