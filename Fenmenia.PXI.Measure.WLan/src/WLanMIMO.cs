/*
 * Holds the top-level MIMO configuration of a WLan measurement object. Global settings are read
 * and written through native calls on the shared handle, and the antenna, port and digitizer
 * collections are created on first access and then cached. Four events let managed code answer
 * native requests: loss per antenna, loss per digitizer port, and notices to switch a port or an
 * antenna. Each event keeps a managed multicast delegate plus one wrapper delegate passed to
 * native code. The wrapper is installed when the first subscriber arrives, and a null handler is
 * installed when the last one leaves.
 */
using System;
using Fenmenia.PXI.Measure.Common;
using System.Resources;

namespace Fenmenia.PXI.Measure
{
	public class WLanMIMO : WLanBase
	{
        /// <summary>
        /// Managed subscribers for each native callback; null means no subscriber and no native
        /// handler installed.
        /// </summary>
        private WLanMIMOGetLossHandler getLossHandler;
        private WLanMIMODigitizerGetLossHandler digitizerGetLossHandler;
        private WLanMIMOSwitchPortHandler switchPortHandler;
        private WLanMIMOSwitchAntennaHandler switchAntennaHandler;

        /// <summary>
        /// Wrappers handed to native code, created on first subscription, kept in these fields for
        /// the object's lifetime and reused on re-subscription.
        /// </summary>
        private afMeasureWLan_MIMO_GetLoss_Handler_t getLossHandlerHandler = null;
        private afMeasureWLan_MIMO_Digitizer_GetLoss_Handler_t digitizerGetLossHandlerHandler = null;
        private afMeasureWLan_MIMO_SwitchPort_Handler_t switchPortHandlerHandler = null;
        private afMeasureWLan_MIMO_SwitchAntenna_Handler_t switchAntennaHandlerHandler = null;

        /// <summary>
        /// Cached sub-collections, so that their per-index caches and subscriptions survive between
        /// accesses.
        /// </summary>
        private WLanAntennaCollection antenna = null;
        private WLanPortCollection port = null;
        private WLanDigitizerCollection digitizer = null;

        internal WLanMIMO(WLanBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

        public int MaxNumSupportedAntennas
        {
            get
            {
                int retval;
                // Unlike the other counts, this query takes no handle, so the result does not
                // depend on this instance.
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MaxNumSupportedAntennas_Get(out retval));
                return retval;
            }
        }

        public int MaxNumSupportedPorts
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MaxNumSupportedPorts_Get(Handle, out retval));
                return retval;
            }
        }

        public int MaxNumAvailablePorts
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MaxNumAvailablePorts_Get(Handle, out retval));
                return retval;
            }
        }

        public int MaxNumSupportedDigitizers
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MaxNumSupportedDigitizers_Get(Handle, out retval));
                return retval;
            }
        }

        public event WLanMIMOGetLossHandler GetLossHandler
        {
            add
            {
                // The wrapper is created once and reused, so native code always receives the same
                // delegate instance.
                if (getLossHandlerHandler == null)
                {
                    getLossHandlerHandler = new afMeasureWLan_MIMO_GetLoss_Handler_t(OnGetLossHandler);
                }

                // Only the first subscription installs the native handler; later ones only extend
                // the multicast list.
                bool flag = (this.getLossHandler == null);
                this.getLossHandler += value;
                if (flag)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallGetLossHandler(Handle, getLossHandlerHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                // Removing the last subscriber installs a null native handler; this also happens
                // when removing from an event that had no subscribers.
                this.getLossHandler -= value;
                if (this.getLossHandler == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallGetLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        /// <summary>
        /// With several subscribers, the multicast call returns the value of the last one invoked,
        /// so only that loss reaches native code. Example: handlers returning 1.5 and 2.0 in
        /// subscription order give 2.0. With no subscribers, 0.0f is returned.
        /// </summary>
        private float OnGetLossHandler(IntPtr userData, int antenna, double frequency)
        {
            if (getLossHandler != null)
            {
                return getLossHandler(this, new WLanMIMOGetLossEventArgs(antenna, frequency, ConvertIntPtrToUserObject(userData)));
            }
            return 0.0f;
        }


        public event WLanMIMODigitizerGetLossHandler DigitizerGetLossHandler
        {
            add
            {
                if (digitizerGetLossHandlerHandler == null)
                {
                    digitizerGetLossHandlerHandler = new afMeasureWLan_MIMO_Digitizer_GetLoss_Handler_t(OnDigitizerGetLossHandler);
                }

                // Same first-subscriber rule: only the transition from null installs the native
                // digitizer loss handler.
                bool flag = (this.digitizerGetLossHandler == null);
                this.digitizerGetLossHandler += value;
                if (flag)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_InstallGetLossHandler(Handle, digitizerGetLossHandlerHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                this.digitizerGetLossHandler -= value;
                if (this.digitizerGetLossHandler == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Digitizer_InstallGetLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        /// <summary>
        /// Same return rules as OnGetLossHandler, with the digitizer id and port passed to
        /// subscribers.
        /// </summary>
        private float OnDigitizerGetLossHandler(IntPtr userData, int digitizerId, int port, double frequency)
        {
            if (digitizerGetLossHandler != null)
            {
                return digitizerGetLossHandler(this, new WLanMIMODigitizerGetLossEventArgs(digitizerId, port, frequency, ConvertIntPtrToUserObject(userData)));
            }
            return 0.0f;
        }


        public event WLanMIMOSwitchPortHandler SwitchPortHandler
        {
            add
            {
                if (switchPortHandlerHandler == null)
                {
                    switchPortHandlerHandler = new afMeasureWLan_MIMO_SwitchPort_Handler_t(OnSwitchPortHandler);
                }

                bool flag = (this.switchPortHandler == null);
                this.switchPortHandler += value;
                if (flag)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallSwitchPortHandler(Handle, switchPortHandlerHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                // Removing the last subscriber installs a null native switch-port handler.
                this.switchPortHandler -= value;
                if (this.switchPortHandler == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallSwitchPortHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        /// <summary>
        /// Forwards the native port number and the converted user object to every subscriber;
        /// nothing is returned to native code.
        /// </summary>
        private void OnSwitchPortHandler(IntPtr userData, int port)
        {
            if (switchPortHandler != null)
            {
                switchPortHandler(this, new WLanMIMOSwitchPortEventArgs(port, ConvertIntPtrToUserObject(userData)));
            }
        }


        public event WLanMIMOSwitchAntennaHandler SwitchAntennaHandler
        {
            add
            {
                if (switchAntennaHandlerHandler == null)
                {
                    switchAntennaHandlerHandler = new afMeasureWLan_MIMO_SwitchAntenna_Handler_t(OnSwitchAntennaHandler);
                }

                bool flag = (this.switchAntennaHandler == null);
                this.switchAntennaHandler += value;
                if (flag)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallSwitchAntennaHandler(Handle, switchAntennaHandlerHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                this.switchAntennaHandler -= value;
                if (this.switchAntennaHandler == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_MIMO_InstallSwitchAntennaHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        /// <summary>
        /// Forwards the native antenna number to every subscriber; with none, the call does
        /// nothing.
        /// </summary>
        private void OnSwitchAntennaHandler(IntPtr userData, int antenna)
        {
            if (switchAntennaHandler != null)
            {
                switchAntennaHandler(this, new WLanMIMOSwitchAntennaEventArgs(antenna, ConvertIntPtrToUserObject(userData)));
            }
        }

        public WLanMIMOMode Mode
        {
            get
            {
                WLanMIMOMode retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Mode_Get(Handle, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_Mode_Set(Handle, value));
            }
        }

        public int MasterDigitizer
        {
            get
            {
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MasterDigitizer_Get(Handle, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_MasterDigitizer_Set(Handle, value));
            }
        }

        public bool SyncEnable
        {
            get
            {
                // Read as an int, where any nonzero value is true; written as -1 for true and 0
                // for false.
                int retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_SyncEnable_Get(Handle, out retval));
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
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_SyncEnable_Set(Handle, value ? -1 : 0));
            }
        }

        public WLanTriggerSyncSource DefaultDigitizerSyncSource
        {
            get
            {
                WLanTriggerSyncSource retval;
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_DefaultDigitizerSyncSource_Get(Handle, out retval));
                return retval;
            }
            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_MIMO_DefaultDigitizerSyncSource_Set(Handle, value));
            }
        }

        /// <summary>
        /// Passes this object's Handle to the collection, which passes it on to each antenna it
        /// creates.
        /// </summary>
        public WLanAntennaCollection Antenna
		{
			get
			{
				if (antenna == null)
				{
                    antenna = new WLanAntennaCollection(this, Handle);
				}
				return antenna;
			}
		}

        public WLanPortCollection Port
        {
            get
            {
                if (port == null)
                {
                    port = new WLanPortCollection(this, Handle);
                }
                return port;
            }
        }

        /// <summary>
        /// Created once and cached like Antenna and Port, so per-index objects created under it are
        /// kept.
        /// </summary>
        public WLanDigitizerCollection Digitizer
        {
            get
            {
                if (digitizer == null)
                {
                    digitizer = new WLanDigitizerCollection(this, Handle);
                }
                return digitizer;
            }
        }
	}
}
