namespace Fenmenia.PXI.Analysis {
	using System;
	using Fenmenia.PXI.Analysis.Common;

	/// <summary>
	/// This class is a view of one PUSCH, found by its slot index on a shared engine handle. Every
	/// property call passes slotIndex, so the view holds no channel data of its own.
	/// </summary>
	public class LteTddPusch : LteTddBase {
		int slotIndex;
		internal LteTddPusch(IntPtr objectHandle, int slotIndex) : base(objectHandle) {
			this.slotIndex = slotIndex;
		}


	/// <summary>
	/// Start allocation position for PUSCH, zero based.
	/// </summary>
	public int ResourceBlockOffset {
		get {
			int returnValue;
			Utility.CheckError(Imports.afLteTddDll_Pusch_ResourceBlockOffset_Get(Handle, slotIndex, out returnValue));
			return returnValue;
		}
		set {
			Utility.CheckError(Imports.afLteTddDll_Pusch_ResourceBlockOffset_Set(Handle, slotIndex, value));
		}
	}



	/// <summary>
	/// Number of resource blocks allocated on PUSCH
	/// </summary>
	public int NumResourceBlocks {
		get {
			int returnValue;
			Utility.CheckError(Imports.afLteTddDll_Pusch_NumResourceBlocks_Get(Handle, slotIndex, out returnValue));
			return returnValue;
		}
		set {
			Utility.CheckError(Imports.afLteTddDll_Pusch_NumResourceBlocks_Set(Handle, slotIndex, value));
		}
	}



	/// <summary>
	/// Modulation type of PUSCH
	/// </summary>
	public LteModType ModulationType {
		get {
			LteModType returnValue;
			Utility.CheckError(Imports.afLteTddDll_Pusch_ModulationType_Get(Handle, slotIndex, out returnValue));
			return returnValue;
		}
		set {
			Utility.CheckError(Imports.afLteTddDll_Pusch_ModulationType_Set(Handle, slotIndex, value));
		}
	}



	/// <summary>
	/// The DMRS physical layer 2. For TS25.141 compliance this is set to zero only.
	/// Takes integer in the range 0 to 99. Valid only for dynamic-scheduling.
	/// </summary>
	public int Dmrs2 {
		get {
			int returnValue;
			Utility.CheckError(Imports.afLteTddDll_Pusch_Dmrs2_Get(Handle, slotIndex, out returnValue));
			return returnValue;
		}
		set {
			Utility.CheckError(Imports.afLteTddDll_Pusch_Dmrs2_Set(Handle, slotIndex, value));
		}
	}
	}
	public class LteTddPuschCollection : LteTddBase {
		/// <summary>
		/// This caches one wrapper per slot index. The Hashtable keys are boxed ints, so a lookup
		/// with the same slot index finds the same entry.
		/// </summary>
		System.Collections.Hashtable objects = new System.Collections.Hashtable();
		internal LteTddPuschCollection(IntPtr objectHandle) : base(objectHandle) { } 

		public LteTddPusch this[int slotIndex] {
			get {
				// A Hashtable returns null for a missing key. The cast to LteTddPusch accepts
				// null, so the first access for a slot reaches the creation branch below.
				LteTddPusch p = (LteTddPusch)objects[slotIndex];
				if (p == null) {
					// A wrapper is created for any slot index asked for, without a check. Whether
					// a PUSCH actually exists on that slot is only found out when the engine calls
					// in its properties are checked.
					p = new LteTddPusch(Handle, slotIndex);
					objects[slotIndex] = p;
				}
				return p;
			}
		}
	}
}
