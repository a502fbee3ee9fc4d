/*
 * Exposes the outcome of a generic analysis run as .NET properties and arrays by reading from a
 * native analysis object identified by an IntPtr handle. Every class here derives from GenericBase
 * and forwards its Handle to an Imports function, passing the returned status to
 * Utility.CheckError before handing back the out value, so no result is cached on the managed side
 * and each read reflects what the native object holds at that moment. GenericResults lazily builds
 * GenericAudioResults and GenericFMResults on the same handle, and the audio results in turn build
 * per-measurement channel indexers on it. Array getters follow a two-call pattern: ask the native
 * side for a count, allocate, then fetch into the buffer with its length. Constellation, sync
 * pattern and exception types wrap configuration-side calls and error codes in the same style.
 */
using System;
using System.Collections;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Generic results for each measurement type.
	/// These are the results after the measuurement has completed.
	/// </summary>
	public class GenericResults : GenericBase
	{
		/// <summary>
		/// The configuration this result set was created with, stored by the constructor for the
		/// lifetime of the results object.
		/// </summary>
		private GenericConfiguration configuration;
		/// <summary>
		/// Null until Audio is first read, then reused for every later access.
		/// </summary>
		private GenericAudioResults audioResults = null;
		private GenericFMResults fMResults = null;

		/// <summary>
		/// Internal so only library code holding a native object handle can create results; the
		/// handle goes to GenericBase and is shared by every sub-object built later from this
		/// instance.
		/// </summary>
		internal GenericResults(GenericConfiguration config, IntPtr objectHandle) : base(objectHandle)
		{
			this.configuration = config;
		}

		/// <summary>
		/// Get trace data.
		/// </summary>
		/// <param name="nTraceType">Trace type.</param>
		public Fenmenia.PXI.Analysis.Common.TraceData GetTraceData(GenericTraceData nTraceType)
		{
			// Length is fetched first so both buffers match exactly what the native trace holds
			// for this trace type; for example, a trace of 148 points allocates two 148-element
			// arrays.
			int len;
			Utility.CheckError(Imports.afGenericDll_GetTraceDataLength(Handle, nTraceType, out len));

			double[] aData = new double[len];
			double[] bData = new double[len];

			// Fills both buffers in one call; per GenericTraceData, aData receives the iTrace
			// values (such as symbol number, time or I) and bData the qTrace values. If len was 0,
			// both arrays are empty and TraceData wraps empty arrays.
			Utility.CheckError(Imports.afGenericDll_GetTraceData(Handle, nTraceType, aData, bData, len));

			return new Fenmenia.PXI.Analysis.Common.TraceData(aData, bData);
		}

		/// <summary>
		/// Like every scalar result below, this reads straight from the native object on each
		/// access, so repeated reads each cost a native call and return whatever the native object
		/// holds at that time.
		/// </summary>
		public double CWFreqOffset
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_CWFreqOffset_Get(Handle, out result));
				return result;
			}
		}

		public float Power
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_Power_Get(Handle, out result));
				return result;
			}
		}

		public int BurstPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_Burst_Position_Get(Handle, out result));
				return result;
			}
		}

		public int BurstLength
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_Burst_Length_Get(Handle, out result));
				return result;
			}
		}

		public float EvmRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_Evm_Rms_Get(Handle, out result));
				return result;
			}
		}

		public float EvmAltRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_Evm_Alt_Rms_Get(Handle, out result));
				return result;
			}
		}

		public float EvmPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_Evm_Peak_Get(Handle, out result));
				return result;
			}
		}

		public float EvmAltPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_Evm_Alt_Peak_Get(Handle, out result));
				return result;
			}
		}

		/// <summary>
		/// Peak positions are separate native reads from their peak values, so pairing EvmPeak with
		/// EvmPeakPosition takes two calls.
		/// </summary>
		public int EvmPeakPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_Evm_Peak_Position_Get(Handle, out result));
				return result;
			}
		}

		public int EvmAltPeakPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_Evm_Alt_Peak_Position_Get(Handle, out result));
				return result;
			}
		}

		public float PhaseErrorRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_PhaseError_Rms_Get(Handle, out result));
				return result;
			}
		}

		public float PhaseErrorPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_PhaseError_Peak_Get(Handle, out result));
				return result;
			}
		}

		public int PhaseErrorPeakPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_PhaseError_Peak_Position_Get(Handle, out result));
				return result;
			}
		}

		public float MagnitudeErrorRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_MagnitudeError_Rms_Get(Handle, out result));
				return result;
			}
		}

		public float MagnitudeErrorPeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_MagnitudeError_Peak_Get(Handle, out result));
				return result;
			}
		}

		public int MagnitudeErrorPeakPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_MagnitudeError_Peak_Position_Get(Handle, out result));
				return result;
			}
		}

		public float FreqError
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_FreqError_Get(Handle, out result));
				return result;
			}
		}

		public float IQOriginOffset
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_IQOriginOffset_Get(Handle, out result));
				return result;
			}
		}

		public float IQGainImbalance
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_IQGainImbalance_Get(Handle, out result));
				return result;
			}
		}

		public float IQSkew
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_IQSkew_Get(Handle, out result));
				return result;
			}
		}

		public float AveragePower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_AveragePower_Get(Handle, out result));
				return result;
			}
		}

		public float PeakPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_PeakPower_Get(Handle, out result));
				return result;
			}
		}

		/// <summary>
		/// The FSK results are double precision while the EVM, phase and magnitude figures above
		/// are float, matching the out types of their native getters.
		/// </summary>
		public double FskErrorRms
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_FskError_Rms_Get(Handle, out result));
				return result;
			}
		}

		public double FskErrorPeak
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_FskError_Peak_Get(Handle, out result));
				return result;
			}
		}

		public int FskErrorPeakPosition
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_FskError_Peak_Position_Get(Handle, out result));
				return result;
			}
		}

		public double FskFrequencyDeviation
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_FskFrequencyDeviation_Get(Handle, out result));
				return result;
			}
		}

		public float SymbolClkError
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afGenericDll_SymbolClkError_Get(Handle, out result));
				return result;
			}
		}

		/// <summary>
		/// The native side reports the flag as an int; zero maps to false and any other value, such
		/// as 1 or -1, to true.
		/// </summary>
		public bool SyncPatternDetected
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_SyncPattern_Detected_Get(Handle, out result));
				if (result == 0)
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Private because it is only needed to size the array built in GetDemodSymbols.
		/// </summary>
		private int NumDemodSymbols
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_NumDemodSymbols_Get(Handle, out result));
				return result;
			}
		}

		private int NumDemodBits
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_NumDemodBits_Get(Handle, out result));
				return result;
			}
		}

		public int[] GetDemodBits()
		{
			// The count is read immediately before the fetch and passed as the buffer length, so
			// the buffer matches the count at the moment of the call; a count of 0 yields an empty
			// array.
			int[] result = new int[this.NumDemodBits];
			Utility.CheckError(Imports.afGenericDll_GetDemodBits(Handle, result, result.Length));
			return result;
		}

		public int[] GetDemodSymbols()
		{
			// Same count-then-fetch pattern as GetDemodBits, sized by NumDemodSymbols.
			int[] result = new int[this.NumDemodSymbols];
			Utility.CheckError(Imports.afGenericDll_GetDemodSymbols(Handle, result, result.Length));
			return result;
		}

		/// <summary>
		/// Access to results for audio measurements.
		/// </summary>
		public GenericAudioResults Audio
		{
			get
			{
				// Built once per GenericResults and then returned on every access, so references
				// held by callers remain the same object.
				if (this.audioResults == null)
					 this.audioResults = new GenericAudioResults(Handle);
				return this.audioResults;
			}
		}

		/// <summary>
		/// Access to results for FM measurements.
		/// </summary>
		public GenericFMResults FM
		{
			get
			{
				// Same lazy pattern as Audio; the FM wrapper shares this object's native handle.
				if (this.fMResults == null)
					this.fMResults = new GenericFMResults(Handle);
				return this.fMResults;
			}
		}

	}

	/// <summary>
	/// Audio results.
	/// </summary>
	public class GenericAudioResults : GenericBase
	{
		/// <summary>
		/// Each collection field is filled on first use of its property and reused afterwards; all
		/// of them point at the same native handle.
		/// </summary>
		private FrequencyCollection m_frequency = null;
		private LevelRmsCollection m_levelRms = null;
		private SnrCollection m_snr = null;
		private SinadCollection m_sinad = null;
		private ThdCollection m_thd = null;
		private ThdPlusNoiseCollection m_thdPlusNoise = null;
		private StereoIsolationCollection m_stereoIsolation = null;

		/// <summary>
		/// Receives the parent GenericResults handle, so audio reads address the same native object
		/// as the top-level results.
		/// </summary>
		internal GenericAudioResults(IntPtr objectHandle) : base(objectHandle)
		{
		}

		/// <summary>
		/// Audio Frequency
		/// </summary>
		public FrequencyCollection Frequency
		{
			get
			{
				if (this.m_frequency == null)
					this.m_frequency = new FrequencyCollection(Handle);
				return this.m_frequency;
			}
		}

		/// <summary>
		/// Audio level 
		/// </summary>
		public LevelRmsCollection LevelRms
		{
			get
			{
				if (this.m_levelRms == null)
					this.m_levelRms = new LevelRmsCollection(Handle);
				return this.m_levelRms;
			}
		}

		/// <summary>
		/// Audio SNR
		/// </summary>
		public SnrCollection Snr
		{
			get
			{
				if (this.m_snr == null)
					this.m_snr = new SnrCollection(Handle);
				return this.m_snr;
			}
		}

		/// <summary>
		/// Audio SINAD
		/// </summary>
		public SinadCollection Sinad
		{
			get
			{
				if (this.m_sinad == null)
					this.m_sinad = new SinadCollection(Handle);
				return this.m_sinad;
			}
		}

		/// <summary>
		/// Audio THD
		/// </summary>
		public ThdCollection Thd
		{
			get
			{
				if (this.m_thd == null)
					this.m_thd = new ThdCollection(Handle);
				return this.m_thd;
			}
		}

		/// <summary>
		/// Audio THD plus noise
		/// </summary>
		public ThdPlusNoiseCollection ThdPlusNoise
		{
			get
			{
				if (this.m_thdPlusNoise == null)
					this.m_thdPlusNoise = new ThdPlusNoiseCollection(Handle);
				return this.m_thdPlusNoise;
			}
		}

		/// <summary>
		/// Audio Stereo Isolation
		/// </summary>
		public StereoIsolationCollection StereoIsolation
		{
			get
			{
				if (this.m_stereoIsolation == null)
					this.m_stereoIsolation = new StereoIsolationCollection(Handle);
				return this.m_stereoIsolation;
			}
		}		 

		/// <summary>
		/// Audio Frequency indexer - normal and indexer.
		/// </summary>
		public class FrequencyCollection : GenericBase
		{
			/// <summary>
			/// Indexer-only wrapper so callers can write Audio.Frequency[GenericAudioChannel.Left].
			/// </summary>
			internal FrequencyCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Audio Frequency indexer - Normal and indexer.
			/// </summary>
			public double this [GenericAudioChannel channel]
			{
				get
				{	
					double result;
					// The channel enum is passed straight to the native getter, Left as 0 and
					// Right as 1.
					Utility.CheckError(Imports.afGenericDll_Audio_Frequency_Get(Handle, channel, out result));
					return result;
				}
			}
		}

		/// <summary>
		/// Audio Level RMS indexer - normal and indexer
		/// </summary>
		public class LevelRmsCollection : GenericBase
		{
			internal LevelRmsCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Level RMS Indexer - normal and indexer
			/// </summary>
			public float this [GenericAudioChannel channel]
			{
				get
				{
					float result;
					Utility.CheckError(Imports.afGenericDll_Audio_LevelRms_Get(Handle, channel, out result));
					return result;
				}
			}		
		}

		/// <summary>
		/// Audio Signal to noise ratio indexer - normal and indexer
		/// </summary>
		public class SnrCollection : GenericBase
		{
			internal SnrCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Audio Signal to noise ratio indexer - normal and indexer
			/// </summary>
			public float this [GenericAudioChannel channel]
			{
				get
				{
					float result;
					Utility.CheckError(Imports.afGenericDll_Audio_Snr_Get(Handle, channel, out result));
					return result;
				}
			}		
		}

		/// <summary>
		/// Audio SINAD indexer - normal and indexer
		/// </summary>
		public class SinadCollection : GenericBase
		{
			internal SinadCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Audio SINAD indexer - normal and indexer
			/// </summary>
			public float this [GenericAudioChannel channel]
			{
				get
				{
					float result;
					Utility.CheckError(Imports.afGenericDll_Audio_Sinad_Get(Handle, channel, out result));
					return result;
				}
			}		
		}

		/// <summary>
		/// Audio THD indexer - normal and indexer
		/// </summary>
		public class ThdCollection : GenericBase
		{
			internal ThdCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Audio THD Indexer - normal and inexer
			/// </summary>
			public float this [GenericAudioChannel channel]
			{
				get
				{
					float result;
					Utility.CheckError(Imports.afGenericDll_Audio_Thd_Get(Handle, channel, out result));
					return result;
				}
			}		
		}

		/// <summary>
		/// Audio THD plus noise indexer - normal and indexer
		/// </summary>
		public class ThdPlusNoiseCollection : GenericBase
		{
			internal ThdPlusNoiseCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}

			/// <summary>
			/// Audio THD plus noise indexer - normal and indexer
			/// </summary>
			public float this [GenericAudioChannel channel]
			{
				get
				{
					float result;
					Utility.CheckError(Imports.afGenericDll_Audio_ThdPlusNoise_Get(Handle, channel, out result));
					return result;
				}
			}	
		}

		/// <summary>
		/// Audio Stereo Isolation indexer - normal and indexer
		/// </summary>
		public class StereoIsolationCollection : GenericBase
		{
			internal StereoIsolationCollection(IntPtr objectHandle) : base(objectHandle)
			{
			}		

			/// <summary>
			/// Audio Stereo Isolation indexer - normal and indexer
			/// </summary>
			public float this [GenericAudioChannel channel]
			{
				get
				{
					float result;
					// As with the other audio indexers, the channel enum value selects which
					// channel's figure the native getter returns.
					Utility.CheckError(Imports.afGenericDll_Audio_StereoIsolation_Get(Handle, channel, out result));
					return result;
				}
			}
		}
	}

	/// <summary>
	/// FM Results (측정 결과 가져오기)
	/// </summary>
	public class GenericFMResults : GenericBase
	{
		/// <summary>
		/// Built by GenericResults.FM with the results handle; it exposes only getters, so it
		/// cannot change native state.
		/// </summary>
		internal GenericFMResults(IntPtr objectHandle) : base(objectHandle)
		{
		}

		/// <summary>
		/// FM deviation (Hz).
		/// </summary> 
		public double FrequencyDeviation
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_FM_FrequencyDeviation_Get(Handle, out result));
				return result;
			}
		}

		/// <summary>
		/// The M, S and P variants each call their own native getter and return a separate
		/// deviation value from FrequencyDeviation.
		/// </summary>
		public double FrequencyDeviationM
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_FM_FrequencyDeviation_M_Get(Handle, out result));
				return result;
			}
		}

		public double FrequencyDeviationS
		{
			get
			{
				double result;
                Utility.CheckError(Imports.afGenericDll_FM_FrequencyDeviation_S_Get(Handle, out result));
				return result;
			}
		}

		public double FrequencyDeviationP
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afGenericDll_FM_FrequencyDeviation_P_Get(Handle, out result));
				return result;
			}
		}
	}

	/// <summary>
	/// Generic Constellation functions.
	/// </summary>
	public class GenericConstellation : GenericBase
	{
		/// <summary>
		/// Fixed at construction; every native call from this object passes it, so one instance
		/// always addresses the same modulation's constellation.
		/// </summary>
		private GenericModType modType;

		internal GenericConstellation(IntPtr objectHandle, GenericModType modType) : base(objectHandle)
		{
			this.modType = modType;
		}

		/// <summary>
		/// NormalEdit/Expert Edit Constellation: Custom Symbol Mapping.
		/// </summary>
		/// <param name="mapping">Symbols and location of each symbols.
		/// Array size must be set to equal to number of symbols of the modulation. 
		/// The mapping of the specific modulation can be got using the function <see cref="GetSymbolMapping"/>
		/// </param>		
		public void SetSymbolMapping(int[] mapping)
		{
			// The array length is passed as the point count; per the doc above it must equal the
			// number of symbols for this modulation, the same length GetSymbolMapping returns. A
			// null array throws NullReferenceException at mapping.Length before any native call.
			Utility.CheckError(Imports.afGenericDll_Constellation_SetSymbolMapping(Handle, modType, mapping, mapping.Length));
		}

		/// <summary>
		/// Get symbol mapping (NormalEdit/Expert Edit Constellation).
		/// Gets the symbol mapping for the specified modulation type.
		/// </summary>
		/// <returns>Symbols and location of each symbols.
		/// </returns>
		public int[] GetSymbolMapping()
		{
			// Sized from NumSymbolMappingPoints for the same modulation, so passing the result of
			// GetSymbolMapping back to SetSymbolMapping sends an array of matching length.
			int[] result = new int[this.NumSymbolMappingPoints];
			Utility.CheckError(Imports.afGenericDll_Constellation_GetSymbolMapping(Handle, modType, result, result.Length));
			return result;
		}

		/// <summary>
		/// Reset the constellation back to modulation specific ideal 
		/// </summary>
		public void ResetSymbolMapping()
		{
			// Only this object's modulation is reset; mappings of other modulation types held by
			// the same handle are addressed by other instances.
			Utility.CheckError(Imports.afGenericDll_Constellation_ResetSymbolMapping(Handle, modType));
		}

		public void GetCoordinates(out float[] i, out float[] q)
		{
			// NumCoordinates is a native query and runs once for each array; only i.Length is
			// passed to the native call as the buffer size.
			i = new float[NumCoordinates];
			q = new float[NumCoordinates];
			
			Utility.CheckError(Imports.afGenericDll_Constellation_GetCoordinates(this.Handle, this.modType, i, q, i.Length));
		}

		private int NumCoordinates
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_Constellation_NumCoordinates_Get(Handle, modType, out result));
				return result;
			}
		}
				
		private int NumSymbolMappingPoints
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_Constellation_NumSymbolMappingPoints_Get(Handle, modType, out result));
				return result;
			}
		}
	}

	/// <summary>
	/// Indexer by modulation type that hands out one GenericConstellation per GenericModType value,
	/// all bound to the same native handle.
	/// </summary>
	public class GenericConstellationCollection : GenericBase
	{
		// objects of type GenericConstellation, cached.
		private Hashtable objects = new Hashtable();  

		// typically GenericConfiguration
		internal GenericConstellationCollection(IntPtr objectHandle) : base(objectHandle)
		{
		}

		public GenericConstellation this [GenericModType modType]
		{
			get
			{
				// Hashtable returns null for a missing key, which triggers creation; boxed enum
				// keys with equal values compare equal, so, for example, ModType_Qpsk always finds
				// the same cached instance.
				GenericConstellation result = (GenericConstellation)objects[modType];
				if (result == null)
				{
					result = new GenericConstellation(Handle, modType);
					// Storing the new wrapper makes later lookups for this modulation return the
					// identical object.
					objects[modType] = result;
				}
				return result;
			}
		}
	}

	/// <summary>
	/// Generic sync pattern configuration.
	/// </summary>
	public class GenericSyncPatternConfiguration : GenericBase
	{

		internal GenericSyncPatternConfiguration(IntPtr objectHandle) : base(objectHandle)
		{
		}

		/// <summary>
		/// Sends the array together with its length; a null array throws NullReferenceException
		/// before reaching the native side.
		/// </summary>
		public void SetUserDefinedBits(int[] bits)
		{
			Utility.CheckError(Imports.afGenericDll_SyncPattern_SetUserDefinedBits(Handle, bits, bits.Length));
		}

		// Get the user defined bits
		public int[] GetUserDefinedBits()
		{
			// Sized from NumUserDefinedBits, the stored user pattern length, which is a separate
			// native value from NumBits used by GetCurrentBits.
			int[] result = new int[this.NumUserDefinedBits];
			Utility.CheckError(Imports.afGenericDll_SyncPattern_GetUserDefinedBits(Handle, result, result.Length));
			return result;
		}

		/// <summary>
		/// Sized by NumBits rather than the user-defined count, so the result length follows the
		/// currently selected pattern.
		/// </summary>
		public int[] GetCurrentBits()
		{
			int[] result = new int[NumBits];
			Utility.CheckError(Imports.afGenericDll_SyncPattern_GetCurrentBits(Handle, result, result.Length));
			return result;
		}

		/// <summary>
		/// Disable or enable sync pattern search.
		/// </summary>
		public bool SearchEnabled
		{
			set
			{
				// True is sent as -1 and false as 0; the getter below treats any nonzero value as
				// enabled.
				Utility.CheckError(Imports.afGenericDll_SyncPattern_SearchEnabled_Set(Handle, (value) ? -1 : 0));
			}
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_SyncPattern_SearchEnabled_Get(Handle, out result));
				if (result == 0)
					return false;
				else
					return true;
			}
		}
		 
		// The symbols to move the pattern by (This is used to refine the align burst)
		public int SymbolOffset
		{
			get
			{		
				int result;
				Utility.CheckError(Imports.afGenericDll_SyncPattern_SymbolOffset_Get(Handle, out result));
				return result;
			}
			set
			{
				// No range check is done here; the value goes straight to the native setter and
				// its status through CheckError.
				Utility.CheckError(Imports.afGenericDll_SyncPattern_SymbolOffset_Set(Handle, value));
			}
		}

		public GenericSyncPatternType Type
		{
			get
			{
				GenericSyncPatternType result;
				Utility.CheckError(Imports.afGenericDll_SyncPattern_Type_Get(Handle, out result));
				return result;
			}
			set
			{
				// The enum is passed straight through, so an integer cast to
				// GenericSyncPatternType outside its members also reaches the native setter.
				Utility.CheckError(Imports.afGenericDll_SyncPattern_Type_Set(Handle, value));
			}
		}

		private int NumBits
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_SyncPattern_NumBits_Get(Handle, out result));
				return result;
			}
		}

		private int NumUserDefinedBits
		{
			get
			{
				int result;
				Utility.CheckError(Imports.afGenericDll_SyncPattern_NumUserDefinedBits_Get(Handle, out result));
				return result;
			}
		}
	}

	/// <summary> 
	/// Generic Analysis Exception carrying the error code.
	/// </summary>
	public class GenericErrorException : AnalysisException
	{
		GenericError errorCode;
		/// <summary>
		/// The message is built by GetErrorMessage before the base constructor runs, which is why
		/// that helper is static: errorCode is only assigned after the base call.
		/// </summary>
		public GenericErrorException(GenericError errorCode) : base(GetErrorMessage(errorCode))
		{
			this.errorCode = errorCode;
		}

		// readonly
		public GenericError ErrorCode
		{
			// Lets a catch block branch on the GenericError value, for example InvalidModType
			// (-16390), instead of parsing the message text.
			get
			{	
				return errorCode;
			}
		}

		private static string GetErrorMessage(GenericError error)
		{
			// Delegates message lookup to Generic.GetErrorMsg, keyed by the error code.
			return Generic.GetErrorMsg(error);
		}
	}

}
