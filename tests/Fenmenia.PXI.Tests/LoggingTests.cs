/*
 * Checks a file-backed logger obtained from FenmeniaLogger.GetInstance: repeated calls share one
 * instance until it is disposed, and an entry is written only when its class has a verbosity set
 * at or above the entry's. Every test goes through Logged. Logged points the logger at a fresh
 * temporary file through two environment variables, runs the test body, disposes the logger and
 * returns the file's text.
 */
using System;
using System.IO;
using Fenmenia.PXI.Logging;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	public class LoggingTests
	{
		static string Logged(Action<FenmeniaLogger> write)
		{
			string file = Path.GetTempFileName();
			// Each pair sets one class's verbosity. The ApplicationSpecific entry also covers
			// ApplicationSpecific_7, and an unlisted class such as IQData logs nothing even at
			// Minimum.
			Environment.SetEnvironmentVariable("FENMENIA_PXI_LOG", "DebugOut=Medium,ApplicationSpecific=Low");
			Environment.SetEnvironmentVariable("FENMENIA_PXI_LOG_FILE", file);
			FenmeniaLogger logger = FenmeniaLogger.GetInstance();
			try { write(logger); }
			finally { logger.Dispose(); }
			string text = File.ReadAllText(file);
			File.Delete(file);
			return text;
		}

		[Fact]
		public void OneLoggerPerAssemblyUntilDisposed()
		{
			string text = Logged(logger =>
			{
				Assert.Same(logger, FenmeniaLogger.GetInstance());
				logger.Dispose();
				logger.WriteLogEntry(LogClass.DebugOut, Verbosity.Low, "after dispose");
				FenmeniaLogger next = FenmeniaLogger.GetInstance();
				Assert.NotSame(logger, next);
				next.Dispose();
			});
			Assert.DoesNotContain("after dispose", text);
		}

		[Fact]
		public void WritesOnlyAtOrBelowTheClassVerbosity()
		{
			string text = Logged(logger =>
			{
				logger.WriteLogEntry(LogClass.DebugOut, Verbosity.Low, "low passes");
				logger.WriteLogEntry(LogClass.DebugOut, Verbosity.High, "high dropped");
				logger.WriteLogEntry(LogClass.ApplicationSpecific_7, Verbosity.Low, "family set");
				logger.WriteLogEntry(LogClass.ApplicationSpecific_7, Verbosity.Medium, "above family");
				logger.WriteLogEntry(LogClass.IQData, Verbosity.Minimum, "never set");
				logger.WriteLogEntry("plain message");
			});
			Assert.Contains("[DebugOut] low passes", text);
			Assert.Contains("[ApplicationSpecific_7] family set", text);
			Assert.Contains("[DebugOut] plain message", text);
			Assert.DoesNotContain("high dropped", text);
			Assert.DoesNotContain("above family", text);
			Assert.DoesNotContain("never set", text);
		}
	}
}
