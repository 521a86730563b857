/*
 * Exercises the client end to end against a server given as the first argument. It adds a contact
 * by field name and imports one CSV row. Then it prints the table's record count, reads back the
 * imported record by its first returned rid, and prints each field's name and value.
 */
using System;
using Intuit.Jalrato.Map.Features.QuickBaseApi;

namespace Example
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			const string dbid = "bdb5rjd6h";
			QuickBaseClient client = new QuickBaseClient(args.Length > 0 ? args[0] : "http://127.0.0.1:8088");
			FieldNameAndValue[] contact = { new FieldNameAndValue("name", "Ann Smith"), new FieldNameAndValue("email", "ann@example.com") };
			// A nonzero errcode is only traced, not thrown, so the run goes on after a failed add.
			client.Execute<CommonApiOutput>(new AddRecordInput("ticket", "apptoken", dbid, contact, false));
			ImportFromCsvOutput imported = client.Execute<ImportFromCsvOutput>(new ImportFromCsvInput("ticket", "apptoken", dbid,
				"Bob Jones,42,bob@example.com", null, false));
			GetNumRecordsOutput count = client.Execute<GetNumRecordsOutput>(new GetNumRecordsInput("ticket", "apptoken", dbid));
			Console.WriteLine("Records: " + count.num_records);
			GetRecordInfoOutput record = client.Execute<GetRecordInfoOutput>(new GetRecordInfoInput("ticket", "apptoken", dbid, imported.rids[0]));
			foreach (FieldData field in record.field_data_list)
				Console.WriteLine(field.name + ": " + field.value);
		}
	}
}
