using System;

namespace DRASAFEN.Utils
{
  public static class DRASAFENFolder
  {
    /// <summary>
    /// The folder shared with the main program (options.xml, loglist.xml), ending with the
    /// separator.
    /// </summary>
    public static string _getDRASAFENSharedFolder()
    {
      string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      return folder + @"\NovAtel Inc\DRASAFEN 3.2.1\";
    }
  }
}
