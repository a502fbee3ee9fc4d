/*
 * Creates the TestPlanProvider of four Maestro UI plug-ins. For each one, it prints its Name and
 * MinGUIVersion, followed by its embedded test-plan definition read as text.
 */
using System;
using System.IO;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>plugins: creates each Maestro UI plug-in's TestPlanProvider and prints its Name, MinGUIVersion and definition.</summary>
		[Command("plugins")]
		static void Plugins(string[] args)
		{
			var providers = new TestPlanStructureProvider[]
			{
				new Fenmenia.PXI.Maestro.UI.Bluetooth.TestPlanProvider(),
				new Fenmenia.PXI.Maestro.UI.UmtsDownlink.TestPlanProvider(),
				new Fenmenia.PXI.Maestro.UI.WLan.TestPlanProvider(),
				new Fenmenia.PXI.Maestro.UI.LteUplink.TestPlanProvider(),
			};
			foreach (TestPlanStructureProvider provider in providers)
			{
				Console.WriteLine("{0} (MinGUIVersion {1}):", provider.Name, provider.MinGUIVersion);
				// Disposing the StreamReader also closes the EmbeddedTestPlanDefinition stream it
				// wraps.
				using (var reader = new StreamReader(provider.EmbeddedTestPlanDefinition))
					Console.WriteLine(reader.ReadToEnd());
			}
		}
	}
}
