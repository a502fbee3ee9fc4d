using System;
using System.Collections;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// 
	/// This class encapsulates the spectrum measurement and associated parameters.
	/// 
	/// </summary>
	///
	public class Spectrum2Measurement : Spectrum2Base
	{
#region Properties
		/// <summary>
		/// Maps each Spectrum2ParamId to the combined delegate of its subscribers. A missing key
		/// reads back as null, and the code treats null as "no native callback installed for this
		/// id".
		/// </summary>
		private Hashtable paramEvents = new Hashtable();
		/// <summary>
		/// The one delegate instance handed to the native library for every parameter id. It is
		/// kept in a field so the garbage collector cannot reclaim it while native code still holds
		/// the pointer. The same instance must also be passed to the remove call so the library can
		/// match it.
		/// </summary>
		private afMeasure_Conflict_Handler_t paramConflictHandler = null;
		/// <summary>
		/// Same role as paramEvents, keyed by Spectrum2MeasId.
		/// </summary>
		private Hashtable measEvents = new Hashtable();
		/// <summary>
		/// Single delegate instance for all measurement ids. It is held in a field so the native
		/// library never calls into a collected delegate, and it is reused on removal.
		/// </summary>
		private afMeasure_Conflict_Handler_t measConflictHandler = null;
#endregion

#region Construction
		/// <summary>
		/// Internal, so instances are created only inside this assembly. Handle comes from the base
		/// class and is passed to every native call.
		/// </summary>
		internal Spectrum2Measurement(Spectrum2Base parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

#endregion

#region Methods

#region Conflicts

#region Parameter Validity
		/// <summary>
		/// Gets the validity of a parameter
		/// </summary>
		/// <param name="paramId">The parameter to query</param>
		/// <returns>true if parameter valid</returns>
		public bool GetParameterValidity(Spectrum2ParamId paramId)
		{
			int val;
			// CheckError is applied to the status of every native call, and it runs before the out
			// value is used.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetParamValidity(Handle, paramId, out val));
			// The native side reports validity as an int. Any non-zero value counts as valid.
			return !(val == 0);
		}
#endregion

#region Parameter Conflicts
		/// <summary>
		/// Returns an array of parameter conflicts
		/// </summary>
		/// <param name="paramId">the conflict parameter</param>
		/// <returns>An array of parameter conflicts associated with paramId</returns>
		public int[] GetParameterConflicts(Spectrum2ParamId paramId)
		{
			int numConflicts;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetParamNumConflicts(Handle, paramId, out numConflicts));
			// Two-step query: ask for the count, then fill a buffer of that size. A count of zero
			// gives an empty array.
			int[] conflicts = new int[numConflicts];
			int actualCount;
			// The buffer's length is passed as its capacity. The returned array always has
			// numConflicts entries, and actualCount is not used to trim it.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetParamConflicts(Handle, paramId, conflicts, numConflicts, out actualCount));
			return conflicts;
		}
		private void AddParamHandler(Spectrum2ParamId id, Spectrum2ParameterConflictHandler handler)
		{
			// Created lazily on first use and then reused, so every install for any id passes the
			// same delegate instance.
			if (paramConflictHandler == null) paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);

			Spectrum2ParameterConflictHandler evtHandler = (Spectrum2ParameterConflictHandler)paramEvents[id];
			// The native callback is installed only when the first handler for this id arrives.
			// Later handlers are only combined into the managed delegate, so each id has at most
			// one native registration.
			bool update = (evtHandler != null);

			evtHandler += handler;
			// The combined delegate is stored back because delegates are immutable and += produces
			// a new instance.
			paramEvents[id] = evtHandler;

			// Install happens after the table is updated, so a callback that fires straight away
			// already finds the handler. If CheckError throws here, the handler stays in the table
			// without a native registration.
			if (!update)
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_InstallParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
		}
		private void RemoveParamHandler(Spectrum2ParamId id, Spectrum2ParameterConflictHandler handler)
		{
			// Ensures the remove call passes the same delegate instance that was used to install.
			// Removal from the native side depends on that identity.
			if (paramConflictHandler == null) paramConflictHandler = new afMeasure_Conflict_Handler_t(OnParamConflict);

			Spectrum2ParameterConflictHandler evtHandler = (Spectrum2ParameterConflictHandler)paramEvents[id];

			// Removing a handler that was never added leaves the delegate unchanged. Removing the
			// last one turns it into null.
			evtHandler -= handler;

			paramEvents[id] = evtHandler;

			// The native callback is taken down only once no managed subscriber is left for this
			// id. The table entry stays, holding null.
			if (evtHandler == null)
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RemoveParamConflictCallback(Handle, id, paramConflictHandler, ConvertUserObjectToIntPtr(null)));
		}

		/// <summary>
		/// Notification for conflict event. Registers for notification for the
		/// given handler for all parameter conflicts. Note that due to the singleton 
		/// pattern of the API; a parameter conflict on one instance will result in 
		/// notification on all instances if the registered handler for that parameter 
		/// exists.
		/// </summary>
		public event Spectrum2ParameterConflictHandler ParameterConflict
		{
			// Subscribes the handler to every non-negative parameter id, one at a time. Adding the
			// same handler twice registers it twice per id, so it is then called twice per
			// conflict.
			add
			{
				// Trap all user defined params only
				foreach (Spectrum2ParamId enumVal in Enum.GetValues(typeof(Spectrum2ParamId)))
					if ((int)enumVal >= 0) AddParamHandler(enumVal, value);
			}
			// Mirrors add over the same set of ids, so an add followed by a remove restores the
			// earlier state for each id.
			remove
			{
				// Trap all user defined params only
				foreach (Spectrum2ParamId enumVal in Enum.GetValues(typeof(Spectrum2ParamId)))
					if ((int)enumVal >= 0) RemoveParamHandler(enumVal, value);
			}
		}

		/// <summary>
		/// Notification for conflict event. Registers for notification for the
		/// given handler for a single parameter conflict. Note that due to the singleton 
		/// pattern of the API; a parameter conflict on one instance will result in 
		/// notification on all instances if the registered handler for that parameter 
		/// exists.
		/// </summary>
		/// <param name="id">The parameter conflict id</param>
		/// <param name="handler">The handler to register notification for</param>
		public void AddParameterConflictHandler(Spectrum2ParamId id, Spectrum2ParameterConflictHandler handler)
		{
			AddParamHandler(id, handler);
		}
		/// <summary>
		/// Notification for conflict event. Removes notification for the
		/// given handler for a single parameter conflict. Note that due to the singleton 
		/// pattern of the API; the removal of a registered parameter conflict will result 
		/// in all instanced of the API having no notification for that conflict.
		/// </summary>
		/// <param name="id">The parameter conflict id</param>
		/// <param name="handler">The handler to remove notification for</param>
		public void RemoveParameterConflictHandler(Spectrum2ParamId id, Spectrum2ParameterConflictHandler handler)
		{
			RemoveParamHandler(id, handler);
		}

		/// <summary>
		/// Native callback for parameter conflicts, shared by all ids. It may run on whatever
		/// thread the native library uses, so handlers must not assume the caller's thread.
		/// </summary>
		private void OnParamConflict(IntPtr userData, int paramId, int state)
		{
			// The int id from native code is cast to the enum with no range check. An id with no
			// table entry simply finds no handler.
			Spectrum2ParameterConflictHandler evtHandler = (Spectrum2ParameterConflictHandler)paramEvents[(Spectrum2ParamId)paramId];
			if (evtHandler != null)
				evtHandler(this, new Spectrum2ParameterConflictEventArgs((Spectrum2ParamId)paramId, (state == 0 ? false : true), ConvertIntPtrToUserObject(userData)));
		}
#endregion

#region Measurement Validity
		/// <summary>
		/// Gets measurement validity
		/// </summary>
		/// <param name="measId">The measurement to query</param>
		/// <returns>true if measurement valid</returns>
		public bool GetMeasurementValidity(Spectrum2MeasId measId)
		{
			int val;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetMeasValidity(Handle, measId, out val));
			// Any non-zero value from native code counts as valid.
			return !(val == 0);
		}
#endregion

#region Measurement Conflicts
		/// <summary>
		/// Returns an array of measurement conflicts
		/// </summary>
		/// <param name="measId">the conflict measurement</param>
		/// <returns>An array of measurement conflicts associated with measId</returns>
		public int[] GetMeasurementConflicts(Spectrum2MeasId measId)
		{
			int numConflicts;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetMeasNumConflicts(Handle, measId, out numConflicts));
			// Buffer sized from the count query. Zero conflicts gives an empty array.
			int[] conflicts = new int[numConflicts];
			int actualCount;
			// Capacity equals the buffer length. The result keeps the length from the count query
			// whatever actualCount holds.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetMeasConflicts(Handle, measId, conflicts, numConflicts, out actualCount));
			return conflicts;
		}
		private void AddMeasHandler(Spectrum2MeasId id, Spectrum2MeasurementConflictHandler handler)
		{
			// Lazily created once and shared by every install and remove for measurement ids.
			if (measConflictHandler == null) measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);

			Spectrum2MeasurementConflictHandler evtHandler = (Spectrum2MeasurementConflictHandler)measEvents[id];
			// Install the native callback only for the first subscriber to this id. Further
			// subscribers are combined in managed code only.
			bool update = (evtHandler != null);

			evtHandler += handler;
			measEvents[id] = evtHandler;

			// Runs after the table holds the new delegate, so an immediate callback finds it.
			if (!update)
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_InstallMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
		}
		private void RemoveMeasHandler(Spectrum2MeasId id, Spectrum2MeasurementConflictHandler handler)
		{
			// Created here as well, so a remove issued before any add still passes a consistent
			// delegate instance.
			if (measConflictHandler == null) measConflictHandler = new afMeasure_Conflict_Handler_t(OnMeasConflict);

			Spectrum2MeasurementConflictHandler evtHandler = (Spectrum2MeasurementConflictHandler)measEvents[id];

			evtHandler -= handler;

			measEvents[id] = evtHandler;

			// The last subscriber is gone, so the native registration for this id is removed. The
			// key remains with a null value.
			if (evtHandler == null)
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RemoveMeasConflictCallback(Handle, id, measConflictHandler, ConvertUserObjectToIntPtr(null)));
		}

		/// <summary>
		/// Notification for conflict event. Registers for notification for the
		/// given handler for all measurement conflicts. Note that due to the singleton 
		/// pattern of the API; a measurement conflict on one instance will result in 
		/// notification on all instances if the registered handler for that measurement
		/// exists.
		/// </summary>
		public event Spectrum2MeasurementConflictHandler MeasurementConflict
		{
			// Applies the handler to every non-negative measurement id. This is one install per
			// id, on that id's first subscriber.
			add
			{
				// Trap all user defined measurements only
				foreach (Spectrum2MeasId enumVal in Enum.GetValues(typeof(Spectrum2MeasId)))
					if ((int)enumVal >= 0) AddMeasHandler(enumVal, value);
			}
			// Walks the same ids as add so the two stay symmetric.
			remove
			{
				// Trap all user defined measurements only
				foreach (Spectrum2MeasId enumVal in Enum.GetValues(typeof(Spectrum2MeasId)))
					if ((int)enumVal >= 0) RemoveMeasHandler(enumVal, value);
			}
		}

		/// <summary>
		/// Notification for conflict event. Registers for notification for the
		/// given handler for a single measurement conflict. Note that due to the singleton 
		/// pattern of the API; a measurement conflict on one instance will result in 
		/// notification on all instances if the registered handler for that measurement 
		/// exists.
		/// </summary>
		/// <param name="id">The measurement conflict id</param>
		/// <param name="handler">The handler to add</param>
		public void AddMeasurementConflictHandler(Spectrum2MeasId id, Spectrum2MeasurementConflictHandler handler)
		{
			AddMeasHandler(id, handler);
		}

		/// <summary>
		/// Notification for conflict event. Removes notification for the
		/// given handler for a single measurement conflict. Note that due to the singleton 
		/// pattern of the API; the removal of a registered measurement conflict will result 
		/// in all instanced of the API having no notification for that conflict.
		/// </summary>
		/// <param name="id">The measurement conflict id</param>
		/// <param name="handler">The handler to remove</param>
		public void RemoveMeasurementConflictHandler(Spectrum2MeasId id, Spectrum2MeasurementConflictHandler handler)
		{
			RemoveMeasHandler(id, handler);
		}

		/// <summary>
		/// Callback function
		/// </summary>
		/// <param name="userData">User data</param>
		/// <param name="measId">Measurement Id</param>
		/// <param name="state">Conflict state</param>
		private void OnMeasConflict(IntPtr userData, int measId, int state)
		{
			// The native int is cast to the enum without validation. An unknown or unsubscribed id
			// yields null and nothing is raised.
			Spectrum2MeasurementConflictHandler evtHandler = (Spectrum2MeasurementConflictHandler)measEvents[(Spectrum2MeasId)measId];
			if (evtHandler != null)
				evtHandler(this, new Spectrum2MeasurementConflictEventArgs((Spectrum2MeasId)measId, (state == 0 ? false : true), ConvertIntPtrToUserObject(userData)));
		}
#endregion

		/// <summary>
		/// For a conflict, this method returns the associated parameters that 
		/// caused the conflict.
		/// </summary>
		/// <param name="conflictId">the conflict id for which to return params for</param>
		/// <returns>Array of parameters associated with conflict</returns>
		public Spectrum2ParamId[] GetParametersAssociatedWithConflict(int conflictId)
		{
			int numParams;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetNumParamsAssociatedWithConflict(Handle, conflictId, out numParams));
			// Sized from the count query just made. A count of zero gives an empty array.
			Spectrum2ParamId[] paramIds = new Spectrum2ParamId[numParams];
			int actualCount;
			// Capacity is the array length. The returned array keeps numParams entries regardless
			// of actualCount.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_GetParamsAssociatedWithConflict(Handle, conflictId, paramIds, numParams, out actualCount));
			return paramIds;
		}
#endregion


#region Base Methods
		/// <summary>
		/// This function enables or disables the given measurement.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="state">true = enable</param>
		public void SetEnabled(Spectrum2MeasId measId, bool state)
		{
			// True is sent as -1 and false as 0, the boolean convention every setter in this class
			// uses. Reads accept any non-zero value as true.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_Measurement_Enabled_Set(Handle, measId, (state ? -1 : 0)));
		}
		/// <summary>
		/// This function returns the enable state of the given measurement.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <returns>true if enabled</returns>
		public bool GetEnabled(Spectrum2MeasId measId)
		{
			int val;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_Measurement_Enabled_Get(Handle, measId, out val));
			// Non-zero means enabled.
			return !(val == 0);
		}

		/// <summary>
		/// Sets the result types calculated for the given measurement.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="resultTypes">Result Types</param>
		public void SetResultTypes(Spectrum2MeasId measId, ResultType resultTypes)
		{
			// ResultType is passed as the combined set of result types to calculate.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_ResultTypes_Set(Handle, measId, resultTypes));
		}
		/// <summary>
		/// Returns the result types calculated for the given measurement.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		public ResultType GetResultTypes(Spectrum2MeasId measId)
		{
			ResultType val;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_ResultTypes_Get(Handle, measId, out val));
			return val;
		}

		/// <summary>
		/// Sets the maximum iteration count for the given measurement and result types.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="resultTypes">Result Types</param>
		/// <param name="count">The max iteration count</param>
		public void SetMaxIterationCount(Spectrum2MeasId measId, ResultType resultTypes, int count)
		{
			// Applies to every result type in resultTypes, while the getter queries one type at a
			// time.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_MaxIterationCount_Set(Handle, measId, resultTypes, count));
		}
		/// <summary>
		/// Returns the maximum iteration count for the given measurement and result type.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="resultType">Result type to get</param>
		public int GetMaxIterationCount(Spectrum2MeasId measId, ResultType resultType)
		{
			int val;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_MaxIterationCount_Get(Handle, measId, resultType, out val));
			return val;
		}
		/// <summary>
		/// Sets the statistics options for the given measurement and result types.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="resultTypes">Result Types</param>
		/// <param name="statistics">The statistics options</param>
		public void SetStatisticsOptions(Spectrum2MeasId measId, ResultType resultTypes, StatisticsOptions statistics)
		{
			// Applies to every result type in resultTypes. The getter reads a single type.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_StatisticsOptions_Set(Handle, measId, resultTypes, statistics));
		}
		/// <summary>
		/// Returns the statistics options for the given measurement and result type.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="resultType">Result type to get</param>
		public StatisticsOptions GetStatisticsOptions(Spectrum2MeasId measId, ResultType resultType)
		{
			StatisticsOptions val;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_StatisticsOptions_Get(Handle, measId, resultType, out val));
			return val;
		}

		/// <summary>
		/// Returns the valid result types allowed for the given measurement, using the
		/// current configuration of the measurement.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		public ResultType GetValidResultTypes(Spectrum2MeasId measId)
		{
			ResultType val;
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_ValidResultTypes_Get(Handle, measId, out val));
			// Depends on the measurement's current configuration, so it can change after other
			// properties are set.
			return val;
		}

		/// <summary>
		/// Resets the active iteration count.
		/// </summary>
		/// <param name="measId">Measurement Id</param>
		/// <param name="resultTypes">The types of result to reset the iteration count for</param>
		public void ResetIterationCount(Spectrum2MeasId measId, ResultType resultTypes)
		{
			// Covers every result type included in resultTypes.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_Reset_IterationCount(Handle, measId, resultTypes));
		}
#endregion


#region Properties

		/// <summary>
		/// This parameter sets the input offset to be subtracted from the measurements.
		/// </summary>
		public float InputOffset
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_InputOffset_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_InputOffset_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter returns a value of the total input offset being used for the
		/// measurement.
		/// 
		/// This parameter cannot be set.
		/// </summary>
		public float TotalInputOffset
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_TotalInputOffset_Get(Handle, out val));
				// Read-only. There is no setter, and it is read separately from InputOffset.
				return val;
			}
		}
		/// <summary>
		/// This parameter determines the reference level.
		/// </summary>
		public float RefLevel
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RefLevel_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RefLevel_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the attenuator mode.
		/// </summary>
		public AttenuatorMode AttenuatorMode
		{
			get
			{
				AttenuatorMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_AttenuatorMode_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_AttenuatorMode_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the input optimization mode.
		/// </summary>
		public InputOptimizationMode InputOptimization
		{
			get
			{
				InputOptimizationMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_InputOptimization_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_InputOptimization_Set(Handle, value));
			}
		}
		/// <summary>
		/// Enables and disables the RF preamplifier.
		/// </summary>
		public Boolean RFPreAmpEnabled
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFPreAmp_Enabled_Get(Handle, out val));
				// Any non-zero value means the preamplifier setting is on.
				return !(val == 0);
			}
			set
			{
				// True is sent as -1, following this class's boolean convention.
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFPreAmp_Enabled_Set(Handle, value ? -1 : 0));
			}
		}
		/// <summary>
		/// Returns the current state of the RFPreAmp.
		/// </summary>
		public Boolean RFCurrentPreAmpEnabled
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFCurrentPreAmp_Enabled_Get(Handle, out val));
				// Read-only current state. It can differ from RFPreAmpEnabled, which reads the
				// configured setting. Any non-zero value means on.
				return !(val == 0);
			}
		}
		/// <summary>
		/// This parameter determines the amount of Input Attenuation to be applied in
		/// Manual mode.
		/// 
		/// </summary>
		public int RFAttenuation
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFAttenuation_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFAttenuation_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter determines the amount of IF Attenuation to be applied in
		/// Manual mode.
		/// </summary>
		public int IFAttenuation
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_IFAttenuation_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_IFAttenuation_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter allows the centre frequency to be changed.
		/// </summary>
		public double CentreFrequency
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CentreFrequency_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CentreFrequency_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the time delay from the trigger until the capture is
		/// started.
		/// </summary>
		public double TriggerDelay
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Delay_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Delay_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the external source to be used for triggering.
		/// </summary>
		public TriggerExternalSource TriggerExternalSource
		{
			get
			{
				TriggerExternalSource val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_ExternalSource_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_ExternalSource_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the trigger level.
		/// </summary>
		public float TriggerLevel
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Level_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Level_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the trigger source.
		/// </summary>
		public Spectrum2TriggerSource TriggerSource
		{
			get
			{
				Spectrum2TriggerSource val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Source_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Source_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets whether triggering will occur on the rising or falling edge
		/// of the signal as it passes the trigger point.
		/// </summary>
		public TriggerPolarity TriggerPolarity
		{
			get
			{
				TriggerPolarity val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Polarity_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Trigger_Polarity_Set(Handle, value));
			}
		}
		/// <summary>
		/// Returns the current value of the RF Attenuation.
		/// </summary>
		public int RFCurrentAttenuation
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFCurrentAttenuation_Get(Handle, out val));
				// Read-only current attenuation. It is separate from the RFAttenuation setting.
				return val;
			}
		}
		/// <summary>
		/// Returns the current value of the IF Attenuation.
		/// </summary>
		public int IFCurrentAttenuation
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_IFCurrentAttenuation_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// This parameter returns the RF Input attenuation step size.
		/// </summary>
		public int RFAttenuationStep
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_RFAttenuationStep_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// This parameter returns the IF attenuation step size.
		/// </summary>
		public int IFAttenuationStep
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_IFAttenuationStep_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// Returns the capture state
		/// </summary>
		public CaptureState CaptureState
		{
			get
			{
				CaptureState val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Measurement_CaptureState_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// Returns whether the measurement has been run
		/// </summary>
		public bool RunState
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Measurement_RunState_Get(Handle, out val));
				// Non-zero means the measurement has been run.
				return !(val == 0);
			}
		}
		/// <summary>
		/// This parameter determines the span of the spectrum.
		/// </summary>
		public double Span
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Span_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Span_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the configuration mode of the instrument between an auto
		/// configured instrument and a manually configured instrument.
		/// </summary>
		public Spectrum2ConfigurationMode ConfigurationMode
		{
			get
			{
				Spectrum2ConfigurationMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ConfigurationMode_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ConfigurationMode_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the resolution bandwidth to be used in the spectrum
		/// measurements.
		/// </summary>
		public double RBW
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MeasurementRBW_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MeasurementRBW_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter determines whether the Span is coupled to the RBW.
		/// </summary>
		public bool CoupleSpanAndRBW
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CoupleSpanAndRBW_Get(Handle, out val));
				// Any non-zero value means coupled.
				if (val == 0)
					return false;
				return true;
			}
			set
			{
				// True is sent as -1.
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CoupleSpanAndRBW_Set(Handle, value ? -1 : 0));
			}
		}
		/// <summary>
		/// This parameter sets the Max Span/RBW Ratio used for this measurement.
		/// </summary>
		public float MaxSpanRBWRatio
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MaxSpanRBWRatio_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MaxSpanRBWRatio_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the video bandwidth to be used in the spectrum
		/// measurements.
		/// </summary>
		public double VBW
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MeasurementVBW_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MeasurementVBW_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter determines whether the instrument couples VBW to RBW
		/// </summary>
		public bool CoupleRBWAndVBW
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CoupleRBWAndVBW_Get(Handle, out val));
				// Any non-zero value means coupled.
				if (val == 0)
					return false;
				return true;
			}
			set
			{
				// True is sent as -1.
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CoupleRBWAndVBW_Set(Handle, value ? -1 : 0));
			}
		}
		/// <summary>
		/// This parameter sets the maximum RBW/VBW ratio.
		/// </summary>
		public float MaxRBWVBWRatio
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MaxRBWVBWRatio_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MaxRBWVBWRatio_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the detector mode.
		/// </summary>
		public Spectrum2DetectorMode DetectorMode
		{
			get
			{
				Spectrum2DetectorMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_DetectorMode_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_DetectorMode_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the window type used in the FFT process.
		/// </summary>
		public Spectrum2WindowType WindowType
		{
			get
			{
				Spectrum2WindowType val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_WindowType_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_WindowType_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter determines whether FFT averaging is used.
		/// </summary>
		public bool UseFFTAveraging
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_UseFFTAveraging_Get(Handle, out val));
				// Any non-zero value means FFT averaging is on.
				if (val == 0)
					return false;
				return true;
			}
			set
			{
				// True is sent as -1.
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_UseFFTAveraging_Set(Handle, value ? -1 : 0));
			}
		}
		/// <summary>
		/// This parameter sets the FFT overlap.
		/// </summary>
		public float FFTOverlap
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_FFTOverlap_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_FFTOverlap_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the Number of peaks to be searched for in the observed
		/// signal.
		/// </summary>
		public int NPeaksNumPeaks
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_NPeaks_NumPeaks_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_NPeaks_NumPeaks_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets whether the capture time is to be automatically calculated
		/// by the test system.
		/// </summary>
		public bool AutoCaptureTime
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_AutoCaptureTime_Get(Handle, out val));
				// Any non-zero value means automatic capture time.
				if (val == 0)
					return false;
				return true;
			}
			set
			{
				// True is sent as -1.
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_AutoCaptureTime_Set(Handle, value ? -1 : 0));
			}
		}
		/// <summary>
		/// This parameter controls the manual capture time that is available when
		/// Auto Capture Time is disabled.
		/// </summary>
		public double CaptureTime
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureTime_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_CaptureTime_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets whether the gated spectrum will be used when measuring the
		/// signal.
		/// </summary>
		public bool GateEnabled
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Gate_Enabled_Get(Handle, out val));
				// Any non-zero value means gating is on.
				if (val == 0)
					return false;
				return true;
			}
			set
			{
				// True is sent as -1.
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Gate_Enabled_Set(Handle, value ? -1 : 0));
			}
		}
		/// <summary>
		/// This parameter sets the time of the start of the gate pulse.
		/// </summary>
		public float GateStart
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Gate_Start_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Gate_Start_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the length of the gate pulse.
		/// </summary>
		public float GateLength
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Gate_Length_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Gate_Length_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the ACP mode.
		/// </summary>
		public Spectrum2ACPMode ACPMode
		{
			get
			{
				Spectrum2ACPMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_Mode_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_Mode_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the offset of the centre frequency used when calculating
		/// ACP.
		/// </summary>
		public double ACPCentreFrequencyOffset
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_CentreFrequencyOffset_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_CentreFrequencyOffset_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the number of automatically positioned and sized channels
		/// that will be calculated when performing the ACP measurement.
		/// </summary>
		public int ACPNumAutoChannels
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_NumAutoChannels_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_NumAutoChannels_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the spacing in Hertz between the auto spaced channels.
		/// </summary>
		public double ACPAutoChannelSpacing
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_AutoChannelSpacing_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_AutoChannelSpacing_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the width of the auto spaced channels.
		/// </summary>
		public double ACPAutoChannelWidth
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_AutoChannelWidth_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_AutoChannelWidth_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the type of filter used when calculating ACP.
		/// </summary>
		public Spectrum2FilterType ACPFilterType
		{
			get
			{
				Spectrum2FilterType val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_FilterType_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_FilterType_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the alpha to be used when calculating ACP.
		/// </summary>
		public float ACPFilterAlpha
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_FilterAlpha_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_FilterAlpha_Set(Handle, value));
			}
		}

		/// <summary>
		/// This parameter sets the User Defined Channels to be used when
		/// calculating ACP.
		/// </summary>
		/// <param name="freq">An array of frequency offsets</param>
		/// <param name="bandwidth">An array of channel bandwidths</param>
		public void SetACPUserDefined(double[] freq, double[] bandwidth)
		{
			// Only freq.Length goes to native code as the channel count, so both arrays must have
			// that length. A mismatch is rejected before any native call.
			if (freq.Length != bandwidth.Length)
				throw new Fenmenia.PXI.Measure.Common.MeasurementException(String.Format("Array size mismatch between bandwidth and freq"));
			// The native call receives the arrays and the element count freq.Length.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_UserDefined_Set(Handle, freq, bandwidth, freq.Length));
		}
		/// <summary>
		/// This parameter returns the User Defined Channels to be used when
		/// calculating ACP.
		/// </summary>
		/// <param name="freq">A reference for frequency offsets</param>
		/// <param name="bandwidth">A reference for channel bandwidths</param>
		public void GetACPUserDefined(out double[] freq, out double[] bandwidth)
		{
			// Each array is sized by its own read of ACPNumUserDefinedChannels, which is a
			// separate native query.
			freq = new double[ACPNumUserDefinedChannels];
			bandwidth = new double[ACPNumUserDefinedChannels];
			// freq.Length is passed as the capacity of both buffers.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_UserDefined_Get(Handle, freq, bandwidth, freq.Length));
		}
		/// <summary>
		/// This method returns the number of User Defined Channels to be used when
		/// calculating ACP.
		/// </summary>
		public int ACPNumUserDefinedChannels
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_ACP_NumUserDefinedChannels_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// This parameter sets the measurement width used when calculating OBW.
		/// </summary>
		public double OBWMeasWidth
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_OBW_MeasWidth_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_OBW_MeasWidth_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the percentage level of power to occupy when calculating
		/// OBW.
		/// </summary>
		public float OBWPercentage
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_OBW_Percentage_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_OBW_Percentage_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the mask reference level mode.
		/// </summary>
		public Spectrum2MaskRefLevelMode MaskRefLevelMode
		{
			get
			{
				Spectrum2MaskRefLevelMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_RefLevel_Mode_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_RefLevel_Mode_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the user defined level to be used as the mask
		/// reference level.
		/// </summary>
		public float MaskRefLevelUserDefined
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_RefLevel_UserDefined_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_RefLevel_UserDefined_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the type of channel filter used for the mask.
		/// </summary>
		public Spectrum2FilterType MaskChannelFilterType
		{
			get
			{
				Spectrum2FilterType val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_ChannelFilterType_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_ChannelFilterType_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the alpha of the channel filter used for the mask.
		/// </summary>
		public float MaskChannelFilterAlpha
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_ChannelFilterAlpha_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_ChannelFilterAlpha_Set(Handle, value));
			}
		}

		/// <summary>
		/// This parameter sets the User Defined Mask as frequency/level/unit/bandwidth points.
		/// </summary>
		/// <param name="maskFreqs">An array of frequency offsets</param>
		/// <param name="maskLevels">An array of power levels</param>
		/// <param name="maskLevelUnits">An array of power unit types for the levels</param>
		/// <param name="maskBWs">An array of measurement bandwidths applied to the mask/frequency point</param>
		public void SetMaskUserDefined(double[] maskFreqs, float[] maskLevels, Spectrum2MaskLevelUnit[] maskLevelUnits, double[] maskBWs)
		{
			// One count, maskFreqs.Length, is passed to native code for all four arrays. Each
			// other array is checked against it before the call.
			if (maskFreqs.Length != maskLevels.Length)
				throw new Fenmenia.PXI.Measure.Common.MeasurementException(String.Format("Array size mismatch between maskLevels and maskFreqs"));
			if (maskFreqs.Length != maskLevelUnits.Length)
				throw new Fenmenia.PXI.Measure.Common.MeasurementException(String.Format("Array size mismatch between maskLevelUnits and maskFreqs"));
			if (maskFreqs.Length != maskBWs.Length)
				throw new Fenmenia.PXI.Measure.Common.MeasurementException(String.Format("Array size mismatch between maskBWs and maskFreqs"));

			// All four arrays share the single count maskFreqs.Length.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_UserDefined_Set(Handle, maskFreqs, maskLevels, maskLevelUnits, maskBWs, maskFreqs.Length));
		}
		/// <summary>
		/// This parameter returns the User Defined Mask as frequency/level/unit/bandwidth points.
		/// </summary>
		/// <param name="maskFreqs">A reference for frequency offsets</param>
		/// <param name="maskLevels">A reference for power levels</param>
		/// <param name="maskLevelUnits">A reference for power unit types for the levels</param>
		/// <param name="maskBWs">A reference for measurement bandwidths applied to the mask/frequency point</param>
		public void GetMaskUserDefined(out double[] maskFreqs, out float[] maskLevels, out Spectrum2MaskLevelUnit[] maskLevelUnits, out double[] maskBWs)
		{
			// Each of the four arrays is sized by its own read of MaskNumUserDefinedPoints, so
			// that is four native queries.
			maskFreqs = new double[MaskNumUserDefinedPoints];
			maskLevels = new float[MaskNumUserDefinedPoints];
			maskLevelUnits = new Spectrum2MaskLevelUnit[MaskNumUserDefinedPoints];
			maskBWs = new double[MaskNumUserDefinedPoints];
			// maskFreqs.Length is passed as the capacity for all four buffers.
			Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_UserDefined_Get(Handle, maskFreqs, maskLevels, maskLevelUnits, maskBWs, maskFreqs.Length));
		}
		/// <summary>
		/// This method gets the length of the frequency, level, unit and bandwidth arrays
		/// of the User Defined Mask.
		/// </summary>
		public int MaskNumUserDefinedPoints
		{
			get
			{
				int val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_Mask_NumUserDefinedPoints_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// This parameter sets the frequency scaling used to display the X-Axis
		/// values on the results display.
		/// </summary>
		public FreqUnits FrequencyXAxisScaling
		{
			get
			{
				FreqUnits val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_FrequencyXAxisScaling_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_FrequencyXAxisScaling_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the frequency scaling used to display the Y-Axis
		/// values on the results display when frequency units are used.
		/// </summary>
		public FreqUnits FrequencyYAxisScaling
		{
			get
			{
				FreqUnits val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_FrequencyYAxisScaling_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_FrequencyYAxisScaling_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the time scaling used to display the X-Axis
		/// values on the results display.
		/// </summary>
		public TimeUnits TimeScaling
		{
			get
			{
				TimeUnits val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_TimeScaling_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_TimeScaling_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter sets the phase angle units used.
		/// </summary>
		public PhaseUnits PhaseUnits
		{
			get
			{
				PhaseUnits val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_PhaseUnits_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_PhaseUnits_Set(Handle, value));
			}
		}
		/// <summary>
		/// This parameter returns the minimum length of time that has been calculated
		/// for the capture time for the spectrum measurements.
		/// </summary>
		public double MinimumSpectrumTime
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_MinimumSpectrumTime_Get(Handle, out val));
				return val;
			}
		}
		/// <summary>
		/// This parameter sets the IQ data mode.
		/// </summary>
		public Spectrum2IQDataMode IQDataMode
		{
			get
			{
				Spectrum2IQDataMode val;
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_IQDataMode_Get(Handle, out val));
				return val;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureSpectrum2Dll_IQDataMode_Set(Handle, value));
			}
		}
#endregion
#endregion
	}
}
