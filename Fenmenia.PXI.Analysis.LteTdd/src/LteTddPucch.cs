/*
 * Exposes the PUCCH settings of one slot. Every get and set goes straight to the native LTE-TDD
 * object, using the shared handle plus the slot index fixed at construction. Nothing is cached
 * here, and each native status is passed to Utility.CheckError.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
	public class LteTddPucch : LteTddBase
	{
		private int slotIndex;

		internal LteTddPucch(IntPtr objectHandle, int slotIndex) : base(objectHandle)
		{
			this.slotIndex = slotIndex;
		}

		public LteTddPucchFormat Format
		{
			get 
			{
				LteTddPucchFormat format;

				Utility.CheckError(Imports.afLteTddDll_Pucch_Format_Get(Handle, slotIndex, out format));
				return format;
			}
			set 
			{
				Utility.CheckError(Imports.afLteTddDll_Pucch_Format_Set(Handle, slotIndex, value));
			}
		}

		public int ResourceIndex1
		{
			get 
			{
				int resourceIndex1;

				Utility.CheckError(Imports.afLteTddDll_Pucch_ResourceIndex1_Get(Handle, slotIndex, out resourceIndex1));
				return resourceIndex1;
			}
			set 
			{
				Utility.CheckError(Imports.afLteTddDll_Pucch_ResourceIndex1_Set(Handle, slotIndex, value));
			}
		}
	}
}
