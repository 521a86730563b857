/*
 * Reply fields every typed result shares; errcode 0 means success.
 */
using System.ComponentModel;
namespace Intuit.Jalrato.Map.Features.QuickBaseApi
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class CommonApiOutput
	{
		public string action;
		public int errcode;
		public string errtext;
	}
}
