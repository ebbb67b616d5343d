using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program started afresh over a new, empty data folder.
/// </summary>
public static class World
{
	public static string Fresh(string firstLevel)
	{
		var dir = Path.Combine(Path.GetTempPath(), "boxing-" + Guid.NewGuid().ToString("N"));
		Host.Setup(dir, firstLevel);
		return dir;
	}
}
