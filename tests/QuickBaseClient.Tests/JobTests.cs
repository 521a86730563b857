/*
 * Integration tests: each test gets a fresh stub server on a free loopback port and drives the
 * client against its contacts table. They cover request XML, field lookup by name and fid,
 * update_id checks on edits, CSV import, purge queries, field renames, granted databases, HTML
 * output and error logging.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Intuit.Jalrato.Map.Features.QuickBaseApi.Tracing;
using QuickBaseStub;
using Xunit;

namespace Intuit.Jalrato.Map.Features.QuickBaseApi.Tests
{
	public class JobTests : IDisposable
	{
		const string contacts = "bdb5rjd6h";
		QuickBaseServer server;
		QuickBaseClient client;

		public JobTests()
		{
			// Port 0 makes the OS choose a free port; the probe is stopped so the server can bind
			// it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = new QuickBaseServer(url + "/");
			server.Start();
			client = new QuickBaseClient(url);
		}

		public void Dispose()
		{
			server.Stop();
		}

		int[] Import(string csv, int[] clist)
		{
			return client.Execute<ImportFromCsvOutput>(new ImportFromCsvInput("t", null, contacts, csv, clist, false)).rids;
		}

		GetRecordInfoOutput Read(int rid)
		{
			return client.Execute<GetRecordInfoOutput>(new GetRecordInfoInput("t", null, contacts, rid));
		}

		string[] Values(int rid)
		{
			// Values follow the schema's field order, which the assertions read as fids 6, 7 and
			// 8; a missing value comes back as an empty string.
			return Read(rid).field_data_list.Cast<FieldData>().Select(f => f.value).ToArray();
		}

		int Count()
		{
			return client.Execute<GetNumRecordsOutput>(new GetNumRecordsInput("t", null, contacts)).num_records;
		}

		[Fact]
		public void AddRecordByFieldNameThenCountAndReadIt()
		{
			AddRecordInput input = new AddRecordInput("t", "a", contacts, new[] { new FieldNameAndValue("name", "Ann") }, false);
			Assert.Equal("<qdbapi><ticket>t</ticket><apptoken>a</apptoken><field name=\"name\">Ann</field></qdbapi>", input.ToXml());
			int rid = (int)XElement.Parse(client.Execute(input)).Element("rid");
			Assert.Equal(1, Count());
			// Each test has its own server, so the table starts empty and holds just this record.
			Assert.Equal(new[] { "Ann", "", "" }, Values(rid));
			FieldNameAndValue[] unknown = { new FieldNameAndValue("phone", "555") };
			// An unknown field name fails with errcode 31; with the final flag true the stub skips
			// it and still adds the record.
			Assert.Equal(31, client.Execute<CommonApiOutput>(new AddRecordInput("t", null, contacts, unknown, false)).errcode);
			Assert.Equal(0, client.Execute<CommonApiOutput>(new AddRecordInput("t", null, contacts, unknown, true)).errcode);
		}

		[Fact]
		public void EditRecordByFidWithItsUpdateIdThenTheStaleIdIsRefused()
		{
			int rid = Import("Ann,30", new[] { 6, 7 })[0];
			long update_id = Read(rid).update_id;
			FidAndValue[] age = { new FidAndValue(7, "31") };
			// The current update_id lets the edit through and replaces it with a new one, so
			// resending the old value gets errcode 2.
			Assert.Equal(0, client.Execute<CommonApiOutput>(new EditRecordInput("t", null, contacts, rid, age, false, update_id)).errcode);
			Assert.Equal(new[] { "Ann", "31", "" }, Values(rid));
			Assert.Equal(2, client.Execute<CommonApiOutput>(new EditRecordInput("t", null, contacts, rid, age, false, update_id)).errcode);
		}

		[Fact]
		public void ImportFromCsvMapsTheColumnsSkipsTheHeaderAndKeepsQuotedCommas()
		{
			// The header row is skipped and columns map to fids 8 then 6. "Bo, ""Jr""" is one
			// quoted cell: dropping the outer quotes and undoubling the inner ones gives Bo, "Jr".
			ImportFromCsvOutput output = client.Execute<ImportFromCsvOutput>(new ImportFromCsvInput("t", null, contacts,
				"<![CDATA[Email,Name\nbo@example.com,\"Bo, \"\"Jr\"\"\"\r\nal@example.com,Al]]>", new[] { 8, 6 }, true));
			Assert.Equal(2, output.num_recs_added);
			Assert.Equal(new[] { "Bo, \"Jr\"", "", "bo@example.com" }, Values(output.rids[0]));
		}

		[Fact]
		public void PurgeRecordsDeletesOnlyTheMatchingRecords()
		{
			int[] rids = Import("Ann,30\nBob,30\nAnn,40", new[] { 6, 7 });
			// EX compares ignoring case, so only Ann,30 (rids[0]) matches both terms; Bob,30 and
			// Ann,40 stay, and the purged rid reads as errcode 30.
			string query = "{6.EX.'ann'} AND {'7'.EX.'30'}";
			Assert.Equal(1, client.Execute<PurgeRecordsOutput>(new PurgeRecordsInput("t", null, contacts, query)).num_records_deleted);
			Assert.Equal(30, Read(rids[0]).errcode);
			Assert.Equal(2, Count());
		}

		[Fact]
		public void SetFieldPropertiesRenamesTheLabel()
		{
			NameValuePair[] label = { new NameValuePair("label", "Full Name") };
			Assert.Equal("Full Name", client.Execute<SetFieldPropertiesOutput>(new SetFieldPropertiesInput("t", null, contacts, label, 6)).fname);
			Assert.Equal("Full Name", client.Execute<GetSchemaOutput>(new GetSchemaInput("t", null, contacts)).tableStructured.fields[0].label);
		}

		[Fact]
		public void GrantedDBsListsTheTablesAndGetDBInfoCountsTheRecords()
		{
			GrantedDBsOutput granted = client.Execute<GrantedDBsOutput>(new GrantedDBsInput("t"));
			Assert.Equal(new[] { "Contacts", "Tasks" }, granted.dbInfoCollection.dbInfos.Select(d => d.dbname));
			Import("Ann\nBob", new[] { 6 });
			GetDBInfoOutput info = client.Execute<GetDBInfoOutput>(new GetDBInfoInput("t", null, contacts));
			Assert.Equal(2, info.numRecords);
		}

		[Fact]
		public void GetRecordAsHtmlShowsTheLabelsAndEncodedValues()
		{
			// The stored <, & and > come back HTML-encoded; with the flag true the same page is
			// wrapped in a qdbWrite JavaScript function.
			int rid = Import("Ann <&> Co", new[] { 6 })[0];
			Assert.Contains("<td>Name</td><td>Ann &lt;&amp;&gt; Co</td>", client.Execute(new GetRecordAsHtmlInput("t", null, contacts, rid, false)));
			Assert.StartsWith("function qdbWrite()", client.Execute(new GetRecordAsHtmlInput("t", null, contacts, rid, true)));
		}

		[Fact]
		public void AFailedCallIsWrittenToTheLogFile()
		{
			// Removing the old log means only this call's failure is checked; the missing rid
			// gives errcode 30, which Execute<T> traces with the action and errtext.
			File.Delete(QuickBaseClientTraceSource.LogFileName);
			Assert.Equal(30, Read(999).errcode);
			Assert.Contains("API_GetRecordInfo errcode 30: No such record", File.ReadAllText(QuickBaseClientTraceSource.LogFileName));
		}
	}
}
