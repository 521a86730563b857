/*
 * Request object for the API_GetDBInfo action: both constructors hand that action name to
 * CommonApiInput, and the three-argument form also passes its strings through unchanged.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetDBInfo" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetDBInfoInput : CommonApiInput
	{
		public GetDBInfoInput() : base("API_GetDBInfo") { }
		public GetDBInfoInput(string ticket, string apptoken, string dbid) :
			base("API_GetDBInfo", ticket, apptoken, dbid)
		{ }
	}
}
