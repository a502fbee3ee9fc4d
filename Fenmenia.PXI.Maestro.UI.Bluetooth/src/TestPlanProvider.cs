using System;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.Bluetooth
{
	/// <summary>
	/// Provides the test plan for Bluetooth measurements
	/// </summary>
	public class TestPlanProvider : TestPlanStructureProvider
	{
		#region Constructor
		/// <summary>
		/// The base constructor gets only a file name for the test plan structure, so renaming that
		/// file means changing this string too.
		/// </summary>
		public TestPlanProvider()
			: base("BluetoothTestPlanStructure.xml")
		{
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The application name
		/// </summary>
		public override string Name
		{
			get
			{
				// This exact string is the name the plug-in reports to the GUI.
				return "Bluetooth";
			}
		}

		/// <summary>
		/// The minimum version of MAESTRO GUI this class is in alignment with
		/// </summary>
		public override Version MinGUIVersion
		{
			get
			{
				// Each read parses and returns a new Version object. The string must stay in a
				// form Version can parse, or every read throws.
				return new Version("2.4.7.0");
			}
		}
		#endregion
	}
}
