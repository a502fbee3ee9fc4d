using System;
using System.Diagnostics.CodeAnalysis;

namespace Fenmenia.PXI.Measure
{
    #region Event Handler Delegate Signatures

    /// <summary>Raised when a measurement conflict occurs.</summary>
    /// <remarks>
    /// This event is raised when a measurement conflict occurs in the multimeasurement. A conflict occurs when
    /// a measurement parameter cannot be met with regards to the condition of another parameter. 
    /// For example, if you have a measurement running that requires a four second acquisition length
    /// and you turn off the ModAccFreqError measurement, the four second acquisition length may no longer
    /// be needed and can be changed to something smaller.
    /// Use <see cref="Parameters.BaseMultiMeasurement.AutoConflictResolution"/> to control if the measurement automatically resolves the conflict.
    /// </remarks>
    /// <example>
    /// This example demonstrates using the <see cref="WManOfdmaMeasurementConflictHandler"/>.
    /// It outputs a message box if a measurement conflict event occurs and disables
    /// the automatic conflict resolution.
    /// <code>
    /// using System;
    /// using System.Collections.Generic;
    /// using System.Text;
    /// using Fenmenia.PXI.Measure;
    /// using System.Windows.Forms;
    /// 
    /// namespace Test
    /// {
    ///     class Program
    ///     {
    ///         static void Main(string[] args)
    ///         {
    ///             WManOfdma measurement = new WManOfdma("PXI1::0::0::INSTR");
    ///
    ///             // Register for the conflict event
    ///             measurement.MeasurementConflict += new WManOfdmaMeasurementConflictHandler(measurement_MeasurementConflict);
    ///
    ///             // Disable automatic conflict resolution.
    ///             measurement.AutoConflictResolution = false;
    /// 
    ///             MessageBox.Show("Press OK to continue");
    ///             measurement.Dispose();
    ///         }
    ///
    ///         private static void measurement_MeasurementConflict(object sender, WManOfdmaMeasurementConflictEventArgs args)
    ///         {
    ///             MessageBox.Show("Conflict Event: " + args.MeasurementId.ToString() + " - " + args.State.ToString());
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    public delegate void WManOfdmaMeasurementConflictHandler(object sender, WManOfdmaMeasurementConflictEventArgs args);

    /// <summary>Raised when a parameter conflict occurs.</summary>
    /// <remarks>
    /// This event is raised when a parameter conflict occurs. A conflict occurs when
    /// a measurement parameter cannot be met with regards to the condition of another parameter. 
    /// For example, if you turn off the aggregate measurement and turn on the AveragePowerFreq
    /// measurement, the number of averages value will be deactivated since the AveragePowerFreq
    /// only allows 1 average.
    /// Use <see cref="Parameters.BaseMultiMeasurement.AutoConflictResolution"/> to control if the measurement automatically resolves the conflict.
    /// </remarks>
    /// <example>
    /// This example demonstrates using the <see cref="WManOfdmaParameterConflictHandler"/>.
    /// It outputs a message box if a parameter conflict event occurs and disables
    /// the automatic conflict resolution.
    /// <code>
    /// using System;
    /// using System.Collections.Generic;
    /// using System.Text;
    /// using Fenmenia.PXI.Measure;
    /// using System.Windows.Forms;
    /// 
    /// namespace Test
    /// {
    ///     class Program
    ///     {
    ///         static void Main(string[] args)
    ///         {
    ///             WManOfdma measurement = new WManOfdma("PXI1::0::0::INSTR");
    ///
    ///             // Register for the conflict event
    ///             measurement.ParameterConflict += new WManOfdmaParameterConflictHandler(measurement_ParameterConflict);
    ///
    ///             // Disable automatic conflict resolution.
    ///             measurement.AutoConflictResolution = false;
    /// 
    ///             MessageBox.Show("Press OK to continue");
    ///             measurement.Dispose();
    ///         }
    ///
    ///         private static void measurement_ParameterConflict(object sender, WManOfdmaParameterConflictEventArgs args)
    ///         {
    ///             MessageBox.Show("Conflict Event: " + args.ParameterId.ToString() + " - " + args.State.ToString());
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    public delegate void WManOfdmaParameterConflictHandler(object sender, WManOfdmaParameterConflictEventArgs args);

    /// <summary>Raised when a measurement warning occurs.</summary>
    /// <remarks>
    /// This event is raised when a measurement warning occurs.
    /// </remarks>
    /// <example>
    /// This example demonstrates using the <see cref="WManOfdmaWarningHandler"/>.
    /// It outputs a message box if a measurement warning event occurs.
    /// <code>
    /// using System;
    /// using System.Collections.Generic;
    /// using System.Text;
    /// using Fenmenia.PXI.Measure;
    /// using System.Windows.Forms;
    /// 
    /// namespace Test
    /// {
    ///     class Program
    ///     {
    ///         static void Main(string[] args)
    ///         {
    ///             WManOfdma measurement = new WManOfdma("PXI1::0::0::INSTR");
    ///
    ///             // Register for the warning event.
    ///             measurement.Warning += new WManOfdmaWarningHandler(measurement_Warning);
    ///  
    ///             MessageBox.Show("Press OK to continue");
    ///             measurement.Dispose();
    ///         }
    ///
    ///         private static void measurement_Warning(object sender, WManOfdmaWarningEventArgs args)
    ///         {
    ///             MessageBox.Show("Warning Event: " + args.Warning.ToString());
    ///         }
    ///     }
    /// }
    /// </code>
    /// </example>
    public delegate void WManOfdmaWarningHandler(object sender, WManOfdmaWarningEventArgs args);



    #endregion // Event Handler Delegate Signatures
}
