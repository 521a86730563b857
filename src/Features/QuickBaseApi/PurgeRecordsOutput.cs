using System.ComponentModel;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_PurgeRecords" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class PurgeRecordsOutput : CommonApiOutput
	{
		/// <summary>
		/// This stays 0 until filled, so 0 alone does not show a response was read.
		/// </summary>
		public int num_records_deleted;
	}
}
