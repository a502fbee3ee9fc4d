// Stand-in for the maker's instrument SDK (Fenmenia.PXI.Components.Common), which is not to be had:
// only the handle interfaces that the Measure libraries call, and a plain class for the instruments
// that the example assigns. It is not the maker's code; the handle it holds means whatever the
// native stand-in makes of it (a non-zero handle counts as an assigned instrument).
using System;

namespace Fenmenia.PXI.Components.Common
{
	public interface IDigitizerHandle { IntPtr GetHandle(); }

	public interface ISigGenHandle { IntPtr GetHandle(); }

	public interface ICombinerHandle { IntPtr GetHandle(); }

	public interface IMacHandle { IntPtr GetHandle(); }

	/// <summary>A stand-in digitizer: holds the handle it was made with.</summary>
	public class Digitizer : IDigitizerHandle
	{
		private readonly IntPtr handle;
		public Digitizer(IntPtr handle) { this.handle = handle; }
		public IntPtr GetHandle() { return handle; }
	}

	/// <summary>A stand-in signal generator: holds the handle it was made with.</summary>
	public class SigGen : ISigGenHandle
	{
		private readonly IntPtr handle;
		public SigGen(IntPtr handle) { this.handle = handle; }
		public IntPtr GetHandle() { return handle; }
	}
}
