/*
 * Request object for API_GetRecordInfo; besides the common fields it carries only rid, which the
 * parameterless constructor leaves at 0 and the four-argument constructor copies from its
 * argument.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetRecordInfo" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetRecordInfoInput : CommonApiInput
	{
		public int rid; // record id

		public GetRecordInfoInput() : base("API_GetRecordInfo") { }
		public GetRecordInfoInput(string ticket, string apptoken, string dbid, int rid) :
			base("API_GetRecordInfo", ticket, apptoken, dbid)
		{
			this.rid = rid;
		}
	}
}
