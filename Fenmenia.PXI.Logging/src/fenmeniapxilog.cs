/*
 * Wraps a native logging library so managed code can write log entries. GetInstance keeps one
 * logger per calling assembly path; creating a logger registers a callback with the native library
 * and stores the client handle it returns. The native side pushes per-class verbosity through that
 * callback into the instance's state map, and WriteLogEntry forwards a message only when the
 * stored level for its class is at or above the requested one. Dispose stops native logging and
 * removes the instance from both static maps, so a later GetInstance from the same assembly builds
 * a fresh logger.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fenmenia.PXI.Logging
{
	#region FenmeniaLogEnums
	/// <summary>
	/// The various log classes that can be used with the fenmeniaLogger dll
	/// </summary>
	public enum LogClass
	{
	    /// <summary>
	    /// ApplicationSpecific_1 has value 0, so the hundred application classes take 0 through 99
	    /// and DLLEntryPoint is 100; WriteLogEntry passes the value cast to int, so inserting or
	    /// reordering members changes every number after that point.
	    /// </summary>
	    ApplicationSpecific_1,  ApplicationSpecific_2,  ApplicationSpecific_3,  ApplicationSpecific_4,  ApplicationSpecific_5,
	    ApplicationSpecific_6,  ApplicationSpecific_7,  ApplicationSpecific_8,  ApplicationSpecific_9,  ApplicationSpecific_10,
	    ApplicationSpecific_11, ApplicationSpecific_12, ApplicationSpecific_13, ApplicationSpecific_14, ApplicationSpecific_15,
	    ApplicationSpecific_16, ApplicationSpecific_17, ApplicationSpecific_18, ApplicationSpecific_19, ApplicationSpecific_20,
	    ApplicationSpecific_21, ApplicationSpecific_22, ApplicationSpecific_23, ApplicationSpecific_24, ApplicationSpecific_25,
	    ApplicationSpecific_26, ApplicationSpecific_27, ApplicationSpecific_28, ApplicationSpecific_29, ApplicationSpecific_30,
	    ApplicationSpecific_31, ApplicationSpecific_32, ApplicationSpecific_33, ApplicationSpecific_34, ApplicationSpecific_35,
	    ApplicationSpecific_36, ApplicationSpecific_37, ApplicationSpecific_38, ApplicationSpecific_39, ApplicationSpecific_40,
	    ApplicationSpecific_41, ApplicationSpecific_42, ApplicationSpecific_43, ApplicationSpecific_44, ApplicationSpecific_45,
	    ApplicationSpecific_46, ApplicationSpecific_47, ApplicationSpecific_48, ApplicationSpecific_49, ApplicationSpecific_50,
	    ApplicationSpecific_51, ApplicationSpecific_52, ApplicationSpecific_53, ApplicationSpecific_54, ApplicationSpecific_55,
	    ApplicationSpecific_56, ApplicationSpecific_57, ApplicationSpecific_58, ApplicationSpecific_59, ApplicationSpecific_60,
	    ApplicationSpecific_61, ApplicationSpecific_62, ApplicationSpecific_63, ApplicationSpecific_64, ApplicationSpecific_65,
	    ApplicationSpecific_66, ApplicationSpecific_67, ApplicationSpecific_68, ApplicationSpecific_69, ApplicationSpecific_70,
	    ApplicationSpecific_71, ApplicationSpecific_72, ApplicationSpecific_73, ApplicationSpecific_74, ApplicationSpecific_75,
	    ApplicationSpecific_76, ApplicationSpecific_77, ApplicationSpecific_78, ApplicationSpecific_79, ApplicationSpecific_80,
	    ApplicationSpecific_81, ApplicationSpecific_82, ApplicationSpecific_83, ApplicationSpecific_84, ApplicationSpecific_85,
	    ApplicationSpecific_86, ApplicationSpecific_87, ApplicationSpecific_88, ApplicationSpecific_89, ApplicationSpecific_90,
	    ApplicationSpecific_91, ApplicationSpecific_92, ApplicationSpecific_93, ApplicationSpecific_94, ApplicationSpecific_95,
	    ApplicationSpecific_96, ApplicationSpecific_97, ApplicationSpecific_98, ApplicationSpecific_99, ApplicationSpecific_100,
	    DLLEntryPoint,
	    FunctionEntryPoint,
	    ThirdPartyDllCall,
	    DLLExitPoint,
	    FunctionExitPoint,
	    ThirdPartyDllReturn,
	    DllForwardingFunctionCall,
	    DllForwardingFunctionReturn,
	    CommandString,
	    ResponseString,
	    IEEE488_2_BusSignals,
	    DebugOut,
	    Private_Exception,
	    Private_ThreadStartStop,
	    Private_ThreadSync,
	    IQData,
	    /// <summary>
	    /// Follows the last real class and has value 116.
	    /// </summary>
	    LogClassLimit
	};


	/// <summary>
	/// Verbosity levels for the supported log classes
	/// </summary>
	public enum Verbosity
	{
		// Note that these trigger IDs are set to leave quite some space
		// between trigger ids to allow adding additional Verbosity levels
		// between the existing ids.

		Minimum = 1,    // basic control - start/stop
        /// <summary>
        /// Levels compare numerically: a class set to Medium (201) passes Minimum (1) and Low (101)
        /// requests but filters out High (301) and Maximum (401).
        /// </summary>
        Low     = 101,  // details of file access, control calls
        Medium  = 201,  // report simulated modes
        High    = 301,  // report simulation failures
        Maximum = 401   // include some debug infomation
    };
	#endregion // FenmeniaLogEnums

	/// <summary>
	/// To be used by code that needs to write log entries
	/// </summary>
	///
	public class FenmeniaLogger : IDisposable
	{
		/// <summary>
		/// Keyed by the calling assembly's file location, so each assembly shares one logger
		/// however many times it calls GetInstance.
		/// </summary>
		private static Dictionary<string, FenmeniaLogger> loggerInstances =
			new Dictionary<string, FenmeniaLogger>();
		/// <summary>
		/// Keeps the delegate handed to native code reachable, because the garbage collector does
		/// not see references held on the native side and could otherwise collect it while the
		/// library may still invoke it.
		/// </summary>
		private static Dictionary<FenmeniaLogger, LogClassVerbositySetFuncDelegate> loggerCallbacks =
			new Dictionary<FenmeniaLogger, LogClassVerbositySetFuncDelegate>();

		/// <summary>
		/// Starts empty and is filled only by the native callback; a class with no entry here logs
		/// nothing at any verbosity.
		/// </summary>
		private Dictionary<LogClass, Verbosity> state = new Dictionary<LogClass, Verbosity>();
		/// <summary>
		/// Returned by InitLogging and passed to every OpenLogEntry and to StopLogging.
		/// </summary>
		private IntPtr clientHandle;
		private bool disposed = false;

		/// <summary>
		/// Entry points from fenmeniaLogger dll
		/// </summary>
		private class Imports
		{
			[DllImport("afLoggingDll.dll")] public static extern IntPtr afLoggingDll_InitLogging(string dllName, LogClassVerbositySetFuncDelegate initFunc);
			[DllImport("afLoggingDll.dll")] public static extern void afLoggingDll_StopLogging(IntPtr clientHandle);
			[DllImport("afLoggingDll.dll")] public static extern IntPtr afLoggingDll_OpenLogEntry(IntPtr clientHandle, int logClass, string sourceFile, uint lineNo);
			[DllImport("afLoggingDll.dll")] public static extern void afLoggingDll_WriteLogEntry(IntPtr entryHandle, string msg);
			[DllImport("afLoggingDll.dll")] public static extern void afLoggingDll_CloseLogEntry(IntPtr entryHandle);
		}

		/// <summary>
		///  For use by the callback from the logging library
		/// </summary>
		/// <param name="logClass"></param>
		/// <param name="verbosity"></param>
		private delegate void LogClassVerbositySetFuncDelegate(LogClass logClass, Verbosity verbosity);

		private FenmeniaLogger(string dllPath)
		{
			// The delegate is bound to this instance, so verbosity changes from the native side
			// land in this logger's own state map.
			LogClassVerbositySetFuncDelegate callback = new LogClassVerbositySetFuncDelegate(this.SetLogVerbosity);
			loggerCallbacks.Add(this, callback);

			clientHandle = Imports.afLoggingDll_InitLogging(dllPath, callback);
		}

		/// <summary>
		/// Calls the same Dispose as explicit disposal; the disposed flag turns any later call into
		/// a no-op.
		/// </summary>
		~FenmeniaLogger()
		{
			Dispose();
		}

		public void Dispose()
		{
			if (!disposed)
			{
				// remove the instance from the dictionarys
				Imports.afLoggingDll_StopLogging(clientHandle);
				loggerCallbacks.Remove(this);
				// Finds this logger's key by value, since the map is keyed by assembly path rather
				// than by instance.
				foreach (KeyValuePair<string, FenmeniaLogger> keyValuePair in loggerInstances)
				{
					if (keyValuePair.Value == this)
					{
						loggerInstances.Remove(keyValuePair.Key);
						// Leaving the loop right after Remove is required, because continuing to
						// enumerate a dictionary after changing it throws.
						break;
					}
				}

				disposed = true;
			}
		}

		/// <summary>
		/// GetCallingAssembly resolves to the assembly containing the method that called
		/// GetInstance, so two libraries calling it get separate loggers, each registered with the
		/// native side under its own path.
		/// </summary>
		public static FenmeniaLogger GetInstance()
		{
			string callingAssemblyPath = Assembly.GetCallingAssembly().Location;

			if (!loggerInstances.ContainsKey(callingAssemblyPath))
			{
				loggerInstances.Add(callingAssemblyPath, new FenmeniaLogger(callingAssemblyPath));
			}
			return loggerInstances[callingAssemblyPath];
		}

		/// <summary>
		/// Invoked by the native library; adds the class on first use and overwrites its level
		/// afterwards.
		/// </summary>
		private void SetLogVerbosity(LogClass logClass, Verbosity verbosity)
		{
			if (!state.ContainsKey(logClass))
			{
				state.Add(logClass, verbosity);
			}
			else
			{
				state[logClass] = verbosity;
			}
		}

		public void WriteLogEntry(LogClass logClass, Verbosity verbosity, string msg)
		{
			// Example: with state holding DebugOut at Low (101), a Minimum (1) request is written
			// and a Medium (201) request is dropped.
			if (state.ContainsKey(logClass) && (state[logClass] >= verbosity))
			{
				IntPtr entryHandle = Imports.afLoggingDll_OpenLogEntry(clientHandle, (int)logClass, "_UNKNOWN_", 0);

				// newline needed - log wrapper doesn't add this
				Imports.afLoggingDll_WriteLogEntry(entryHandle, msg + "\n");
				// Each entry is opened, written and closed within one call, so no entry handle
				// outlives this method.
				Imports.afLoggingDll_CloseLogEntry(entryHandle);
			}
		}

		/// <summary>
		/// Uses the lowest level, so the message is written whenever its class has any verbosity
		/// set.
		/// </summary>
		public void WriteLogEntry(LogClass logClass, string msg)
		{
			WriteLogEntry(logClass, Verbosity.Minimum, msg);
		}

		/// <summary>
		/// Goes to DebugOut at the lowest level, so it is written once DebugOut has any verbosity
		/// set.
		/// </summary>
		public void WriteLogEntry(string msg)
		{
			WriteLogEntry(LogClass.DebugOut, Verbosity.Minimum, msg);
		}
	}
}
