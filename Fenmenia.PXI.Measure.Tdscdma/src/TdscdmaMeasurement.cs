namespace Fenmenia.PXI.Measure
{
	using System;

	///<summary>
	///The class representing the Tdscdma measurement object
	///</summary>
	public class TdscdmaMeasurement : TdscdmaBase
	{
		///<summary>
		///TdscdmaMeasurement constructor
		///</summary>
		///<param name="parent">Parent object of type TdscdmaMeasurement</param>
		///<param name="objectHandle">Handle to the Tdscdma measurement object.</param>
		internal TdscdmaMeasurement(TdscdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

		///<summary>
		///Gets whether a parameter on the measurement is valid and will run successfully.
		///</summary>
		///<param name="paramId">Which parameter to query.</param>
		///<returns>Whether the parameter setting would allow the measurement to run. True enables to run, false the measurement is invalid.</returns>
		public bool GetParameterValidity(TdscdmaParamId paramId)
		{
			// The engine reports validity as an int. Any non-zero value means valid.
			int validity;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetParamValidity(Handle, paramId, out validity));
			return (validity != 0);
		}

		///<summary>
		///Gets the parameter conflicts for a TDSCDMA measurement parameter. If the measurement is invalid there will be a list
		///of parameter conflicts for each parameter that has made it invalid. This method will return all conflicts for
		///one of those parameters.
		///</summary>
		///<param name="paramId">The parameter to check conflicts for.</param>
		///<returns>All the current conflicts for this parameter.</returns>
		public int[] GetParameterConflicts(TdscdmaParamId paramId)
		{
			int numConflicts;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetParamNumConflicts(Handle, paramId, out numConflicts));
			// A count of zero yields an empty array rather than null. A negative count throws when
			// the array is allocated.
			int[] conflicts = new int[numConflicts];
			int num;
			// num receives the count the engine actually wrote, but it is not used. If num is
			// smaller than the array, the trailing entries stay 0.
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetParamConflicts(Handle, paramId, conflicts, numConflicts, out num));
			return conflicts;
		}

		/// <summary>
		/// Maps each parameter id, boxed as an int key, to the combined delegate for that id. The
		/// ids are boxed as int both here and in OnParamConflict, which receives the id from the
		/// native side as an int, so the two lookups hit the same key. Storing the enum value as
		/// the key instead would make every lookup miss.
		/// </summary>
		private System.Collections.Hashtable paramEvents = new System.Collections.Hashtable();
		/// <summary>
		/// One delegate instance is shared by every callback registration on this object. It is
		/// kept in a field so the garbage collector keeps it alive for as long as the native engine
		/// may call back through it.
		/// </summary>
		afMeasure_Conflict_Handler_t paramConflictHandler = null;
		/// <summary>
		/// Chains the handler onto the id's delegate and registers the native callback only when
		/// the first handler arrives for that id. Later handlers are raised through the same native
		/// callback.
		/// </summary>
		void AddParamHandler(TdscdmaParamId id, TdscdmaParameterConflictHandler handler)
		{
			// The delegate is created lazily. Either Add or Remove may be the first call, so both
			// create it.
			if (paramConflictHandler == null)
			{
				paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
			}
			TdscdmaParameterConflictHandler ev = (TdscdmaParameterConflictHandler) paramEvents[(int) id];
			// Captured before the += so we know whether a native callback already exists for this
			// id. A missing Hashtable entry reads as null, which counts as "not installed".
			bool installed = (ev != null);
			ev += handler;
			paramEvents[(int) id] = ev;
			// Install happens after the table is updated. If the native side calls back at once,
			// OnParamConflict already finds the new handler.
			if (!installed)
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
			}
		}
		/// <summary>
		/// Unchains the handler. The native callback is removed only once no handler remains for
		/// the id.
		/// </summary>
		void RemoveParamHandler(TdscdmaParamId id, TdscdmaParameterConflictHandler handler)
		{
			if (paramConflictHandler == null)
			{
				paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);
			}
			TdscdmaParameterConflictHandler ev = (TdscdmaParameterConflictHandler) paramEvents[(int) id];
			// Removing a handler that was never added leaves the delegate unchanged. Removing from
			// a null entry leaves it null.
			ev -= handler;
			paramEvents[(int) id] = ev;
			// When ev is null, the native remove is called. This also happens when the id never
			// had a callback installed and the handler being removed was never added.
			if (ev == null)
			{
				// The same shared delegate instance passed at install time is passed here.
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RemoveParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
			}
		}

		///<summary>
		/// Event for when a parameter conflict occurs. Any of the TDSCDMA Parameters may have these events attached to them.
		///</summary>
		public event TdscdmaParameterConflictHandler ParameterConflict
		{
			add
			{
				// Attaching to the event subscribes the handler to every parameter id. The first
				// subscription therefore makes one native install call per non-negative id.
				foreach (TdscdmaParamId id in Enum.GetValues(typeof(TdscdmaParamId)))
				{
					// Negative enum values are skipped and never get a callback.
					if (((int)id) >= 0)
					{
						AddParamHandler(id, value);
					}
				}
			}
			remove
			{
				// This mirrors add: the handler is removed from each non-negative id. An id that
				// was subscribed one at a time, and that still has other handlers, keeps its
				// native callback.
				foreach (TdscdmaParamId id in Enum.GetValues(typeof(TdscdmaParamId)))
				{
					if (((int)id) >= 0)
					{
						RemoveParamHandler(id, value);
					}
				}
			}
		}

		///<summary>
		///Method to add a single parameter conflict event handler.
		///</summary>
		///<param name="id">Which parameter to attach the handler to.</param>
		///<param name="handler">Handler to add for the specified event.</param>
		public void AddParameterConflictHandler(TdscdmaParamId id, TdscdmaParameterConflictHandler handler)
		{
			AddParamHandler(id, handler);
		}

		///<summary>
		///Method to remove a single parameter conflict event handler.
		///</summary>
		///<param name="id">Which parameter to remove the handler from.</param>
		///<param name="handler">Handler to remove for the specified event.</param>
		public void RemoveParameterConflictHandler(TdscdmaParamId id, TdscdmaParameterConflictHandler handler)
		{
			RemoveParamHandler(id, handler);
		}

		// Internal handler for calling the clients handlers
		private void OnParamConflict(IntPtr userData, int paramId, int state)
		{
			// The delegate is read into a local so the null check and the call both use the same
			// instance.
			TdscdmaParameterConflictHandler handler = (TdscdmaParameterConflictHandler) paramEvents[paramId];
			if (handler != null)
			{
				// A non-zero state is reported as true. userData is handed back to the caller as
				// it was registered, which is null for callbacks installed by this class.
				handler(this,
					new TdscdmaParameterConflictEventArgs((TdscdmaParamId) paramId, (state != 0), ConvertIntPtrToUserObject(userData)));
			}
		}

		///<summary>
		///Gets whether a tdscdma measurement is valid and will run successfully.
		///</summary>
		///<param name="measId">Which measurement to query.</param>
		///<returns>Whether the parameter setting would allow the measurement to run. True enables to run, false the measurement is invalid.</returns>
		public bool GetMeasurementValidity(TdscdmaMeasId measId)
		{
			int validity;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetMeasValidity(Handle, measId, out validity));
			return (validity != 0);
		}

		///<summary>
		///Gets the parameter conflicts for a TDSCDMA measurement. If the measurement is invalid there will be a list
		///of parameter conflicts for each parameter that has made it invalid. This method will return all conflicts for
		///one of those parameters.
		///</summary>
		///<returns>Parameter List of all conflicts for the measurement.</returns>
		public int[] GetMeasurementConflicts(TdscdmaMeasId measId)
		{
			int numConflicts;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetMeasNumConflicts(Handle, measId, out numConflicts));
			int[] conflicts = new int[numConflicts];
			int num;
			// num is ignored here as well. The length of the returned array is always the count
			// from the first call.
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetMeasConflicts(Handle, measId, conflicts, numConflicts, out num));
			return conflicts;
		}

		/// <summary>
		/// Created lazily by SlotMaxUsersK and then reused, so every access returns the same
		/// wrapper.
		/// </summary>
		TdscdmaMeasurement.Slot_MaxUsersKCollection m_slot_MaxUsersK = null;

		/// <summary>
		/// Kept separate from paramEvents, because measurement ids and parameter ids may share the
		/// same integer values.
		/// </summary>
		private System.Collections.Hashtable measEvents = new System.Collections.Hashtable();
		/// <summary>
		/// Held in a field for the same reason as paramConflictHandler. The native side holds this
		/// delegate while any measurement callback is installed.
		/// </summary>
		afMeasure_Conflict_Handler_t measConflictHandler = null;
		/// <summary>
		/// Same install-on-first-handler scheme as AddParamHandler, applied to measurement ids.
		/// </summary>
		void AddMeasHandler(TdscdmaMeasId id, TdscdmaMeasurementConflictHandler handler)
		{
			if (measConflictHandler == null)
			{
				measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
			}
			TdscdmaMeasurementConflictHandler ev = (TdscdmaMeasurementConflictHandler) measEvents[(int) id];
			bool installed = (ev != null);
			ev += handler;
			measEvents[(int) id] = ev;
			if (!installed)
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
			}
		}
		/// <summary>
		/// Same remove-on-last-handler scheme as RemoveParamHandler.
		/// </summary>
		void RemoveMeasHandler(TdscdmaMeasId id, TdscdmaMeasurementConflictHandler handler)
		{
			if (measConflictHandler == null)
			{
				measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);
			}
			TdscdmaMeasurementConflictHandler ev = (TdscdmaMeasurementConflictHandler) measEvents[(int) id];
			ev -= handler;
			measEvents[(int) id] = ev;
			if (ev == null)
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RemoveMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
			}
		}

		///<summary>
		/// Event for when a measurement conflict occurs. Any of the TDSCDMA Measurements may have these events attached to them.
		///</summary>
		public event TdscdmaMeasurementConflictHandler MeasurementConflict
		{
			add
			{
				// Subscribes the handler to every non-negative measurement id, with one native
				// install per id that had no handler yet.
				foreach (TdscdmaMeasId id in Enum.GetValues(typeof(TdscdmaMeasId)))
				{
					if (((int)id) >= 0)
					{
						AddMeasHandler(id, value);
					}
				}
			}
			remove
			{
				foreach (TdscdmaMeasId id in Enum.GetValues(typeof(TdscdmaMeasId)))
				{
					if (((int)id) >= 0)
					{
						RemoveMeasHandler(id, value);
					}
				}
			}
		}

		///<summary>
		///Method to add a single measurment conflict event handler.
		///</summary>
		///<param name="id">Which parameter to attach the handler to.</param>
		///<param name="handler">Handler to add for the specified event.</param>
		public void AddMeasurementConflictHandler(TdscdmaMeasId id, TdscdmaMeasurementConflictHandler handler)
		{
			AddMeasHandler(id, handler);
		}

		///<summary>
		///Method to remove a single measurment conflict event handler.
		///</summary>
		///<param name="id">Which parameter to remove the handler from.</param>
		///<param name="handler">Handler to remove from the specified event.</param>
		public void RemoveMeasurementConflictHandler(TdscdmaMeasId id, TdscdmaMeasurementConflictHandler handler)
		{
			RemoveMeasHandler(id, handler);
		}

		// Internal handler for calling the clients handlers
		private void OnMeasConflict(IntPtr userData, int measId, int state)
		{
			// measId comes from the native side as an int, which matches the boxed-int keys stored
			// by AddMeasHandler.
			TdscdmaMeasurementConflictHandler handler = (TdscdmaMeasurementConflictHandler) measEvents[measId];
			if (handler != null)
			{
				handler(this,
					new TdscdmaMeasurementConflictEventArgs((TdscdmaMeasId) measId, (state != 0), ConvertIntPtrToUserObject(userData)));
			}
		}

		///<summary>
		///Gets the list of parameters associated with a particular conflict on a Tdscdma measurement.
		///</summary>
		///<param name="conflictId">The conflict ID to get the associated parameters for</param>
		///<returns>The parameters Ids</returns>
		public TdscdmaParamId[] GetParametersAssociatedWithConflict(int conflictId)
		{
			int numparams;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numparams));
			// The array is sized from the first call. The engine then writes the enum values into
			// it directly as ints.
			TdscdmaParamId[] paramIds = new TdscdmaParamId[numparams];
			int num;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetParamsAssociatedWithConflict(Handle, conflictId, paramIds, numparams, out num));
			return paramIds;
		}

		///<summary>
		///Sets the Tdscdma measurement object state. When this value is undefined the measurement runs
		///in the mode prescribed by the TDSCDMA standard.
		///</summary>
		///<param name="measId">Which measurement to configure.</param>
		///<param name="state">state of the measurement</param>
		public void SetEnabled(TdscdmaMeasId measId, bool state)
		{
            // true is passed as -1, which has all bits set, and false as 0. Every boolean setter
            // in this class uses the same encoding, while the getters treat any non-zero value as
            // true.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_Enabled_Set(Handle, measId, state ? -1: 0));
		}

		///<summary>
		///Gets a Tdscdma measurement object state.
		///</summary>
		///<param name="measId">Which measurement to query.</param>
		///<returns>state of the measurement</returns>
		public bool GetEnabled(TdscdmaMeasId measId)
		{
			int state;
            Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_Enabled_Get(Handle, measId, out state));
			return (state != 0);
		}

		///<summary>
		///Sets the Tdscdma measurement object result types. When this valuea are undefined the
		/// measurement runs in the mode prescribed by the TDSCDMA standard.
		///</summary>
		///<param name="measId">Which measurement to configure.</param>
		///<param name="resultTypes">Result types value to set.</param>
		public void SetResultTypes(TdscdmaMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_ResultTypes_Set(Handle, measId, resultTypes));
		}

		///<summary>
		///Gets a Tdscdma measurement object result types.
		///</summary>
		///<param name="measId">Which measurement to query.</param>
		///<returns>ResultType of this measurement.</returns>
		public Fenmenia.PXI.Measure.Common.ResultType GetResultTypes(TdscdmaMeasId measId)
		{
			Fenmenia.PXI.Measure.Common.ResultType resultTypes;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_ResultTypes_Get(Handle, measId, out resultTypes));
			return resultTypes;
		}

		///<summary>
		///Sets the Tdscdma measurement object maximum iteration count. 
		///When this value is undefined the
		///measurement runs in the mode prescribed by the TDSCDMA standard.
		///</summary>
		///<param name="measId">Which measurement to configure.</param>
		///<param name="resultTypes">Result types value to set.</param>
		///<param name="count">Maximum number of iterations for a set of results. A set will contain as a maximum, 
		///one result type.</param>
		public void SetMaxIterationCount(TdscdmaMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, int count)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
		}

		///<summary>
		///Gets a Tdscdma measurement object maximum iteration count.
		///</summary>
		///<param name="measId">Which measurement to configure.</param>
		///<param name="resultType">Result type to configure. A single result type must be 
		///explicity specified, if more than one result is selected this operation will 
		///result in an error.</param>
		///<returns>The maximum iteration count for a result set. A set will contain as a maximum, 
		///one result type.</returns>
		public int GetMaxIterationCount(TdscdmaMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultType)
		{
			int maxCount;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_MaxIterationCount_Get(Handle, measId, resultType, out maxCount));
			return maxCount;
		}

		///<summary>
		///Sets the Tdscdma measurement object result statistics options. When this value is undefined the
		///measurement runs in the mode prescribed by the TDSCDMA standard.
		///</summary>
		///<param name="measId">Which measurement to configure.</param>
		///<param name="resultTypes">Result types value to set. Result types could be a combination of 
		///Trace, Summary or Both. A check is performed on the result which will fail
		///if a statistics option is invalid.</param>
		///<param name="statistics">Statistics value to set.</param>
		public void SetStatisticsOptions(TdscdmaMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, Fenmenia.PXI.Measure.Common.StatisticsOptions statistics)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
		}

		///<summary>
		///Gets a Tdscdma measurement object result statistics options.
		///</summary>
		///<param name="measId">Which measurement to configure.</param>
		///<param name="resultType">Result type to configure. A single result type must be 
		///explicity specified, if more than one result is selected this operation will 
		///result in an error.</param>
		///<returns>Statistics settings of this measurement.</returns>
		public Fenmenia.PXI.Measure.Common.StatisticsOptions GetStatisticsOptions(TdscdmaMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultType)
		{
			Fenmenia.PXI.Measure.Common.StatisticsOptions statisticsOptions;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_StatisticsOptions_Get(Handle, measId, resultType, out statisticsOptions));
			return statisticsOptions;
		}

		///<summary>
		///Gets the Tdscdma measurement object valid resultd types.
		///</summary>
		///<param name="measId">Which measurement to query.</param>
		///<returns>ResultType of this measurement.</returns>
		public Fenmenia.PXI.Measure.Common.ResultType GetValidResultTypes(TdscdmaMeasId measId)
		{
			Fenmenia.PXI.Measure.Common.ResultType resultTypes;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_ValidResultTypes_Get(Handle, measId, out resultTypes));
			return resultTypes;
		}

		///<summary>
		///Resets the Tdscdma measurement object iteration count.
		///</summary>
		///<param name="measId">Which measurement to query.</param>
		///<param name="resultTypes">Result types value to reset. Result types could be a combination of 
		///those avalaible. A check is performed on the result which will fail if a statistics option is invalid.</param>
		public void ResetIterationCount(TdscdmaMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_Reset_IterationCount(Handle, measId, resultTypes));
		}

		///<summary>
		///Input offset
		///</summary>
		public float InputOffset
		{
			// Every property here reads from and writes to the native engine on each access, and
			// nothing is cached on the managed side. A failed call throws through CheckError
			// instead of returning a stale value.
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_InputOffset_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_InputOffset_Set(Handle, value));
			}
		}

		///<summary>
		///Returns combined total of applied input offset modifications. Includes internal,
		///external and RF path offsets
		///</summary>
		public float TotalInputOffset
		{
			// Read-only. This is the engine's combined value, so setting InputOffset alone does
			// not decide it.
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_TotalInputOffset_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///Output offset
		///</summary>
		public float OutputOffset
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_OutputOffset_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_OutputOffset_Set(Handle, value));
			}
		}

		///<summary>
		///Returns combined total of applied output offset modifications. Includes internal,
		///external and RF path offsets
		///</summary>
		public float TotalOutputOffset
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_TotalOutputOffset_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///Headroom level
		///</summary>
		public float HeadroomLevel
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_HeadroomLevel_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_HeadroomLevel_Set(Handle, value));
			}
		}

		///<summary>
		///Attenuator mode
		///</summary>
		public Fenmenia.PXI.Measure.Common.AttenuatorMode AttenuatorMode
		{
			get
			{
				Fenmenia.PXI.Measure.Common.AttenuatorMode v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AttenuatorMode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AttenuatorMode_Set(Handle, value));
			}
		}

		///<summary>
		///Select which part of the input the instrument is optimized for measuring.
		///</summary>
		public Fenmenia.PXI.Measure.Common.InputOptimizationMode InputOptimization
		{
			get
			{
				Fenmenia.PXI.Measure.Common.InputOptimizationMode v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_InputOptimization_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_InputOptimization_Set(Handle, value));
			}
		}

		///<summary>
		///RF pre-amplifier state
		///</summary>
		public bool RFPreAmpEnabled
		{
			// Any non-zero value from the engine reads as true.
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFPreAmp_Enabled_Get(Handle, out v));
				return (v != 0);
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
			}
		}

		///<summary>
		///RF current pre-amplifier state
		///</summary>
		public bool RFCurrentPreAmpEnabled
		{
			// Read-only. It reports the state actually in effect, which can differ from the
			// requested RFPreAmpEnabled.
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFCurrentPreAmp_Enabled_Get(Handle, out v));
				return (v != 0);
			}
		}

		///<summary>
		///RF attenuation step level. Service attenuator mode must be 'manual'.
		///</summary>
		public int RFAttenuation
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFAttenuation_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFAttenuation_Set(Handle, value));
			}
		}

		///<summary>
		///Tdscdma measurement centre frequency in Hertz.
		///</summary>
		public double CentreFrequency
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_CentreFrequency_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_CentreFrequency_Set(Handle, value));
			}
		}

		///<summary>
		///Minimum capture time in seconds
		///</summary>
		public double MinCaptureTime
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_MinCaptureTime_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_MinCaptureTime_Set(Handle, value));
			}
		}

		///<summary>
		///Trigger time offset in seconds. Positive values delay the trigger
		///to capture after the event by the amount of the offset. Negative values 
		///give pre-trigger capture up to the re-trigger time.
		///</summary>
		public double TriggerDelay
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Delay_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Delay_Set(Handle, value));
			}
		}

		///<summary>
		///External trigger input
		///</summary>
		public Fenmenia.PXI.Measure.Common.TriggerExternalSource TriggerExternalSource
		{
			get
			{
				Fenmenia.PXI.Measure.Common.TriggerExternalSource v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_ExternalSource_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_ExternalSource_Set(Handle, value));
			}
		}

		///<summary>
		///Trigger level in dBm (RF)
		///</summary>
		public float TriggerLevel
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Level_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Level_Set(Handle, value));
			}
		}

		///<summary>
		///Trigger Source
		///</summary>
		public TdscdmaTriggerSource TriggerSource
		{
			get
			{
				TdscdmaTriggerSource v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Source_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Source_Set(Handle, value));
			}
		}

		///<summary>
		///Trigger polarity
		///</summary>
		public Fenmenia.PXI.Measure.Common.TriggerPolarity TriggerPolarity
		{
			get
			{
				Fenmenia.PXI.Measure.Common.TriggerPolarity v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Polarity_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Trigger_Polarity_Set(Handle, value));
			}
		}

		///<summary>
		///RF current attenuation level
		///</summary>
		public int RFCurrentAttenuation
		{
			// Read-only counterpart of RFAttenuation. It reports the attenuation actually applied.
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFCurrentAttenuation_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///RF attenuation step level
		///</summary>
		public int RFAttenuationStep
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFAttenuationStep_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///The current Capture state for the measurement.
		///</summary>
		public Fenmenia.PXI.Measure.Common.CaptureState CaptureState
		{
			get
			{
				Fenmenia.PXI.Measure.Common.CaptureState v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_CaptureState_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///The current Run state for the measurement.
		///</summary>
		public bool RunState
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_RunState_Get(Handle, out v));
				return (v != 0);
			}
		}

		///<summary>
		///Currently selected frequecny channel
		///</summary>
		public int FrequencyChannel
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_FrequencyChannel_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_FrequencyChannel_Set(Handle, value));
			}
		} 

		///<summary>
		///Power control mode
		///</summary>
		public TdscdmaPowerControlMode PowerControlMode
		{
			get
			{
				TdscdmaPowerControlMode v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_PowerControl_Mode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_PowerControl_Mode_Set(Handle, value));
			}
		}

		///<summary>
		///The number of UARFCN sets.
		///</summary>
		public int NumberOfUarfcnSets
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_NumberOfUarfcnSets_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///Returns a set of starts stop steps representing a valid region to search for
		///TD-SCDMA carriers.
		///</summary>
		///<param name="starts">Start frequencies</param>
		///<param name="stops">Stop frequencies</param>
		///<param name="steps">Channel spacings</param>
		public void GetUarfcnSets(out int[] starts, out int[] stops, out int[] steps)
		{
			// If the set count changed between these reads, the arrays would differ in length.
			// Only starts.Length is passed to the engine.
			starts = new int[this.NumberOfUarfcnSets];
			stops = new int[this.NumberOfUarfcnSets];
			steps = new int[this.NumberOfUarfcnSets];
			
			// A count of zero gives three empty arrays, which are still passed to the engine with
			// a length of 0.
			Utility.CheckError(Imports.afMeasureTdscdmaDll_UarfcnSets_Get(Handle, starts, stops, steps, starts.Length));

		} 

		public float ChannelThreshold
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ChannelThreshold_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ChannelThreshold_Set(Handle, value));
			}
		}

		///<summary>
		///Slot Threshold - used to determine which timeslots are valid when processing measurement setups with having detect
		/// active timeslots as well as by the pass/fail evaluation to determine the outcome of any particular measurement attempt.
		///</summary>
		public float SlotThreshold
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotThreshold_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotThreshold_Set(Handle, value));
			}
		} 

		///<summary>
		///Selects the slot to analyse in a TD-SCDMA channel. TSA test sets can only process Slot_0. Overview
		///sets will process all active slots in a frame. A warning status will be reported when
		///processing a test set in this manner.
		///</summary>
		public TdscdmaTimeSlot SlotToAnalyse
		{
			get
			{
				TdscdmaTimeSlot v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotToAnalyse_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotToAnalyse_Set(Handle, value));
			}
		} 

		///<summary>
		///The TdscdmaSlot_MaxUsersK collection of properties and methods
		///</summary>
		public Slot_MaxUsersKCollection SlotMaxUsersK
		{
			// Created once. It shares this object's handle, so its indexer reads and writes the
			// same native measurement.
			get
			{
				if (m_slot_MaxUsersK == null)
				{
					m_slot_MaxUsersK = new TdscdmaMeasurement.Slot_MaxUsersKCollection(this, Handle);
				}
				return m_slot_MaxUsersK;
			}
		} 

		///<summary>
		/// Controls whether the basic midamble code is detected automatically.
		///</summary>
		public bool AutoDetectBasicMidambleCode
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AutoDetectBasicMidambleCode_Get(Handle, out v));
                // Any non-zero value counts as enabled, matching the -1/0 encoding used by the
                // setter.
                if (v == 0)
                {
                    return false;
                }
				return true;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AutoDetectBasicMidambleCode_Set(Handle, value ? -1 : 0));
			}
		}

		///<summary>
		///When true, channel power counter and BER tests to detect the channel config
		///</summary>
		public bool AutoDetectChannelConfig
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AutoDetectChannelConfig_Get(Handle, out v));
                if (v == 0)
                {
                    return false;
                }
				return true;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AutoDetectChannelConfig_Set(Handle, value ? -1 : 0));
			}
		}

	///<summary>
	///When this property is enabled, TD-SCDMA will override the value set for the Channel-Threshold property by performing
	///an iterative channel power measurement and use an optimal value.
	///</summary>
		public bool AutoDetectChannelThreshold
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AutoDetectChannelThreshold_Get(Handle, out v));
                if (v == 0)
                {
                    return false;
                }
				return true;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AutoDetectChannelThreshold_Set(Handle, value ? -1 : 0));
			}
		}

		///<summary>
		///Reference source used to measure slot frequency
		///</summary>
		public TdscdmaSlotFrequencyRef SlotFreqRef
		{
			get
			{
				TdscdmaSlotFrequencyRef v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotFreqRef_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotFreqRef_Set(Handle, value));
			}
		} 

		///<summary>
		///Reference point in the slot when measuring slot results (Time-Slot Analyserand Overview).
		///</summary>
		public TdscdmaSlotTimeRef SlotTimeRef
		{
			get
			{
				TdscdmaSlotTimeRef v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotTimeRef_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SlotTimeRef_Set(Handle, value));
			}
		} 

		///<summary>
		///Force the downlink demodulator to use the specified sf16 Code Group. Emulates the Sync DL Code
		///</summary>
		public TdscdmaForceCodeGroup ForceCodeGroup
		{
			get
			{
				TdscdmaForceCodeGroup v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ForceCodeGroup_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ForceCodeGroup_Set(Handle, value));
			}
		} 

		///<summary>
		///Control value used to specify which of the 16 sync DL Codes are used to transmit the SYNC_DL signal
		///</summary>
		public int SyncDLCode
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncDLCode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncDLCode_Set(Handle, value));
			}
		}

		///<summary>
		///Control value used to specify which sync UL code is used to transmit the UpPCH signal in the UpPTS time slot
		///</summary>
		public int SyncULCode
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncULCode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncULCode_Set(Handle, value));
			}
		}

		///<summary>
		///Control value used to specify which downlink scrambling code is used by the TDSCDMA base station
		///</summary>
		public int ScrambleCode
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ScrambleCode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ScrambleCode_Set(Handle, value));
			}
		} 

		public int BasicMidambleCode
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_BasicMidambleCode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_BasicMidambleCode_Set(Handle, value));
			}
		}

		public TdscdmaRefDataPatternType RefDataPatternType
		{
			get
			{
				TdscdmaRefDataPatternType v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RefDataPatternType_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RefDataPatternType_Set(Handle, value));
			}
		}

		///<summary>
		///When measuring BER, this parameter sets the number of bits to be analysed (must be a multiple of 400 up to 1600)
		///</summary>
		public int BERNumBitsToAnalyse
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_NumBitsToAnalyse_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_NumBitsToAnalyse_Set(Handle, value));
			}
		}

		public TdscdmaClosedLoopPowerControlSteps ClpcSteps
		{
			get
			{
				TdscdmaClosedLoopPowerControlSteps v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcSteps_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcSteps_Set(Handle, value));
			}
		} 

		///<summary>
		///When true, instructs Tdscdma to automatically calculate a maxpower level threshold to use
		///</summary>
		public bool ClpcAutoMaxPowerThreshold
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAutoMaxPowerThreshold_Get(Handle, out v));
                if (v == 0)
                {
                    return false;
                }
				return true;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAutoMaxPowerThreshold_Set(Handle, value ? -1 : 0));
			}
		} 

		///<summary>
		///Threshold level above which the UE transmitter is considered to have gone into the maximum power state
		///</summary>
		public double ClpcMaxPowerThreshold
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcMaxPowerThreshold_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcMaxPowerThreshold_Set(Handle, value));
			}
		}

		public double ClpcMinPowerThreshold
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcMinPowerThreshold_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcMinPowerThreshold_Set(Handle, value));
			}
		}

		public double ClpcStartTransientDuration
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcStartTransientDuration_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcStartTransientDuration_Set(Handle, value));
			}
		}

		public double ClpcEndTransientDuration
		{
			get
			{
				double v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcEndTransientDuration_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcEndTransientDuration_Set(Handle, value));
			}
		}

		/// <summary>
		/// The engine reports the valid bounds for SyncDLCode. This method does not check them
		/// itself.
		/// </summary>
		public void GetSyncDLCodeRange(out int min, out int max)
		{
			
			Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncDLCodeRange_Get(Handle, out min, out max));

		} 

		/// <summary>
		/// Valid bounds for SyncULCode, as reported by the engine.
		/// </summary>
		public void GetSyncULCodeRange(out int min, out int max)
		{
			
			Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncULCodeRange_Get(Handle, out min, out max));

		} 

		/// <summary>
		/// Valid bounds for ScrambleCode, as reported by the engine.
		/// </summary>
		public void GetScrambleCodeRange(out int min, out int max)
		{
			
			Utility.CheckError(Imports.afMeasureTdscdmaDll_ScrambleCodeRange_Get(Handle, out min, out max));

		} 

		/// <summary>
		/// Valid bounds for BasicMidambleCode, as reported by the engine.
		/// </summary>
		public void GetBasicMidambleCodeRange(out int min, out int max)
		{
			
			Utility.CheckError(Imports.afMeasureTdscdmaDll_BasicMidambleCodeRange_Get(Handle, out min, out max));

		} 

		public TdscdmaSyncMode SyncMode
		{
			get
			{
				TdscdmaSyncMode v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncMode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SyncMode_Set(Handle, value));
			}
		}

		public TdscdmaTimeSlot UplinkSwitchPoint
		{
			get
			{
				TdscdmaTimeSlot v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_UplinkSwitchPoint_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_UplinkSwitchPoint_Set(Handle, value));
			}
		} 

		public Fenmenia.PXI.Measure.Common.FreqUnits SpectrumFreqAxisScaleUnits
		{
			get
			{
				Fenmenia.PXI.Measure.Common.FreqUnits v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Spectrum_FreqAxis_ScaleUnits_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Spectrum_FreqAxis_ScaleUnits_Set(Handle, value));
			}
		}

		///<summary>
		///Puts spectrum mask measurement into automatic or manual mode
		///</summary>
		public TdscdmaSpectrumMaskType SpectrumMaskType
		{
			get
			{
				TdscdmaSpectrumMaskType v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMask_Type_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMask_Type_Set(Handle, value));
			}
		}

		///<summary>
		///Sets the ACLR User Offset Frequencies in Manual Mode
		///</summary>
		public void SetAclrUserFreqs(double[] aclrFreqs)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AclrUserFreqs_Set(Handle, aclrFreqs, aclrFreqs.Length));

		}

		///<summary>
		///Gets the ACLR User Offset Frequencies
		///</summary>
		public double[] GetAclrUserFreqs()
		{
			// Sized from the engine's current count. When the count is zero, an empty array is
			// returned.
			double[] aclrFreqs = new double[this.NumberOfAclrUserFreqs];
			
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AclrUserFreqs_Get(Handle, aclrFreqs, aclrFreqs.Length));

			return aclrFreqs;
		}

		public int NumberOfAclrUserFreqs
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_NumberOfAclrUserFreqs_Get(Handle, out v));
				return v;
			}
		}

		///<summary>
		///Puts the ACLR measurement into automatic or manual mode
		///</summary>
		public TdscdmaAclrMode AclrMode
		{
			get
			{
				TdscdmaAclrMode v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AclrMode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_AclrMode_Set(Handle, value));
			}
		}

		///<summary>
		//Threshold level that is used to detect the rising edge of the TS0 in automatic measurement mode
		///</summary>
		public float BurstRisingEdgeThreshold
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Burst_RisingEdgeThreshold_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Burst_RisingEdgeThreshold_Set(Handle, value));
			}
		} 

		///<summary>
		///Threshold level that is used to detect the falling edge of the TS0 in automatic measurement mode
		///</summary>
		public float BurstFallingEdgeThreshold
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Burst_FallingEdgeThreshold_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Burst_FallingEdgeThreshold_Set(Handle, value));
			}
		}

		///<summary>
		///The TdscdmaChannel collection of properties and methods
		///</summary>
		public TdscdmaChannelCollection Channel
		{
			// Lazily created and cached, in the same way as SlotMaxUsersK.
			get
			{
				if (channel == null)
				{
					channel = new TdscdmaChannelCollection(this, Handle);
				}
				return channel;
			}
		}

		TdscdmaChannelCollection channel = null;

		public TdscdmaIQDataMode IQDataMode
		{
			get
			{
				TdscdmaIQDataMode v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_IQDataMode_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_IQDataMode_Set(Handle, value));
			}
		}

		///<summary>
		///Power of the Uplink channel configuration in dBm 
		///</summary>
		public float UplinkLevel
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_UplinkLevel_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_UplinkLevel_Set(Handle, value));
			}
		}

	///<summary>
	///The number of times to perform a wideband I/DFT measurement to average to reduce noise
	///on time and frequency plots - 1 will give a single measurement
	///</summary>
		public int NumberOfTransmitMaskAverages
		{
			get
			{
				int v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_NumberOfTransmitMaskAverages_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_NumberOfTransmitMaskAverages_Set(Handle, value));
			}
		}

		///<summary>
		///Power of the Downlink channel configuration in dBm 
		///</summary>
		public float DownlinkLevel
		{
			get
			{
				float v;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_DownlinkLevel_Get(Handle, out v));
				return v;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_DownlinkLevel_Set(Handle, value));
			}
		}

		///<summary>
		///The TdscdmaSlot_MaxUsersK collection of properties and methods
		///</summary>
		public class Slot_MaxUsersKCollection : TdscdmaBase
		{
			/// <summary>Slot_MaxUsersKCollection constructor</summary>
			/// <param name="parent">Parent object of type TdscdmaMeasurement</param>
			/// <param name="objectHandle">Handle to the Tdscdma measurement object.</param>
			internal Slot_MaxUsersKCollection(TdscdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

			///<summary>
			///Indexer for the Slot_MaxUsersK collection of properties and methods
			///</summary>
			public int this[TdscdmaTimeSlot index]
			{
				get
				{
					int v;
					Utility.CheckError(Imports.afMeasureTdscdmaDll_Slot_MaxUsersK_Get(Handle, index, out v));
					return v;
				}
				set
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_Slot_MaxUsersK_Set(Handle, index, value));
				}
			}
		}
	}
}
