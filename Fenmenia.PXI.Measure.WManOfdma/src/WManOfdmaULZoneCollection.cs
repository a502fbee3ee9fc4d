namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Collections;

    /// <summary>
    /// Provides the collection class for thw WManOfdmaULZone driver
    /// </summary>
    public class WManOfdmaULZoneCollection : WManOfdmaBase
    {
        /// <summary>
        /// Maps each zone ID to its wrapper, so repeated lookups of one ID return the same object.
        /// </summary>
        private Hashtable objects = new Hashtable(); // Collection of derived objects
        
        internal WManOfdmaULZoneCollection(WManOfdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle)
		{
		}

		
        /// <summary>
        /// This method retrieves an object that has been set up directly from an instance.
        /// It can also be used to check the properties afterwards.
        /// </summary>
        public WManOfdmaULZone this[int zoneID]
        {
            get 
            {
                // Hashtable returns null for a missing key, which is what triggers creation below.
                WManOfdmaULZone returnedObj = (WManOfdmaULZone) this.objects[zoneID];

                if (returnedObj == null)
                {
                    returnedObj = new WManOfdmaULZone(this, this.Handle, zoneID);
                    // The wrapper is created and cached for any ID, even one the firmware does not
                    // hold, and entries are never removed.
                    this.objects[zoneID] = returnedObj;
                }

                return returnedObj;
            }
        }
    }
}
