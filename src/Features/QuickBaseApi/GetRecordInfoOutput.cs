/*
 * Reply shape for API_GetRecordInfo: the record id, a field count and a 64-bit update id, plus an
 * untyped list of per-field values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Intuit.Jalrato.Map.Core.Tracing;
using System.Xml;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetRecordInfoOutput : CommonApiOutput
	{
		public int rid; // record id
		public int num_fields;
		public Int64 update_id;
		/// <summary>
		/// The typeof argument tells the serializer that each "field" element in the ArrayList is a
		/// FieldData.
		/// </summary>
		[XmlElement("field", typeof(FieldData))]
		public System.Collections.ArrayList field_data_list;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FieldData
	{
		public int fid;
		public string name;
		public string type;
		public string value;
	}
}
