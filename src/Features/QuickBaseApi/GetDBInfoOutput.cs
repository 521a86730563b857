/*
 * Holds the API_GetDBInfo reply fields on top of CommonApiOutput; every timestamp and identifier
 * stays a string, and only numRecords is parsed to an int.
 */
using System.ComponentModel;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetDBInfo" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetDBInfoOutput : CommonApiOutput
	{
		public string lastRecModTime;
		public string lastModifiedTime;
		public string createdTime;
		public string lastAccessTime;
		public int numRecords;
		public string mgrID;
		public string mgrName;
		public string version;
	}
}
