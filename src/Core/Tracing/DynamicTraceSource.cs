/*
 * Greeting hands one event, with id 0, to each attached listener and flushes it, without
 * consulting the source's Switch level.
 */
using System.Diagnostics;
namespace Intuit.Jalrato.Map.Core.Tracing
{
	public class DynamicTraceSource : TraceSource
	{
		public DynamicTraceSource(string name, SourceLevels defaultLevel) : base(name, defaultLevel) { }

		public void Greeting(TraceEventType eventType, string format, params object[] args)
		{
			foreach (TraceListener listener in Listeners)
			{
				listener.TraceEvent(new TraceEventCache(), Name, eventType, 0, format, args);
				listener.Flush();
			}
		}
	}
}
