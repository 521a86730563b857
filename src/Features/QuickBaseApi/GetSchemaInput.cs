/*
 * Request object for API_GetSchema; it holds nothing beyond the action name and the three strings
 * that the longer constructor forwards to CommonApiInput.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetSchema" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetSchemaInput : CommonApiInput
	{
		public GetSchemaInput() : 
			base("API_GetSchema") { }
		public GetSchemaInput(string ticket, string apptoken, string dbid) :
			base("API_GetSchema", ticket, apptoken, dbid)
		{ }
	}
}
