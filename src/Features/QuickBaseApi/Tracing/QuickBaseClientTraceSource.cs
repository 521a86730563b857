/*
 * A single trace source instance, built during static initialization, that logs at Error level to
 * a rolling file and records that file's path for callers. The private constructor builds the
 * path, attaches the rolling listener, drops the default listener when another listener remains,
 * and writes an opening banner. Instance and LogFileName both read the one shared object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using Intuit.Jalrato.Map.Core.Tracing;
using System.Diagnostics;
using System.Reflection;

namespace Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class QuickBaseClientTraceSource : DynamicTraceSource
	{
		#region Singleton implementation
        [NonSerialized]
		static QuickBaseClientTraceSource mSingleton =
			new QuickBaseClientTraceSource();

		const string constTraceSourceName = "QuickBaseClientTraceSource";

		#endregion

		private QuickBaseClientTraceSource() : base(constTraceSourceName, SourceLevels.Error)
		{
			TraceListener defaultListener = null;

			// where to create/maintain log files
			string fileName = Process.GetCurrentProcess().ProcessName + "QuickBaseClientLog.txt";
			string commonDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			// The path uses a fixed subfolder chain under the common application data folder, with
			// the major assembly version after a "v" before Logs. For a process named "app", the
			// file is named "appQuickBaseClientLog.txt".
			string relativePath = "Intuit" + "\\" + "Common" + "\\" + "QuickBaseClient" + "\\"
			   + "v" + Assembly.GetExecutingAssembly().GetName().Version.Major + "\\" + "Logs" + "\\" + fileName;
			string pathToFile = Path.Combine(commonDataPath, relativePath);

			RollingLogTraceListener rollingLogListener = new RollingLogTraceListener(pathToFile);
			// The attribute values are strings: 2621440 bytes is 2.5 MiB, and the file count is 5.
			rollingLogListener.Attributes.Add("maxTotalSizeInBytes", "2621440");
			rollingLogListener.Attributes.Add("maxFileCount", "5");

			// add all listeners
			Listeners.Add(rollingLogListener);

			foreach (TraceListener tempListener in Listeners)
			{
				// IsAssignableFrom is called on the listener's own type, so it matches when that
				// type is RollingLogTraceListener or one of its base classes; a match stores the
				// path that LogFileName returns.
				if (tempListener.GetType().IsAssignableFrom(typeof(RollingLogTraceListener)))
				{
                    mLogFileName = pathToFile;
				}
				else if (tempListener.GetType().IsAssignableFrom(typeof(DefaultTraceListener)))
				{
					defaultListener = tempListener;
				}
			}

			// The default listener is removed only if at least one other listener stays attached.
			if (defaultListener != null && Listeners.Count > 1)
				Listeners.Remove(defaultListener);

			AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
			string fmt = "--------------------- {0} {1} -----------------------";
			Greeting(TraceEventType.Information, fmt,
				assemblyName.Name, assemblyName.Version);
		}
		#region Singleton Support

		public static QuickBaseClientTraceSource Instance
		{
			get { return mSingleton; }
		}
		#endregion
        /// <summary>
        /// Set only in the constructor, from the listener loop.
        /// </summary>
        private string mLogFileName;

        public static string LogFileName
        {
            get 
            {
                return mSingleton.mLogFileName;
            }
        }


	}
}
