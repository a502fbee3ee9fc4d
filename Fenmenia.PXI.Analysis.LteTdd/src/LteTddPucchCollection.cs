using System;
using System.Collections;

namespace Fenmenia.PXI.Analysis
{
	public class LteTddPucchCollection : LteTddBase
	{
		// Hashtable of LteTddPucch objects that are loaded.
		// They are lazy loaded. When you access the indexer for a slot and its object is not already
		// loaded, the object will be loaded
		private Hashtable objects = new Hashtable();

		internal LteTddPucchCollection(IntPtr objectHandle) : base(objectHandle)
		{
		}

		public LteTddPucch this[int slotIndex]
		{
			// One wrapper per slot index is kept, so repeated reads of the same slot return the
			// same object.
			get 
			{
				// The Hashtable cast yields null for an unseen slot, which triggers creation; the
				// index is not validated here.
				LteTddPucch pucch = (LteTddPucch)objects[slotIndex];
				if (pucch == null)
				{
					pucch = new LteTddPucch(Handle, slotIndex);
					objects[slotIndex] = pucch;
				}

				return pucch;
			}
		}
	}
}
