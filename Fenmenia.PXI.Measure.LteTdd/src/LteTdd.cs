/*
 * Exposes a native measurement library's uplink channel settings as .NET properties. Each getter
 * and setter passes the inherited Handle to an imported native function, adding a slot index in
 * the per-slot classes, and hands the returned code to Utility.CheckError. The two collection
 * classes create per-slot wrappers lazily on first indexing and cache them in a Hashtable, so
 * indexing the same slot again returns the same object. A slot wrapper reuses its collection's
 * Handle and differs from its siblings only by the slot index it passes. Booleans cross the native
 * boundary as integers: any nonzero value reads as true, and writes send -1 or 0.
 */
using System;

namespace Fenmenia.PXI.Measure
{
	public class LteTddPusch : LteTddBase
	{
		/// <summary>
		/// Set once in the constructor and passed with every native call, so several wrappers
		/// sharing one handle each address their own slot's settings.
		/// </summary>
		private int slotIndex;

		internal LteTddPusch(LteTddBase parent, IntPtr objectHandle, int slotIndex)
			: base(parent, objectHandle)
		{
			this.slotIndex = slotIndex;
		}

		public int Dmrs2
		{
			get
			{
				int dmrs2;
				// The native call fills the out variable, and its return code is checked before
				// the value is handed back.
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Dmrs2_Get(Handle, slotIndex, out dmrs2));
				return dmrs2;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_Dmrs2_Set(Handle, slotIndex, value));
			}
		}

		public int ResBlockOffset
		{
			get
			{
				int resBlockOffset;
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_ResBlockOffset_Get(Handle, slotIndex, out resBlockOffset));
				return resBlockOffset;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_ResBlockOffset_Set(Handle, slotIndex, value));
			}
		}

		public int NumberOfResBlocks
		{
			get
			{
				int numOfResBlocks;
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_NumberOfResBlocks_Get(Handle, slotIndex, out numOfResBlocks));
				return numOfResBlocks;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_NumberOfResBlocks_Set(Handle, slotIndex, value));
			}
		}

		public LteTddModulationType ModulationType
		{
			get
			{
				LteTddModulationType modulationType;
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_ModulationType_Get(Handle, slotIndex, out modulationType));
				return modulationType;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Pusch_ModulationType_Set(Handle, slotIndex, value));
			}
		}

	}
	public class LteTddPuschCollection : LteTddBase
	{
		/// <summary>
		/// Cache of created slot wrappers keyed by the boxed int slot index; entries are never
		/// removed, so a wrapper lives as long as this collection.
		/// </summary>
		System.Collections.Hashtable objects = new System.Collections.Hashtable();

		internal LteTddPuschCollection(LteTddBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

		public LteTddPusch this[int slotIndex]
		{
			get
			{
				// Hashtable's indexer yields null for a missing key, which serves as the
				// cache-miss test here.
				LteTddPusch puschSlot = (LteTddPusch)objects[slotIndex];
				if (puschSlot == null)
				{
					// The index is not range-checked; it is stored as given and sent unchanged on
					// each property access. The new wrapper takes this collection as parent and
					// shares its Handle.
					puschSlot = new LteTddPusch(this, Handle, slotIndex);
					objects[slotIndex] = puschSlot;
				}
				return puschSlot;
			}
		}
	}
	public class LteTddPucch : LteTddBase
	{
		private int slotIndex;

		internal LteTddPucch(LteTddBase parent, IntPtr objectHandle, int slotIndex)
			: base(parent, objectHandle)
		{
			this.slotIndex = slotIndex;
		}

		public LteTddPucchFormat Format
		{
			get
			{
				LteTddPucchFormat pucchFormat;
				Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_Format_Get(Handle, slotIndex, out pucchFormat));
				return pucchFormat;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_Format_Set(Handle, slotIndex, value));
			}
		}

		public int ResourceIndex1
		{
			get
			{
				int resIndex1;
				Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_ResourceIndex1_Get(Handle, slotIndex, out resIndex1));
				return resIndex1;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Pucch_ResourceIndex1_Set(Handle, slotIndex, value));
			}
		}
	}
	public class LteTddPucchCollection : LteTddBase
	{
		/// <summary>
		/// Same caching scheme as the PUSCH collection: one wrapper per slot index, created on
		/// first access.
		/// </summary>
		System.Collections.Hashtable objects = new System.Collections.Hashtable();

		internal LteTddPucchCollection(LteTddBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

		public LteTddPucch this[int slotIndex]
		{
			get
			{
				LteTddPucch pucchSlot = (LteTddPucch)objects[slotIndex];
				if (pucchSlot == null)
				{
					// Like the PUSCH indexer, any int is accepted, and the wrapper shares this
					// collection's Handle.
					pucchSlot = new LteTddPucch(this, Handle, slotIndex);
					objects[slotIndex] = pucchSlot;
				}
				return pucchSlot;
			}
		}
	}
	/// <summary>
	/// Unlike the PUSCH and PUCCH wrappers, this has no slot index, so every call addresses the
	/// handle as a whole.
	/// </summary>
	public class LteTddSrs : LteTddBase
	{
		internal LteTddSrs(LteTddBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

		public bool Present
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureLteTddDll_Srs_Present_Get(Handle, out val));
				// Any nonzero result counts as present, so a native value of 1 reads as true just
				// as -1 does.
				if (val == 0)
					return false;
				else
					return true;
			}
			set
			{
				// True is written as -1 rather than 1, so a later read through the getter's
				// nonzero test still yields true.
				Utility.CheckError(Imports.afMeasureLteTddDll_Srs_Present_Set(Handle, value ? -1 : 0));
			}
		}

		public int CyclicShift
		{
			get
			{
				int cyclicShift;
				Utility.CheckError(Imports.afMeasureLteTddDll_Srs_CyclicShift_Get(Handle, out cyclicShift));
				return cyclicShift;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Srs_CyclicShift_Set(Handle, value));
			}
		}

		public int TransmissionComb
		{
			get
			{
				int transmissionComb;
				Utility.CheckError(Imports.afMeasureLteTddDll_Srs_TransmissionComb_Get(Handle, out transmissionComb));
				return transmissionComb;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Srs_TransmissionComb_Set(Handle, value));
			}
		}
	}

	/// <summary>
	/// Has no slot index; it follows the SRS pattern of whole-handle calls with integer-encoded
	/// flags.
	/// </summary>
	public class LteTddPrachConfiguration : LteTddBase
	{
		internal LteTddPrachConfiguration(LteTddBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

		public bool Present
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_Present_Get(Handle, out val));
				if (val == 0)
					return false;
				else
					return true;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_Present_Set(Handle, value ? -1 : 0));
			}
		}

		public bool HighSpeedFlag
		{
			get
			{
				int val;
				// Decoded the same way as Present: 0 is false and every other value is true.
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_HighSpeedFlag_Get(Handle, out val));
				if (val == 0)
					return false;
				else
					return true;
			}
			set
			{
				// Encoded like the other flags, with -1 for true and 0 for false.
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_HighSpeedFlag_Set(Handle, value ? -1 : 0));
			}
		}

		/// <summary>
		/// Passed through as a raw int with no local range check; any rejection can only come
		/// through CheckError.
		/// </summary>
		public int NcsConfiguration
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_NcsConfiguration_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_NcsConfiguration_Set(Handle, value));
			}
		}

		/// <summary>
		/// Raw int passed through unchanged, with errors reported only through CheckError.
		/// </summary>
		public int LogicalRootSequenceNumber
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_LogicalRootSequenceNumber_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureLteTddDll_Prach_LogicalRootSequenceNumber_Set(Handle, value));
			}
		}
	}
}
