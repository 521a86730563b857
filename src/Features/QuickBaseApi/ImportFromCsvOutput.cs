/*
 * Reply counts for a CSV import, plus the record ids read from an rids element whose items are
 * named "rid".
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ImportFromCsvOutput : CommonApiOutput
	{
		public int num_recs_added;
		public int num_recs_input;
		public int num_recs_updated;
		[System.Xml.Serialization.XmlArrayItem("rid")]
		public int[] rids;
	}
}
