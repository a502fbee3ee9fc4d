/*
 * Names the WLan test plan structure by giving the base provider a fixed XML file name, and
 * reports the name "WLan" and a minimum GUI version of 1.0.0.0.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.WLan
{
   public class TestPlanProvider : Common.TestPlanStructureProvider
   {
      public TestPlanProvider() : base ( "WLanTestPlanStructure.xml" )
      {
      }

      public override string Name
      {
         get
         {
            return "WLan" ;
         }
      }

      public override Version MinGUIVersion
      {
         get
         {
            return new Version ( "1.0.0.0" ) ;
         }
      }
   }
}
