/*
 * Tests the named-pipe command classes from both sides. An outbound command sent while nothing
 * serves the main program's pipe raises no event and writes a trace line. An inbound refresh
 * command that the test no longer references still answers a request arriving on the dialogs'
 * pipe. SendAndWait turns the event-driven Send into a blocking call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  public class NamedPipesTests
  {
    /// <summary>
    /// Returns the args the command's event was raised with, or null when no event arrives within
    /// the timeout; the WaitOne result is ignored, so null is how a timeout shows.
    /// </summary>
    private static CommandEventArgs SendAndWait(OutboundCommand command, int timeout = 8000)
    {
      CommandEventArgs received = null;
      ManualResetEvent done = new ManualResetEvent(false);
      command.RaiseCommandEvent += (sender, args) => { received = args; done.Set(); };
      command.Send();
      done.WaitOne(timeout);
      return received;
    }

    [Fact]
    public void OutboundCommandWithNoMainProgramRecordsTheFailure()
    {
      StringWriter log = new StringWriter();
      TextWriterTraceListener listener = new TextWriterTraceListener(log);
      Trace.Listeners.Add(listener);
      try
      {
        // No MainProgram is created here, so nothing serves the "DRASAFEN" pipe and the hide
        // command must end without raising its event.
        Assert.Null(SendAndWait(new HideDLCommand("DL-1"), 7000));
        listener.Flush();
        Assert.Contains("hideDL could not reach the main program", log.ToString());
      }
      finally
      {
        Trace.Listeners.Remove(listener);
      }
    }

    [Fact]
    public void RefreshReachesADroppedCommand()
    {
      string seen = null;
      // The command lives only in a local of CreateAndDrop, so after the collection and finalizers
      // below the test holds no reference to it.
      CreateAndDrop(args => seen = args.Operation.Command.Get("name"));
      GC.Collect();
      GC.WaitForPendingFinalizers();

      // Ask sends cmd name="refresh" to "DRASAFEN.Dialogs"; the "OK" value comes from the
      // handler's later Send on a pool thread.
      Assert.Equal("OK", MainProgram.Ask("refresh").Get("value"));
      Assert.Equal("refresh", seen);
    }

    private static void CreateAndDrop(Action<CommandEventArgs> seen)
    {
      RefreshCommand refresh = new RefreshCommand();
      refresh.RaiseCommandEvent += (sender, args) =>
      {
        seen(args);
        // The handler answers later, from another thread, as the form does.
        ThreadPool.QueueUserWorkItem(_ => ((InboundCommand)sender).Send("OK"));
      };
    }
  }
}
