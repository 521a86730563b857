/*
 * Reply for the record count, carried as a 32-bit num_records value.
 */
using System;
using System.ComponentModel;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetNumRecordsOutput : CommonApiOutput
	{
		public Int32 num_records;
	}
}
