namespace Fenmenia.PXI.Measure
{
    using System;
    using System.Collections;

    /// <summary>
    /// Provides the collection class for the DLZone driver.
    /// </summary>
    public class WManOfdmaDLZoneCollection : WManOfdmaBase
    {
        /// <summary>
        /// Maps each zone ID to its wrapper, so repeated lookups of one ID return the same object.
        /// </summary>
        private Hashtable objects = new Hashtable(); // Collection of derived objects
        
        internal WManOfdmaDLZoneCollection(WManOfdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle)
		{
		}

		
        /// <summary>
        /// This method retrieves an object that has been set up directly from an instance.
        /// It can also be used to check the properties afterwards.
        /// </summary>
        public WManOfdmaDLZone this[int zoneID]
        {
            get 
            {
                // A missing key yields null from Hashtable, which triggers creation below.
                WManOfdmaDLZone returnedObj = (WManOfdmaDLZone) this.objects[zoneID];

                if (returnedObj == null)
                {
                    returnedObj = new WManOfdmaDLZone(this, this.Handle, zoneID);
                    // Any ID is cached without checking the firmware, and entries stay until the
                    // collection is discarded.
                    this.objects[zoneID] = returnedObj;
                }

                return returnedObj;
            }
        }
    }
}
