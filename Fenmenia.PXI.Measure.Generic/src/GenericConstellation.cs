/*
 * Reads and writes the bit-to-symbol mapping, and reads point coordinates, for one modulation type
 * of a native constellation object. Every native call passes Handle together with the modType
 * fixed at construction. Array getters first query a count, allocate an array of that size, and
 * then let the native call fill it.
 */
namespace Fenmenia.PXI.Measure

{
    using Fenmenia.PXI.Measure;
    using System;

    public class GenericConstellation : GenericBase

    {

        /// <summary>
        /// Set once in the constructor and sent with every native call, so this instance only
        /// addresses that modulation's data.
        /// </summary>
        GenericModType modType;

        internal GenericConstellation(GenericBase parent, IntPtr objectHandle, GenericModType modType) : base(parent, objectHandle)

        {

            this.modType = modType;

        }



        int NumSymbolMappingPoints

        {

            get

            {



                int value;

                Utility.CheckError(Imports.afMeasureGenericDll_Constellation_NumSymbolMappingPoints_Get(Handle, modType, out value));



                return value;



            }

        }



        public void SetSymbolMapping(int[] symbolBits)

        {

            // Sends the array and its length. A null array throws when Length is read, before the
            // native call is made.
            Utility.CheckError(Imports.afMeasureGenericDll_Constellation_SymbolMapping_Set(Handle, modType, symbolBits, symbolBits.Length));



        }



        public int[] GetSymbolMapping()

        {

            // Sizing the array from the native point count means the buffer matches what the
            // native side reports for this modulation type.
            int[] symbolPointBits = new int[NumSymbolMappingPoints];

            Utility.CheckError(Imports.afMeasureGenericDll_Constellation_SymbolMapping_Get(Handle, modType, symbolPointBits, symbolPointBits.Length));

            return symbolPointBits;

        }



        public void SymbolMappingReset()

        {

            Utility.CheckError(Imports.afMeasureGenericDll_Constellation_SymbolMapping_Reset(Handle, modType));

        }



        int NumCoordinates

        {

            get

            {



                int value;

                Utility.CheckError(Imports.afMeasureGenericDll_Constellation_NumCoordinates_Get(Handle, modType, out value));



                return value;



            }

        }



        public void GetCoordinates(out float[] pointCoordI, out float[] pointCoordQ)

        {

            pointCoordI = new float[NumCoordinates];

            pointCoordQ = new float[NumCoordinates];

            Utility.CheckError(Imports.afMeasureGenericDll_Constellation_Coordinates_Get(Handle, modType, pointCoordI,

                                                          pointCoordQ, pointCoordI.Length));

        }

    }

}
