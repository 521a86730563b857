/*
 * Request object for API_SetFieldProperties, where the property names are known only at run time.
 * The fid is serialized normally, but the serializer skips properties. ToXml then appends one
 * element per pair, named by NameValuePair.name and holding its theValue text.
 */
using Intuit.Jalrato.Map.Core.Tracing;
using System.ComponentModel;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
using System.Xml.Serialization;
using Intuit.Jalrato.Map.Core;
using System.Xml;

namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_SetFieldProperties" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SetFieldPropertiesInput : CommonApiInput
	{
		[XmlIgnore]
		public NameValuePair[] properties;
		public int fid;

		public SetFieldPropertiesInput() : base("API_SetFieldProperties") { }
		public SetFieldPropertiesInput(string ticket, string apptoken, string dbid, 
			NameValuePair[] properties, int fid) :
			base("API_SetFieldProperties", ticket, apptoken, dbid)
		{
			this.properties = properties;
			this.fid = fid;
		}

		public override string ToXml()
		{
			string xml = QuickBaseClient.ConvertObjectToXml(this, true);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			// Each pair becomes a child after the serialized fields, in array order. A null array
			// throws here, and a name that is not a valid XML name makes CreateElement throw.
			foreach (NameValuePair pair in properties)
			{
				XmlElement elem = doc.CreateElement(pair.name);
				elem.InnerText = pair.theValue;
				doc.DocumentElement.AppendChild(elem);
			}

			return doc.OuterXml;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class NameValuePair
	{
		public string name;
		public string theValue;

		public NameValuePair() { }
		public NameValuePair(string name, string theValue)
		{
			this.name = name;
			this.theValue = theValue;
		}
	}
}
