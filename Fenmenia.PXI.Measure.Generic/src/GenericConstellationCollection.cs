/*
 * Hands out one GenericConstellation per modulation type, creating each on first request. Each one
 * shares this collection's Handle and uses the collection as its parent.
 */
namespace Fenmenia.PXI.Measure

{
    using Fenmenia.PXI.Measure;
    using System;
    using System.Collections;



    public class GenericConstellationCollection : GenericBase

    {

        Hashtable objects = new Hashtable();



        internal GenericConstellationCollection(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle)

        { }



        public GenericConstellation this[GenericModType modType]

        {

            get

            {

                // A Hashtable returns null for a missing key, so the first lookup for a modType
                // builds and stores a new instance. Later lookups return that same object.
                GenericConstellation item =  (GenericConstellation)objects[modType];

                if (item == null)

                {

                    item = new GenericConstellation(this, Handle, modType);

                    objects[modType] = item;

                }

                return item;

            }

        }

    }

}
