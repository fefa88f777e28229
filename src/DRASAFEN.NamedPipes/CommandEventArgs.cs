using System;
using DRASAFEN.Schemas;

namespace DRASAFEN.NamedPipes
{
  /// <summary>
  /// The document that came through the pipe: the reply to an outbound command, or the request
  /// of an inbound one.
  /// </summary>
  public class CommandEventArgs : EventArgs
  {
    private DLOperation _operation;
    public DLOperation Operation { get { return _operation; } }

    public CommandEventArgs(DLOperation operation)
    {
      _operation = operation;
    }
  }
}
