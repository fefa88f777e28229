using System.Diagnostics;

namespace DRASAFEN.Utils
{
  /// <summary>
  /// Records the dialogs' messages, with their type, through System.Diagnostics.Trace.
  /// </summary>
  public static class Logging
  {
    public static void logThis(string message, EventLogEntryType type)
    {
      Trace.WriteLine(type + ": " + message, "DRASAFEN");
    }
  }
}
