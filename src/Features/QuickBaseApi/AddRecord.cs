/*
 * Holds the XML-serializable input for the API_AddRecord call, built empty for deserialization or
 * from values passed to the base plus name/value field pairs.
 */
using System.ComponentModel;
using System.Xml.Serialization;




namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AddRecordInput : CommonApiInput
	{
		/// <summary>
		/// Each pair becomes its own &lt;field name="..."&gt;value&lt;/field&gt; element directly
		/// under the input, with no wrapping array element.
		/// </summary>
		[XmlElement("field")]
		public FieldNameAndValue[] fvlist;
		public string disprec;
		public string fform;
		public string ignoreError;

		public AddRecordInput() : base("API_AddRecord")
		{
			
		}

		public AddRecordInput(string ticket, string apptoken, string dbid, FieldNameAndValue[] fvlist, bool ignoreError)
			: base("API_AddRecord", ticket, apptoken, dbid)
		{
			this.fvlist = fvlist;
			// False maps to null so XmlSerializer omits the element; true writes "1".
			this.ignoreError = ignoreError ? "1" : null;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FieldNameAndValue
	{
		[XmlAttribute]
		public string name;
		[XmlText]
		public string value;

		public FieldNameAndValue() { }
		public FieldNameAndValue(string name, string value)
		{
			this.name = name;
			this.value = value;
		}
	}
}
