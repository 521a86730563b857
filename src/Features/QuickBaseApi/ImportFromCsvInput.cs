/*
 * Request object for API_ImportFromCSV that keeps the CSV text out of normal serialization and
 * adds it back by hand. The constructor strips an outer CDATA wrapper and formats the column list
 * through IDList. ToXml then serializes the remaining fields and inserts the CSV as the first
 * child element, wrapped in a new CDATA section.
 */
using System;
using System.Collections.Generic;
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using System.Xml.Serialization;
using Intuit.Jalrato.Map.Core;
using System.Xml;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_ImportFromCSV" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ImportFromCsvInput : CommonApiInput
	{
		[XmlIgnore]
		string records_csv;
		public string clist;
		public string skipfirst;

		public ImportFromCsvInput() : base("API_ImportFromCSV") { }
		public ImportFromCsvInput(string ticket, string apptoken, string dbid, 
			string records_csv, int[] clist, bool skipfirst) :
		    base("API_ImportFromCSV", ticket, apptoken, dbid)
		{
			const string cBegCData = "<![CDATA[";
			const string cEndCData = "]]>";

			// When the text starts with the CDATA opener, nine characters are cut from the front
			// and three from the end without checking the tail, so "<![CDATA[a,b]]>" becomes
			// "a,b". A null records_csv throws here.
			if (records_csv.StartsWith(cBegCData))
			{
				records_csv = records_csv.Remove(0, cBegCData.Length);
				records_csv = records_csv.Substring(0, records_csv.Length - cEndCData.Length);
			}
			this.records_csv = records_csv;
			this.clist = clist != null ? new IDList(clist).ToString() : null;
			this.skipfirst = skipfirst ? "1" : null;
		}

		public override string ToXml()
		{
			string xml = QuickBaseClient.ConvertObjectToXml(this, true);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			// The element is placed before the serialized fields, and the CSV goes in as CDATA so
			// commas, quotes and angle brackets are not escaped as text.
			XmlElement elem = doc.CreateElement("records_csv");
			doc.DocumentElement.InsertBefore(elem, doc.DocumentElement.FirstChild);
			
			XmlCDataSection cdata =
				doc.CreateCDataSection(records_csv);

			// create a section that will wrap the text using the CDATA tag
			elem.AppendChild(cdata);

			return doc.OuterXml;
		}
	}
}
