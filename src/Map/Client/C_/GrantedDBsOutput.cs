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
}
