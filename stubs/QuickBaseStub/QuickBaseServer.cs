// Stands in for the QuickBase server, which can't be had here: it answers the XML API actions
// that the library sends from in-memory tables loaded from tables.xml. Any ticket is accepted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace QuickBaseStub
{
	public class QuickBaseServer
	{
		static Dictionary<int, string> errtexts = new Dictionary<int, string>
		{
			{ 0, "No error" }, { 2, "Invalid input" }, { 30, "No such record" }, { 31, "No such field" }, { 32, "No such database" }
		};
		HttpListener listener = new HttpListener();
		Dictionary<string, Table> tables = new Dictionary<string, Table>();
		int counter;

		public QuickBaseServer(string prefix)
		{
			listener.Prefixes.Add(prefix);
			foreach (XElement element in XElement.Load(Path.Combine(AppContext.BaseDirectory, "tables.xml")).Elements("table"))
				tables[(string)element.Attribute("dbid")] = new Table(element);
		}

		public static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8088/";
			new QuickBaseServer(prefix).Start();
			Console.WriteLine("QuickBase stand-in listening on " + prefix);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Stop();
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				string action = context.Request.Headers["QUICKBASE-ACTION"];
				XElement response = Head(action, 0);
				string text;
				try
				{
					XElement request = XElement.Load(context.Request.InputStream);
					text = Answer(action, context.Request.Url.Segments.Last(), request, response) ?? response.ToString();
				}
				catch (Exception e)
				{
					text = Head(action, e is Failure ? ((Failure)e).code : 2).ToString();
				}
				byte[] body = Encoding.UTF8.GetBytes(text);
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		static XElement Head(string action, int errcode)
		{
			return new XElement("qdbapi", new XElement("action", action), new XElement("errcode", errcode),
				new XElement("errtext", errtexts[errcode]));
		}

		string Answer(string action, string dbid, XElement request, XElement response)
		{
			if (action == "API_GrantedDBs" && dbid == "main")
			{
				response.Add(new XElement("databases", tables.Select(t => new XElement("dbinfo",
					new XElement("dbname", t.Value.element.Element("name").Value), new XElement("dbid", t.Key)))));
				return null;
			}
			Table table = tables.GetValueOrDefault(dbid) ?? throw new Failure(32);
			IEnumerable<XElement> fields = table.element.Element("fields").Elements("field");
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			Record record;
			switch (action)
			{
				case "API_AddRecord":
					record = Add(table, Values(table, request), now);
					response.Add(new XElement("rid", record.rid), new XElement("update_id", record.update_id));
					break;
				case "API_EditRecord":
					record = Find(table, request);
					if (request.Element("update_id") != null && (long)request.Element("update_id") != record.update_id)
						throw new Failure(2);
					foreach (KeyValuePair<string, string> value in Values(table, request))
						record.values[value.Key] = value.Value;
					record.update_id = ++counter;
					table.lastRecModTime = table.lastModifiedTime = now;
					response.Add(new XElement("rid", record.rid), new XElement("update_id", record.update_id));
					break;
				case "API_GetDBInfo":
					response.Add(new XElement("dbname", table.element.Element("name").Value),
						new XElement("lastRecModTime", table.lastRecModTime), new XElement("lastModifiedTime", table.lastModifiedTime),
						new XElement("createdTime", table.createdTime), new XElement("lastAccessTime", now),
						new XElement("numRecords", table.records.Count), new XElement("mgrID", (string)table.element.Attribute("mgrID")),
						new XElement("mgrName", (string)table.element.Attribute("mgrName")));
					break;
				case "API_GetNumRecords":
					response.Add(new XElement("num_records", table.records.Count));
					break;
				case "API_GetRecordInfo":
					record = Find(table, request);
					response.Add(new XElement("rid", record.rid), new XElement("num_fields", fields.Count()),
						new XElement("update_id", record.update_id), fields.Select(f => new XElement("field",
							new XElement("fid", f.Attribute("id").Value), new XElement("name", f.Element("label").Value),
							new XElement("type", f.Attribute("field_type").Value), new XElement("value", record.values.GetValueOrDefault(f.Attribute("id").Value)))));
					break;
				case "API_GetRecordAsHTML":
					record = Find(table, request);
					string html = "<table>" + string.Concat(fields.Select(f => "<tr><td>" + WebUtility.HtmlEncode(f.Element("label").Value)
						+ "</td><td>" + WebUtility.HtmlEncode(record.values.GetValueOrDefault(f.Attribute("id").Value)) + "</td></tr>")) + "</table>";
					return (string)request.Element("jht") == "1" ? "function qdbWrite()\n{\ndocument.write(" + HttpUtility.JavaScriptStringEncode(html, true) + ");\n}\n" : html;
				case "API_GetSchema":
					response.Add(new XElement("table", table.element.Element("name"), table.element.Element("desc"), table.element.Element("fields")));
					break;
				case "API_ImportFromCSV":
					string[] clist = ((string)request.Element("clist"))?.Split('.') ?? fields.Select(f => f.Attribute("id").Value).ToArray();
					if (clist.Any(fid => table.Field(fid, null) == null))
						throw new Failure(31);
					List<string> rows = request.Element("records_csv").Value.Split('\n').Select(row => row.TrimEnd('\r'))
						.Where(row => row.Length > 0).Skip((string)request.Element("skipfirst") == "1" ? 1 : 0).ToList();
					XElement rids = new XElement("rids");
					foreach (string row in rows)
					{
						record = Add(table, clist.Zip(Regex.Matches(row + ",", "(\"(?:[^\"]|\"\")*\"|[^,]*),").Select(m => m.Groups[1].Value)
							.Select(v => v.StartsWith("\"") ? v.Substring(1, v.Length - 2).Replace("\"\"", "\"") : v))
							.ToDictionary(p => p.First, p => p.Second), now);
						rids.Add(new XElement("rid", new XAttribute("update_id", record.update_id), record.rid));
					}
					response.Add(new XElement("num_recs_input", rows.Count), new XElement("num_recs_added", rows.Count), rids);
					break;
				case "API_PurgeRecords":
					string query = (string)request.Element("query");
					// Only {fid.EX.'value'} terms joined by AND are understood here, and anything
					// else gives errcode 2, whereas QuickBase queries also allow other operators
					// such as CT and joining with OR.
					List<Match> terms = string.IsNullOrEmpty(query) ? new List<Match>() : Regex.Split(query, " AND ")
						.Select(term => Regex.Match(term.Trim(), @"^\{'?(\d+)'?\.EX\.'(.*)'\}$")).ToList();
					if (terms.Any(term => !term.Success))
						throw new Failure(2);
					List<int> purged = table.records.Values.Where(r => terms.All(term => string.Equals(r.values.GetValueOrDefault(term.Groups[1].Value),
						term.Groups[2].Value, StringComparison.OrdinalIgnoreCase))).Select(r => r.rid).ToList();
					purged.ForEach(rid => table.records.Remove(rid));
					table.lastRecModTime = table.lastModifiedTime = now;
					response.Add(new XElement("num_records_deleted", purged.Count));
					break;
				case "API_SetFieldProperties":
					XElement field = table.Field((string)request.Element("fid"), null) ?? throw new Failure(31);
					foreach (XElement property in request.Elements().Where(e => !new[] { "ticket", "apptoken", "fid" }.Contains(e.Name.LocalName)))
						field.SetElementValue(property.Name, property.Value);
					table.lastModifiedTime = now;
					response.Add(new XElement("fid", field.Attribute("id").Value), new XElement("fname", field.Element("label").Value));
					break;
				default:
					throw new Failure(2);
			}
			return null;
		}

		static Dictionary<string, string> Values(Table table, XElement request)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (XElement value in request.Elements("field"))
			{
				XElement field = table.Field((string)value.Attribute("fid"), (string)value.Attribute("name"));
				if (field != null)
					values[field.Attribute("id").Value] = value.Value;
				else if ((string)request.Element("ignoreError") != "1")
					throw new Failure(31);
			}
			return values;
		}

		Record Add(Table table, Dictionary<string, string> values, long now)
		{
			// rid and update_id both come from one counter shared by all tables, so a table's rids
			// skip numbers, unlike QuickBase, where record ids count up within each table.
			Record record = new Record { rid = ++counter, update_id = ++counter, values = values };
			table.records[record.rid] = record;
			table.lastRecModTime = table.lastModifiedTime = now;
			return record;
		}

		static Record Find(Table table, XElement request)
		{
			return table.records.GetValueOrDefault((int)request.Element("rid")) ?? throw new Failure(30);
		}

		class Failure : Exception
		{
			public int code;

			public Failure(int code)
			{
				this.code = code;
			}
		}

		class Record
		{
			public int rid;
			public long update_id;
			public Dictionary<string, string> values;
		}

		class Table
		{
			public XElement element;
			public Dictionary<int, Record> records = new Dictionary<int, Record>();
			public long createdTime, lastModifiedTime, lastRecModTime;

			public Table(XElement element)
			{
				this.element = element;
				createdTime = lastModifiedTime = lastRecModTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			}

			public XElement Field(string fid, string name)
			{
				return element.Element("fields").Elements("field").FirstOrDefault(f => (string)f.Attribute("id") == fid
					|| Regex.Replace(f.Element("label").Value.ToLower(), @"[^\p{L}\p{N}]", "_") == name);
			}
		}
	}
}
