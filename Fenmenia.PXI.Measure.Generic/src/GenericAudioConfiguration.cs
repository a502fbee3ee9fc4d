/*
 * Exposes a native object's audio-measurement settings as properties. Each getter calls a native
 * import with this object's Handle and an out variable, passes the returned status to
 * Utility.CheckError, and then returns the value. Each setter forwards the new value the same way.
 * Nothing is cached on the managed side, so every read and write goes to the native layer.
 */
namespace Fenmenia.PXI.Measure

{
    using Fenmenia.PXI.Measure;
    using System;

    public class GenericAudioConfiguration : GenericBase

    {

        /// <summary>
        /// Internal, so only code in this assembly can create it. The parent and native handle are
        /// handed to GenericBase, which supplies the Handle used by every property below.
        /// </summary>
        internal GenericAudioConfiguration(GenericBase parent, IntPtr objectHandle) : base(parent, objectHandle)

        { }



        /// <summary>
        /// Reads and writes the audio mode as a GenericAudioMode value. The result of each native
        /// call is checked before the value is returned.
        /// </summary>
        public GenericAudioMode Mode

        {

            get

            {

                GenericAudioMode enumValue;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_Mode_Get(Handle, out enumValue));



                return enumValue;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_Mode_Set(Handle, value));

            }

        }



        /// <summary>
        /// The weighting enum is passed straight through. No managed-side validation is done, so
        /// unsupported values reach the native setter unchanged.
        /// </summary>
        public GenericAudioWeighting Weighting

        {

            get

            {

                GenericAudioWeighting enumValue;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_Weighting_Get(Handle, out enumValue));



                return enumValue;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_Weighting_Set(Handle, value));

            }

        }



        /// <summary>
        /// The de-emphasis filter choice is read and written through the same get/set pattern as
        /// the other enum properties.
        /// </summary>
        public GenericAudioDeemphasisFilter Deemphasis

        {

            get

            {

                GenericAudioDeemphasisFilter enumValue;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_Deemphasis_Get(Handle, out enumValue));



                return enumValue;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_Deemphasis_Set(Handle, value));

            }

        }



        /// <summary>
        /// Selects the unit for level results. It is stored natively, not here, so reading it back
        /// always reflects the native object's current setting.
        /// </summary>
        public GenericAudioLevelUnit LevelUnit

        {

            get

            {

                GenericAudioLevelUnit enumValue;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_LevelUnit_Get(Handle, out enumValue));



                return enumValue;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_LevelUnit_Set(Handle, value));

            }

        }



        /// <summary>
        /// The harmonic count is sent as given. Zero, negative or very large values are not
        /// rejected here, so any limit depends on the native setter's status passed to CheckError.
        /// </summary>
        public int NumHarmonics

        {

            get

            {

                int value;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_NumHarmonics_Get(Handle, out value));



                return value;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_NumHarmonics_Set(Handle, value));

            }

        }



        /// <summary>
        /// The lower and upper frequency limits are set independently. Nothing in this class
        /// compares one against the other.
        /// </summary>
        public double LowerFrequencyLimit

        {

            get

            {

                double value;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_LowerFrequencyLimit_Get(Handle, out value));



                return value;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_LowerFrequencyLimit_Set(Handle, value));

            }

        }



        public double UpperFrequencyLimit

        {

            get

            {

                double value;

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_UpperFrequencyLimit_Get(Handle, out value));



                return value;

            }

            set

            {

                Utility.CheckError(Imports.afMeasureGenericDll_Audio_UpperFrequencyLimit_Set(Handle, value));

            }

        }

    }

}
