/*
 * Maps the API_GetSchema reply: the "table" element becomes a TableStructured whose fields array
 * is built from "field" items, each FieldStructured taking id and field_type from attributes and
 * label from a child element.
 */
using System.ComponentModel;
using System.Xml.Serialization;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetSchema" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetSchemaOutput : CommonApiOutput
	{
		[XmlElement("table")]
		public TableStructured tableStructured;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class TableStructured
	{
		public string name;
		public string desc;
		[XmlArrayItem("field")]
		public FieldStructured[] fields;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FieldStructured
	{
		[XmlAttribute]
		public int id;
		[XmlAttribute]
		public string field_type;
		public string label;
	}
}
