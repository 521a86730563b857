/*
 * Request object for API_PurgeRecords; it derives from QueryInput rather than CommonApiInput, so
 * the longer constructor forwards a query string alongside the three common strings.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_PurgeRecords" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PurgeRecordsInput : QueryInput
	{
		public PurgeRecordsInput() : base("API_PurgeRecords") { }
		public PurgeRecordsInput(string ticket, string apptoken, string dbid,
			string query) :
			base("API_PurgeRecords", ticket, apptoken, dbid, query)
		{ }
	}
}
