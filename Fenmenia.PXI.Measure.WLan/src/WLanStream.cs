using System;


namespace Fenmenia.PXI.Measure
{
	using ResultClassAttribute = Common.Private.ResultClassAttribute;
	using ResultClassType = Common.Private.ResultClassType;
	using ResultIndexAttribute = Common.Private.ResultIndexAttribute;
	using ResultType = Common.ResultType;
	using WLanResultAttribute = WLan.WLanResultAttribute;

    /// <summary>
    /// 802.11 A/B/G/J/P WLan Modulation Accuracy measurement results, per analysed data stream (only one stream
    /// is supported when not using MIMO, but up to 4 individual streams are analysed when MIMO is used)
    /// </summary>
	[ResultClass(ResultClassType.Standard)]
	public class WLanStream: WLanBase
	{
		/// <summary>
		/// Zero-based index of the analysed data stream; every native call below passes it so that
		/// one shared native handle can serve all streams.
		/// </summary>
		private int stream;

		/// <summary>
		/// Only the collection indexer creates these, reusing its own native handle and varying
		/// only the stream index.
		/// </summary>
		internal WLanStream(WLanBase parent, IntPtr objectHandle, int stream): base (parent, objectHandle)
		{
			this.stream = stream;
		}

		/// <summary>
		/// RMS EVM value
		/// </summary>
		[WLanResult("EvmRms", WLanMeasId.StreamEvmRms, false)]
		public float EvmRms
		{
			get
			{
				float val;
				// Utility.CheckError turns a failing native status into an exception, so no value
				// is returned when the native call fails.
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmRms_Get(Handle, stream, out val));
				return val;
			}
		}

        /// <summary>
        /// RMS EVM selected component value
        /// </summary>
        /// <param name="type">Mean, min, max or std dev value</param>
		[WLanResult("EvmRms", WLanMeasId.StreamEvmRms, true)]
		public float GetEvmRms(ResultType type)
		{
			float val;
			// Same stream value as EvmRms, but the native side reduces it to the statistic named
			// by type.
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmRms_GetValue(Handle, type, stream, out val));
			return val;
		}

		/// <summary>
		/// EVM measured only over the data carriers
		/// </summary>
		[WLanResult("EvmDataCarriers", WLanMeasId.StreamEvmDataCarriers, false)]
		public float EvmDataCarriers
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmDataCarriers_Get(Handle, stream, out val));
				return val;
			}
		}

        /// <summary>
        /// EVM measured only over the data carriers selected component value
        /// </summary>
        /// <param name="type">Mean, min, max or std dev value</param>
		[WLanResult("EvmDataCarriers", WLanMeasId.StreamEvmDataCarriers, true)]
		public float GetEvmDataCarriers(ResultType type)
		{
			float val;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmDataCarriers_GetValue(Handle, type, stream, out val));
			return val;
		}

		/// <summary>
		/// EVM measured only over the pilot carriers
		/// </summary>
		[WLanResult("EvmPilotCarriers", WLanMeasId.StreamEvmPilotCarriers, false)]
		public float EvmPilotCarriers
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmPilotCarriers_Get(Handle, stream, out val));
				return val;
			}
		}

        /// <summary>
        /// EVM measured only over the pilot carriers selected component value
        /// </summary>
        /// <param name="type">Mean, min, max or std dev value</param>
		[WLanResult("EvmPilotCarriers", WLanMeasId.StreamEvmPilotCarriers, true)]
		public float GetEvmPilotCarriers(ResultType type)
		{
			float val;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmPilotCarriers_GetValue(Handle, type, stream, out val));
			return val;
		}

		/// <summary>
		/// Raw modulation error rms
		/// </summary>
		[WLanResult("RceRms", WLanMeasId.StreamRceRms, false)]
		public float RceRms
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_RceRms_Get(Handle, stream, out val));
				return val;
			}
		}

        /// <summary>
        /// Raw modulation error rms selected component value
        /// </summary>
        /// <param name="type">Mean, min, max or std dev value</param>
		[WLanResult("RceRms", WLanMeasId.StreamRceRms, true)]
		public float GetRceRms(ResultType type)
		{
			float val;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_RceRms_GetValue(Handle, type, stream, out val));
			return val;
		}

 		/// <summary>
		/// RCE measured only over the data carriers
		/// </summary>
		[WLanResult("RceDataCarriers", WLanMeasId.StreamRceDataCarriers, false)]
		public float RceDataCarriers
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_RceDataCarriers_Get(Handle, stream, out val));
				return val;
			}
		}

        /// <summary>
        /// RCE measured only over the data carriers selected component value
        /// </summary>
        /// <param name="type">Mean, min, max or std dev value</param>
		[WLanResult("RceDataCarriers", WLanMeasId.StreamRceDataCarriers, true)]
		public float GetRceDataCarriers(ResultType type)
		{
			float val;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_RceDataCarriers_GetValue(Handle, type, stream, out val));
			return val;
		}

		/// <summary>
		/// RCE measured only over the pilot carriers
		/// </summary>
		[WLanResult("RcePilotCarriers", WLanMeasId.StreamRcePilotCarriers, false)]
		public float RcePilotCarriers
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureWLanDll_Stream_RcePilotCarriers_Get(Handle, stream, out val));
				return val;
			}
		}

        /// <summary>
        /// RCE measured only over the pilot carriers selected component value
        /// </summary>
        /// <param name="type">Mean, min, max or std dev value</param>
		[WLanResult("RcePilotCarriers", WLanMeasId.StreamRcePilotCarriers, true)]
		public float GetRcePilotCarriers(ResultType type)
		{
			float val;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_RcePilotCarriers_GetValue(Handle, type, stream, out val));
			return val;
		}

		/// <summary>
		/// EVM measurement of individual carrier vs. carrier
		/// </summary>
		[WLanResult("EvmVsCarrier", WLanMeasId.StreamEvmVsCarrier, false, Trace=true)]
		public Common.TraceData GetEvmVsCarrierTrace()
		{
			int len;
			// The length is asked for first so both arrays can be sized to exactly what the native
			// side will write; the second call gets the same length as its buffer size.
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmVsCarrier_GetTraceLength(Handle, stream, out len));
			// If the native side reports zero points, these arrays are empty and an empty trace is
			// returned.
			double[] x = new double[len];
			double[] y = new double[len];
			// The native call fills x and y in place, so both arrays must stay at least len long.
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmVsCarrier_GetTrace(Handle, stream, x, y, len));
			return new Common.TraceData(x, y);
		}

		/// <summary>
		/// EVM RMS measurement of individual carrier vs. carrier
		/// </summary>
		[WLanResult("EvmRmsVsCarrier", WLanMeasId.StreamEvmRmsVsCarrier, false, Trace=true)]
		public Common.TraceData GetEvmRmsVsCarrierTrace()
		{
			int len;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTraceLength(Handle, stream, out len));
			double[] x = new double[len];
			double[] y = new double[len];
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTrace(Handle, stream, x, y, len));
			return new Common.TraceData(x, y);
		}

		/// <summary>
		/// EVM RMS measurement of individual carrier vs. carrier.  Trace selected component
		/// </summary>
		[WLanResult("EvmRmsVsCarrier", WLanMeasId.StreamEvmRmsVsCarrier, true, Trace=true)]
		public Common.TraceData GetEvmRmsVsCarrierTrace(ResultType resultType)
		{
			int len;
			// The statistic-selected trace is sized from the same length query as the plain
			// EvmRmsVsCarrier trace.
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTraceLength(Handle, stream, out len));
			double[] x = new double[len];
			double[] y = new double[len];
			// Only this call takes the ResultType, so the statistic changes the values but not the
			// number of points.
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTraceValue(Handle, resultType, stream, x, y, len));
			return new Common.TraceData(x, y);
		}

		/// <summary>
		/// EVM measurement of individual symbol vs. symbol
		/// </summary>
		[WLanResult("EvmVsSymbol", WLanMeasId.StreamEvmVsSymbol, false, Trace=true)]
		public Common.TraceData GetEvmVsSymbolTrace()
		{
			int len;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmVsSymbol_GetTraceLength(Handle, stream, out len));
			double[] x = new double[len];
			double[] y = new double[len];
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_EvmVsSymbol_GetTrace(Handle, stream, x, y, len));
			return new Common.TraceData(x, y);
		}

		/// <summary>
		/// Constellation measurement - captured data (means not just estimated
		/// constellation points from data, but data at sampling instants including
		/// intersymbol points captured from excursions between symbols).  This
		/// provides a good visual indication of any intersymbol interference
		/// at the waveform (or Tx) level.
		/// </summary>
		[WLanResult("Constellation", WLanMeasId.StreamConstellation, false, Trace=true)]
		public Common.TraceData GetConstellationTrace()
		{
			int len;
			// Constellation points are returned as two parallel arrays, x and y, of the same
			// length.
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_Constellation_GetTraceLength(Handle, stream, out len));
			double[] x = new double[len];
			double[] y = new double[len];
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_Constellation_GetTrace(Handle, stream, x, y, len));
			return new Common.TraceData(x, y);
		}

		/// <summary>
		/// Ideal constellation measurement (estimated from data and then reconstructed
		/// with perfect geometry)
		/// </summary>
		[WLanResult("ReferenceConstellation", WLanMeasId.StreamReferenceConstellation, false, Trace=true)]
		public Common.TraceData GetReferenceConstellationTrace()
		{
			int len;
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_ReferenceConstellation_GetTraceLength(Handle, stream, out len));
			double[] x = new double[len];
			double[] y = new double[len];
			Utility.CheckError(Imports.afMeasureWLanDll_Stream_ReferenceConstellation_GetTrace(Handle, stream, x, y, len));
			return new Common.TraceData(x, y);
		}
	}


    /// <summary>
    /// Collection of <see cref="WLanStream">WLanStream</see> objects, one per analysed data stream
    /// </summary>
	[ResultIndex(typeof(int), MinValue="0", Count="MIMONumStreamsAnalysed")]
	public class WLanStreamCollection: WLanBase
	{
        /// <summary>
        /// Private hashtable holding existing indexed objects of this collection
        /// </summary>
		private System.Collections.Hashtable objects = new System.Collections.Hashtable();

		/// <summary>
		/// No state of its own besides the cache; each stream object reuses this collection's
		/// native handle.
		/// </summary>
		internal WLanStreamCollection(WLanBase parent, IntPtr objectHandle): base (parent, objectHandle)
		{
		}

        /// <summary>
        /// gets the stream object for a specified index
        /// </summary>
        /// <param name="stream">Analysed data stream index (starting at zero)</param>
		public WLanStream this[int stream]
		{
			get
			{
				// Hashtable returns null for a missing key, so an index not seen before falls
				// through to the creation branch.
				WLanStream stream_object = (WLanStream) objects[stream];
				if (stream_object == null)
				{
					// The index is not range-checked here; a stream beyond the analysed count only
					// fails when a result is read from the native driver.
					stream_object = new WLanStream(this, Handle, stream);
					// The object is cached so repeated indexing returns the same instance for a
					// given stream.
					objects[stream] = stream_object;
				}
				return stream_object;
			}
		}
	}

}
