namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Collections;

    /// <summary>
    /// Provides the collection class for thw WManOfdmaDLBurst driver.
    /// </summary>
    public class WManOfdmaDLBurstCollection : WManOfdmaBase
    {
        /// <summary>
        /// All bursts in this collection belong to this one zone. Burst IDs are keys only within
        /// this zone.
        /// </summary>
        private int zoneID;
        private Hashtable objects = new Hashtable(); // Collection of derived objects
        
        internal WManOfdmaDLBurstCollection(WManOfdmaBase parent, IntPtr objectHandle, int zoneID) : base(parent, objectHandle)
		{
            this.zoneID = zoneID;
		}

		
        /// <summary>
        /// This method retrieves an object that has been set up directly from an instance.
        /// It can also be used to check the properties afterwards.
        /// </summary>
        public WManOfdmaDLBurst this[int burstID]
        {
            get 
            {
                // A missing key gives null, which triggers creation of the wrapper below.
                WManOfdmaDLBurst returnedObj = (WManOfdmaDLBurst) objects[burstID];

                if (returnedObj == null)
                {
                    // The constructor takes burst ID before zone ID. Swapping them would address
                    // the wrong burst without any error here.
                    returnedObj = new WManOfdmaDLBurst(this, this.Handle, burstID, zoneID);
                    objects[burstID] = returnedObj;
                }

                return returnedObj;
            }
        }
    }
}
