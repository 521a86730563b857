using System.ComponentModel;
using System.Xml.Serialization;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	/// <summary>
	/// C# Wrapper around the Quickbase "API_GetSchema" functionality
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class GetSchemaOutput : CommonApiOutput
	{
		[XmlElement("table")]
		public TableStructured tableStructured;
	}
}
