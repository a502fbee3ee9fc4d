using System;

namespace Fenmenia.PXI.Tests
{
	/// <summary>Signals the tests feed to the analysers.</summary>
	static class Signals
	{
		/// <summary>A complex tone of the given mean power (dB) over n samples.</summary>
		public static void Tone(int n, double powerDb, out float[] i, out float[] q)
		{
			double a = Math.Sqrt(Math.Pow(10, powerDb / 10));
			i = new float[n];
			q = new float[n];
			for (int k = 0; k < n; k++)
			{
				i[k] = (float)(a * Math.Cos(2 * Math.PI * k / 16));
				q[k] = (float)(a * Math.Sin(2 * Math.PI * k / 16));
			}
		}
	}

	/// <summary>
	/// Runs code in a fresh AppDomain, where a library's one-time DLL load (path and version check)
	/// has not happened yet. The action must capture nothing. The library's and xunit's exceptions
	/// are not serializable, so a failure inside comes back as an Exception carrying its type and text.
	/// </summary>
	static class Isolated
	{
		[Serializable]
		sealed class Runner
		{
			public CrossAppDomainDelegate Action;
			public void Run()
			{
				try { Action(); }
				catch (Exception e) { throw new Exception(e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace); }
			}
		}

		// Mono creates and unloads application domains safely only one at a time.
		static readonly object oneAtATime = new object();

		public static void Run(CrossAppDomainDelegate action)
		{
			lock (oneAtATime)
			{
				var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ShadowCopyFiles = "false" };
				AppDomain domain = AppDomain.CreateDomain("isolated", null, setup);
				try { domain.DoCallBack(new Runner { Action = action }.Run); }
				finally { AppDomain.Unload(domain); }
			}
		}
	}
}
