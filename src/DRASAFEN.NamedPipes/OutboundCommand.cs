/*
 * Sends one command to the main program's pipe and passes the reply to subscribers. The
 * constructor sets the command's name and target, and callers can add more to Operation before
 * Send. Send then hands one exchange to a new background thread: connect, write one framed
 * request, read one framed reply. Failures are only logged, so a handler never sees them.
 */
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Threading;
using DRASAFEN.Schemas;
using DRASAFEN.Utils;

namespace DRASAFEN.NamedPipes
{
  /// <summary>
  /// A command to the main program, on its pipe "DRASAFEN". Send returns at once; the reply is
  /// raised with RaiseCommandEvent on a background thread.
  /// </summary>
  public class OutboundCommand
  {
    public const string PipeName = "DRASAFEN";
    private const int kConnectTimeout = 5000;

    private DLOperation _operation = new DLOperation(DLOperation.Type.eCommand);
    public DLOperation Operation { get { return _operation; } }

    public event EventHandler<CommandEventArgs> RaiseCommandEvent;

    public OutboundCommand(string name, string target)
    {
      _operation.Command.Set("name", name);
      _operation.Command.Set("target", target);
    }

    public void Send()
    {
      // The XML is built here, before the thread starts, so changes made to Operation after Send
      // do not reach this request.
      string request = _operation.GetXml();
      Thread thread = new Thread(() => _Exchange(request));
      thread.IsBackground = true;
      thread.Start();
    }

    private void _Exchange(string request)
    {
      DLOperation reply;
      try
      {
        using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut))
        {
          // This throws if no free pipe instance answers within 5000 ms; the catch below logs it
          // and returns without raising the event.
          pipe.Connect(kConnectTimeout);
          PipeFrame.Write(pipe, request);
          reply = new DLOperation(PipeFrame.Read(pipe));
        }
      }
      catch (Exception e)
      {
        Logging.logThis("The command " + _operation.Command.Get("name") + " could not reach the main program: " + e.Message, EventLogEntryType.Error);
        return;
      }
      // The handler is copied to a local first, so one removed after the check is not called as
      // null.
      EventHandler<CommandEventArgs> handler = RaiseCommandEvent;
      if (handler != null)
        handler(this, new CommandEventArgs(reply));
    }
  }
}
