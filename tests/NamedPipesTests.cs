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
    private static CommandEventArgs SendAndWait(OutboundCommand command, int timeout = 8000)
    {
      CommandEventArgs received = null;
      ManualResetEvent done = new ManualResetEvent(false);
      command.RaiseCommandEvent += (sender, args) => { Assert.Same(command, sender); received = args; done.Set(); };
      command.Send();
      done.WaitOne(timeout);
      return received;
    }

    [Fact]
    public void OutboundCommandReachesTheMainProgramAndTheReplyComesBack()
    {
      using (MainProgram main = new MainProgram(c => "<info category=\"config\" label=\"DL-1\" rawpvt=\"True\"/><param name=\"state\" value=\"ON\"/><file filename=\"A.PDC\" sizeBytes=\"10\"/>"))
      {
        SetPortSettingsCommand command = new SetPortSettingsCommand("DL-1");
        command.Operation.Command.Params.AddItem("value", "x");
        command.Operation.Command.Ports.AddItem("COM1", "ON", "9600", "N", "8", "1", "N", "OFF", "ON", "AUTO");
        command.Operation.Command.Groups.AddItem();
        CommandEventArgs args = SendAndWait(command);

        XmlCommand request = main.Requests[0];
        Assert.Equal("setPortSettings", request.Get("name"));
        Assert.Equal("DL-1", request.Get("target"));
        Assert.Equal("x", request.Params.GetItem("value"));
        Assert.Equal("9600", request.Ports[0].Get("speed"));
        Assert.Equal("GROUP", request.Groups[0].Get("name"));

        Assert.NotNull(args);
        Assert.Equal("DL-1", args.Operation.Message.Info[0].Get("label"));
        Assert.Equal("ON", args.Operation.Message.Params.GetItem("value"));
        Assert.Equal("A.PDC", args.Operation.Message.Files[0].Get("filename"));
      }
    }

    [Fact]
    public void OutboundCommandWithNoMainProgramRecordsTheFailure()
    {
      StringWriter log = new StringWriter();
      TextWriterTraceListener listener = new TextWriterTraceListener(log);
      Trace.Listeners.Add(listener);
      try
      {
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
    public void RefreshReachesADroppedCommandAndDetachStopsThePipe()
    {
      string seen = null;
      CreateAndDrop(args => seen = args.Operation.Command.Get("name"));
      GC.Collect();
      GC.WaitForPendingFinalizers();

      Assert.Equal("OK", MainProgram.Ask("refresh").Get("value"));
      Assert.Equal("refresh", seen);

      new DetachCommand();
      XmlMessage detached = MainProgram.Ask("detach");
      Assert.Equal("detach", detached.Get("name"));
      Assert.Equal("OK", detached.Get("value"));
      Assert.ThrowsAny<Exception>(() => MainProgram.Ask("refresh", 1500));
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
