/*
 * Holds integer ids and prints them joined by dots, as 6.7.8.
 */
namespace Intuit.Jalrato.Map.Core
{
	public class IDList
	{
		int[] ids;

		public IDList(int[] ids)
		{
			this.ids = ids;
		}

		public override string ToString()
		{
			return string.Join(".", ids);
		}
	}
}
