/*
 * Supplies the UmtsDownlink test plan structure: the base class gets the XML file name, and the
 * overrides report the plan name and a minimum GUI version of 1.0.0.0.
 */
using System;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.UmtsDownlink
{
    public class TestPlanProvider : Fenmenia.PXI.Maestro.UI.Common.TestPlanStructureProvider
    {
        public TestPlanProvider()
            : base("UmtsDownlinkTestPlanStructure.xml") 
        {
        }

        public override string Name
        {
            get { return "UmtsDownlink"; }
        }

        public override Version MinGUIVersion
        {
            get { return new Version(1, 0, 0, 0); }
        }

    }
}
