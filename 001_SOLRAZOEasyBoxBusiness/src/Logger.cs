/*
 * Writes messages to the Windows Application event log under the "EasyBox" source, and does so
 * only after Initialize has succeeded.
 */
using System;
using System.Diagnostics;

namespace SOLRAZO.EasyBox.Business
{
	public static class Logger
	{
		public const string Source = "EasyBox";
		public const string LogName = "Application";

		/// <summary>
		/// This flag is public and writable, so outside code can also switch logging on or off.
		/// </summary>
		public static bool LoggerInitialized = false;

		/// <summary>
		/// Creating a source usually needs elevated rights. Any exception here leaves the flag
		/// false, and every later Write call then silently does nothing rather than throwing.
		/// </summary>
		public static void Initialize()
		{
			try
			{
				if (!EventLog.SourceExists(Source))
				{
					EventLog.CreateEventSource(Source, LogName);
				}
				LoggerInitialized = true;
			}
			catch (Exception)
			{
				LoggerInitialized = false;
			}
		}

		public static void WriteWarning(string message)
		{
			if(LoggerInitialized)
				EventLog.WriteEntry(Source, message, EventLogEntryType.Warning);
		}

		public static void WriteError(string message)
		{
			if (LoggerInitialized)
				EventLog.WriteEntry(Source, message, EventLogEntryType.Error);
		}

		public static void WriteInformation(string message)
		{
			if (LoggerInitialized)
				EventLog.WriteEntry(Source, message, EventLogEntryType.Information);
		}

		public static void Write(string message, EventLogEntryType type)
		{
			if (LoggerInitialized)
				EventLog.WriteEntry(Source, message, type);
		}
	}


}
