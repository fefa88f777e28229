using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Pipes;
using System.Threading;
using DRASAFEN.Schemas;
using DRASAFEN.Utils;

namespace DRASAFEN.NamedPipes
{
  /// <summary>
  /// A command from the main program, on the dialogs' pipe "DRASAFEN.Dialogs". The listener keeps
  /// each command by name; a request raises RaiseCommandEvent on the listener thread, and the reply
  /// goes back when the handler calls Send.
  /// </summary>
  public class InboundCommand
  {
    public const string PipeName = "DRASAFEN.Dialogs";

    private static Dictionary<string, InboundCommand> _commands = new Dictionary<string, InboundCommand>();
    private static Thread _listener;
    private static bool _stopping;

    private string _name;
    private string _reply;
    private AutoResetEvent _replied = new AutoResetEvent(false);

    public string Name { get { return _name; } }

    public event EventHandler<CommandEventArgs> RaiseCommandEvent;

    public InboundCommand(string name)
    {
      _name = name;
      lock (_commands)
      {
        _commands[name] = this;
        if (_listener == null)
        {
          _stopping = false;
          _listener = new Thread(_Listen);
          _listener.IsBackground = true;
          _listener.Start();
        }
      }
    }

    /// <summary>
    /// Answers the pending request with the value.
    /// </summary>
    public void Send(string value)
    {
      _reply = value;
      _replied.Set();
    }

    /// <summary>
    /// Raises the request to the handlers; the listener then waits for Send.
    /// </summary>
    protected virtual void OnRequest(CommandEventArgs args)
    {
      EventHandler<CommandEventArgs> handler = RaiseCommandEvent;
      if (handler != null)
        handler(this, args);
      else
        Send("");
    }

    /// <summary>
    /// Takes no more requests once the one being answered is done.
    /// </summary>
    protected static void StopListening()
    {
      _stopping = true;
    }

    private static NamedPipeServerStream _NewServer()
    {
      return new NamedPipeServerStream(PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
    }

    private static void _Listen()
    {
      NamedPipeServerStream server = null;
      try
      {
        server = _NewServer();
        while (!_stopping)
        {
          server.WaitForConnection();
          // The next instance keeps the pipe open while this request is answered.
          NamedPipeServerStream next = _NewServer();
          try
          {
            _Answer(server);
          }
          catch (Exception e)
          {
            Logging.logThis("The main program's request failed: " + e.Message, EventLogEntryType.Error);
          }
          server.Dispose();
          server = next;
        }
      }
      catch (Exception e)
      {
        Logging.logThis("The dialogs' pipe stopped: " + e.Message, EventLogEntryType.Error);
      }
      finally
      {
        if (server != null)
          server.Dispose();
        lock (_commands)
        {
          _listener = null;
        }
      }
    }

    private static void _Answer(NamedPipeServerStream server)
    {
      DLOperation request = new DLOperation(PipeFrame.Read(server));
      string name = request.Command.Get("name");
      InboundCommand command;
      lock (_commands)
      {
        _commands.TryGetValue(name, out command);
      }
      string value = "";
      if (command != null)
      {
        command._replied.Reset();
        command.OnRequest(new CommandEventArgs(request));
        command._replied.WaitOne();
        value = command._reply;
      }
      DLOperation reply = new DLOperation(DLOperation.Type.eMessage);
      reply.Message.Set("name", name);
      reply.Message.Set("value", value);
      PipeFrame.Write(server, reply.GetXml());
    }
  }
}
