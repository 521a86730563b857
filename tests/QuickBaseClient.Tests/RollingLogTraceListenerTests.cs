using System.IO;
using System.Linq;
using Intuit.Jalrato.Map.Core.Tracing;
using Xunit;

namespace Intuit.Jalrato.Map.Features.QuickBaseApi.Tests
{
	public class RollingLogTraceListenerTests
	{
		[Fact]
		public void RollsAtItsShareOfTheTotalSizeAndKeepsMaxFileCountFiles()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string path = Path.Combine(folder, "log.txt");
			RollingLogTraceListener listener = new RollingLogTraceListener(path);
			// The asserted sizes assume a one-character newline: ten 10-byte lines fill each
			// 100-byte share (300 / 3).
			listener.Attributes.Add("maxTotalSizeInBytes", "300");
			listener.Attributes.Add("maxFileCount", "3");
			for (int i = 0; i < 50; i++)
				listener.WriteLine("line " + i.ToString("0000"));
			Assert.Equal(new[] { path, path + ".1", path + ".2" }, Directory.GetFiles(folder).OrderBy(f => f));
			Assert.Equal(100, new FileInfo(path + ".1").Length);
			Assert.StartsWith("line 0040", File.ReadAllText(path));
			Assert.StartsWith("line 0020", File.ReadAllText(path + ".2"));
			Directory.Delete(folder, true);
		}
	}
}
