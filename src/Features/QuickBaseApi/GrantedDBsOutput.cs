/*
 * Maps the API_GrantedDBs reply: a "databases" element holding repeated "dbinfo" elements, each
 * read into a DBInfo with a name and a dbid.
 */
using System.ComponentModel;
using System.Xml.Serialization;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GrantedDBsOutput : CommonApiOutput
	{
		[XmlElement("databases")]
		public DBInfoCollection dbInfoCollection;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DBInfoCollection
	{
		[XmlElement("dbinfo")]
		public DBInfo[] dbInfos;
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DBInfo
	{
		public string dbname;
		public string dbid;
	}
}
