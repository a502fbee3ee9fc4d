using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{	
	/// <summary>
	/// Internal delegate used for C function pointers.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Winapi)]	
	internal delegate void afMeasureFST_DUTControl_Handler_t(IntPtr userData, int mode);	
}
