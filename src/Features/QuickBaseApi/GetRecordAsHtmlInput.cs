/*
 * Request object for API_GetRecordAsHTML that adds a record id and a jht flag to the common input
 * fields.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetRecordAsHTML" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetRecordAsHtmlInput : CommonApiInput
	{
		public int rid;
		public string jht;

		public GetRecordAsHtmlInput() : 
			base("API_GetRecordAsHTML") { }
		public GetRecordAsHtmlInput(string ticket, string apptoken, string dbid, int rid, 
			bool jht) : base("API_GetRecordAsHTML", ticket, apptoken, dbid)
		{
			this.rid = rid;
			// A true flag becomes the string "1", while false leaves jht null rather than "0".
			this.jht = jht ? "1" : null;
		}
	}
}
