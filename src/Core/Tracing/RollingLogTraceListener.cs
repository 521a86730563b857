/*
 * Appends trace text to one file and rolls it before a write once it holds maxTotalSizeInBytes /
 * maxFileCount bytes. On a roll the numbered files shift up one, the oldest is deleted, and the
 * current file becomes path.1.
 */
using System;
using System.Diagnostics;
using System.IO;
namespace Intuit.Jalrato.Map.Core.Tracing
{
	public class RollingLogTraceListener : TraceListener
	{
		string path;

		public RollingLogTraceListener(string path)
		{
			this.path = path;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
		}

		public override void Write(string message)
		{
			// Both attributes are parsed on every write, so both must be set before the first one.
			int maxFileCount = int.Parse(Attributes["maxFileCount"]);
			FileInfo file = new FileInfo(path);
			if (file.Exists && file.Length >= long.Parse(Attributes["maxTotalSizeInBytes"]) / maxFileCount)
			{
				File.Delete(path + "." + (maxFileCount - 1));
				for (int i = maxFileCount - 2; i >= 1; i--)
				{
					if (File.Exists(path + "." + i))
						File.Move(path + "." + i, path + "." + (i + 1));
				}
				File.Move(path, path + ".1");
			}
			File.AppendAllText(path, message);
		}

		public override void WriteLine(string message)
		{
			Write(message + Environment.NewLine);
		}
	}
}
