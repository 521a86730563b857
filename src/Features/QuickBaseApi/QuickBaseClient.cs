/*
 * Posts an input's XML to url/db/dbid with the action in a header. It returns either the raw reply
 * or a typed result whose nonzero errcode is traced as an error, not thrown. All instances share
 * one HttpClient and a per-type cache of qdbapi-rooted XmlSerializers, which both write requests
 * and read replies.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class QuickBaseClient
	{
		static HttpClient httpClient = new HttpClient();
		/// <summary>
		/// .NET does not reuse serializers built with an XmlRootAttribute, so each new one would
		/// generate a fresh assembly; this cache keeps one per type.
		/// </summary>
		static ConcurrentDictionary<System.Type, XmlSerializer> serializers = new ConcurrentDictionary<System.Type, XmlSerializer>();
		string url;

		public QuickBaseClient(string url)
		{
			this.url = url;
		}

		public string Execute(CommonApiInput input)
		{
			// A null dbid targets /db/main, which the stub serves for API_GrantedDBs.
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url + "/db/" + (input.dbid ?? "main"));
			request.Headers.Add("QUICKBASE-ACTION", input.action);
			request.Content = new StringContent(input.ToXml(), Encoding.UTF8, "application/xml");
			using (HttpResponseMessage response = httpClient.Send(request))
			using (StreamReader reader = new StreamReader(response.Content.ReadAsStream()))
			{
				return reader.ReadToEnd();
			}
		}

		public T Execute<T>(CommonApiInput input) where T : CommonApiOutput
		{
			T output = (T)Serializer(typeof(T)).Deserialize(new StringReader(Execute(input)));
			if (output.errcode != 0)
			{
				QuickBaseClientTraceSource.Instance.TraceEvent(TraceEventType.Error, output.errcode,
					"{0} errcode {1}: {2}", output.action, output.errcode, output.errtext);
			}
			return output;
		}

		public static string ConvertObjectToXml(object obj, bool omitXmlDeclaration)
		{
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			// An empty prefix mapped to the empty namespace keeps xmlns:xsi and xmlns:xsd off the
			// root element.
			namespaces.Add("", "");
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = omitXmlDeclaration;
			StringWriter writer = new StringWriter();
			using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
			{
				Serializer(obj.GetType()).Serialize(xmlWriter, obj, namespaces);
			}
			return writer.ToString();
		}

		static XmlSerializer Serializer(System.Type type)
		{
			return serializers.GetOrAdd(type, t => new XmlSerializer(t, new XmlRootAttribute("qdbapi")));
		}
	}
}
