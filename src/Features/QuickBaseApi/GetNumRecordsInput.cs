/*
 * Request object for API_GetNumRecords; it adds no fields of its own, so only the action name and
 * the optional three pass-through strings reach CommonApiInput.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetNumRecords" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetNumRecordsInput : CommonApiInput
	{
		public GetNumRecordsInput() : 
			base("API_GetNumRecords") { }
		public GetNumRecordsInput(string ticket, string apptoken, string dbid) :
			base("API_GetNumRecords", ticket, apptoken, dbid)
		{ }
	}
}
