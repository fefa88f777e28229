using System;
using System.IO;
using DRASAFEN.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRASAFEN.Tests
{
  /// <summary>
  /// Points the shared folder (under mono, $XDG_CONFIG_HOME) at a new temporary folder holding
  /// the default options.xml, so that no test touches a real one.
  /// </summary>
  public static class SharedFolder
  {
    public static string Reset()
    {
      string home = Path.Combine(Path.GetTempPath(), "drasafen-tests-" + Guid.NewGuid().ToString("N"));
      Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
      string folder = DRASAFENFolder._getDRASAFENSharedFolder();
      Directory.CreateDirectory(folder);
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options.xml"), folder + "options.xml");
      return folder;
    }
  }
}
