/*
 * Request object for API_GrantedDBs; unlike the table-level inputs, its longer constructor takes a
 * single string and passes no app token or table id to the base class.
 */
using System.ComponentModel;
using Intuit.Jalrato.Map.Core.Tracing;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;

namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GrantedDBs" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GrantedDBsInput : CommonApiInput
	{
		public GrantedDBsInput() : base("API_GrantedDBs") { }
		public GrantedDBsInput(string ticket) :
			base("API_GrantedDBs", ticket)
		{ }
	}
}
