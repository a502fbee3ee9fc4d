/*
 * Parses a Verbosity from the first argument, defaulting to Minimum, and writes each later
 * argument as one DebugOut entry. It then disposes the logger and reports the count.
 */
using System;
using Fenmenia.PXI.Logging;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>logging &lt;Verbosity&gt; message...: writes each message as a DebugOut entry.</summary>
		[Command("logging")]
		static void Logging(string[] args)
		{
			// An unknown or wrongly cased name makes Enum.Parse throw; Main prints the error and
			// exits with 2.
			Verbosity verbosity = (Verbosity)Enum.Parse(typeof(Verbosity), args.Length > 0 ? args[0] : "Minimum");
			FenmeniaLogger logger = FenmeniaLogger.GetInstance();
			for (int k = 1; k < args.Length; k++)
				logger.WriteLogEntry(LogClass.DebugOut, verbosity, args[k]);
			logger.Dispose();
			// With no arguments, args.Length - 1 would be -1, so Math.Max clamps the count to 0.
			Console.WriteLine("wrote {0} message(s) at {1}", Math.Max(0, args.Length - 1), verbosity);
		}
	}
}
