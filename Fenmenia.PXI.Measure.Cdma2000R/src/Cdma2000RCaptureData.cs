/*
 * Wraps a native capture-data object, reached through the handle inherited from Cdma2000RBase. It
 * reads the IQ samples, the centre and sampling frequencies and the correction factor through
 * native calls. Every call passes its status code to Utility.CheckError, so a failed read surfaces
 * there rather than as a returned value. The length getter sizes the buffers that GetIQData hands
 * to the native fill call, while Clear and Save act on the captured data itself.
 */
using System;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
	[ResultClass( ResultClassType.Standard)]	
	public class Cdma2000RCaptureData :  Cdma2000RBase
	{
		#region Constructors and Destructor

		internal Cdma2000RCaptureData(Cdma2000RBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{}

		#endregion

		#region Methods

		[Cdma2000R.Cdma2000RResult( "IQData" )]
		public void GetIQData(out float[] IData, out float[] QData )
		{
			IData = new float[GetIQDataLength()];
            QData = new float[GetIQDataLength()];
			Utility.CheckError( Imports.afMeasureCdma2000RDll_CaptureData_IQData_Get( Handle, IData, QData, IData.Length ) );
		}

		[Cdma2000R.Cdma2000RResult( "IQDataLength" )]
		public int GetIQDataLength()
		{
			int len;
			Utility.CheckError( Imports.afMeasureCdma2000RDll_CaptureData_IQData_GetLength( Handle, out len ) );
			return len;
		}

		#endregion

		#region Properties

		[Cdma2000R.Cdma2000RResult( "CentreFrequency" )]
		public double CentreFrequency
		{
			get
			{
				double hz;
				Utility.CheckError( Imports.afMeasureCdma2000RDll_CaptureData_CentreFrequency_Get( Handle, out hz ) );
				return hz;
			}
		}

		[Cdma2000R.Cdma2000RResult( "SamplingFrequency" )]
		public double SamplingFrequency
		{
			get
			{
				double hz;
				Utility.CheckError( Imports.afMeasureCdma2000RDll_CaptureData_SamplingFrequency_Get( Handle, out hz ) );
				return hz;
			}
		}
        
        [Cdma2000R.Cdma2000RResult("CorrectionFactor")]
        public float CorrectionFactor {
            get {
                float val;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_CaptureData_CorrectionFactor_Get(Handle, out val));
                return val;
            }
        }

		#endregion

		#region Public Functions

		[Cdma2000R.Cdma2000RResult( "Clear", UseResult = false )]
		public void Clear()
		{
			Utility.CheckError( Imports.afMeasureCdma2000RDll_CaptureData_Clear( Handle ) );
		}

		[Cdma2000R.Cdma2000RResult( "Save", UseResult = false )]
		public void Save( string filename )
		{
			Utility.CheckError( Imports.afMeasureCdma2000RDll_CaptureData_Save( Handle, filename ) );
		}

		#endregion
	}
}
