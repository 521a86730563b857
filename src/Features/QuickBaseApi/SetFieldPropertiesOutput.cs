/*
 * Reply for a field property update, giving back the field id and name.
 */
using System.ComponentModel;
using Intuit.Jalrato.Map.Core.Tracing;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SetFieldPropertiesOutput : CommonApiOutput
	{
		public int fid;
		public string fname;
	}
}
