/*
 * Holds the XML-serializable input for the API_EditRecord call, which targets one record by rid
 * and lists fields by numeric id.
 */
using System.ComponentModel;
using System.Xml.Serialization;


namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class EditRecordInput : CommonApiInput
	{
		/// <summary>
		/// Unlike the string options, an int is always serialized, so rid appears even when it is
		/// 0.
		/// </summary>
		public int rid;
		[XmlElement("field")]
		public FidAndValue[] fvlist;
		public string disprec;
		public string fform;
		public string ignoreError;
		public string update_id;

		public EditRecordInput() : base("API_EditRecord")
		{
			
		}

		public EditRecordInput(string ticket, string apptoken, string dbid, int recordid, FidAndValue[] fvlist, bool ignoreError, long update_id)
			: base("API_EditRecord", ticket, apptoken, dbid)
		{
			rid = recordid;
			this.fvlist = fvlist;
			this.ignoreError = ignoreError ? "1" : null;
			// Zero becomes null and the element is omitted, while 42 is written as "42".
			this.update_id = update_id != 0 ? update_id.ToString() : null;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FidAndValue
	{
		[XmlAttribute]
		public int fid;
		[XmlText]
		public string value;

		public FidAndValue() { }
		public FidAndValue(int fid, string value)
		{
			this.fid = fid;
			this.value = value;
		}
	}
}
