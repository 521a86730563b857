/*
 * Builds request bodies: ToXml serializes the public fields under a qdbapi root with no XML
 * declaration and leaves null fields out. action and dbid are XmlIgnore'd because
 * QuickBaseClient.Execute sends them as the QUICKBASE-ACTION header and the /db/ path segment
 * instead. QueryInput adds a query element.
 */
using System.ComponentModel;
using System.Xml.Serialization;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class CommonApiInput
	{
		[XmlIgnore]
		public string action;
		[XmlIgnore]
		public string dbid;
		public string ticket;
		public string apptoken;

		public CommonApiInput(string action)
		{
			this.action = action;
		}
		public CommonApiInput(string action, string ticket) : this(action)
		{
			this.ticket = ticket;
		}
		public CommonApiInput(string action, string ticket, string apptoken, string dbid) :
			this(action, ticket)
		{
			this.apptoken = apptoken;
			this.dbid = dbid;
		}

		public virtual string ToXml()
		{
			return QuickBaseClient.ConvertObjectToXml(this, true);
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class QueryInput : CommonApiInput
	{
		public string query;

		public QueryInput(string action) : base(action) { }
		public QueryInput(string action, string ticket, string apptoken, string dbid, string query) :
			base(action, ticket, apptoken, dbid)
		{
			this.query = query;
		}
	}
}
