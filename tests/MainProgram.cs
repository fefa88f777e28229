using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using DRASAFEN.Schemas;

namespace DRASAFEN.Tests
{
  /// <summary>
  /// Plays the main program in a test: serves the pipe "DRASAFEN", keeps each request and answers
  /// it with the msg children that the test's function gives; asks the dialogs' pipe.
  /// </summary>
  public sealed class MainProgram : IDisposable
  {
    private readonly Func<XmlCommand, string> _replies;
    private readonly List<XmlCommand> _requests = new List<XmlCommand>();
    private readonly Thread _thread;
    private volatile bool _stopping;

    public MainProgram(Func<XmlCommand, string> replies)
    {
      _replies = replies;
      NamedPipeServerStream server = NewServer("DRASAFEN");
      _thread = new Thread(() => Serve(server)) { IsBackground = true };
      _thread.Start();
    }

    public List<XmlCommand> Requests
    {
      get { lock (_requests) return new List<XmlCommand>(_requests); }
    }

    /// <summary>
    /// The requests of that name, waiting up to five seconds for the first one.
    /// </summary>
    public List<XmlCommand> WaitFor(string name, int count = 1)
    {
      DateTime end = DateTime.Now.AddSeconds(5);
      List<XmlCommand> found;
      while ((found = Requests.FindAll(c => c.Get("name") == name)).Count < count && DateTime.Now < end)
        System.Windows.Forms.Application.DoEvents();
      return found;
    }

    public static NamedPipeServerStream NewServer(string name)
    {
      return new NamedPipeServerStream(name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
    }

    private void Serve(NamedPipeServerStream server)
    {
      while (true)
      {
        server.WaitForConnection();
        if (_stopping)
          break;
        NamedPipeServerStream next = NewServer("DRASAFEN");
        XmlCommand command = new DLOperation(Read(server)).Command;
        lock (_requests) _requests.Add(command);
        string children = _replies(command) ?? "";
        Write(server, "<drasafen xmlns=\"welterex:drasafen\"><msg name=\"" + command.Get("name") + "\">" + children + "</msg></drasafen>");
        server.Dispose();
        server = next;
      }
      server.Dispose();
    }

    public void Dispose()
    {
      _stopping = true;
      using (NamedPipeClientStream wake = new NamedPipeClientStream(".", "DRASAFEN", PipeDirection.InOut))
        wake.Connect(2000);
      _thread.Join();
    }

    /// <summary>
    /// Sends a command to the dialogs' pipe and returns the reply.
    /// </summary>
    public static XmlMessage Ask(string name, int timeout = 5000)
    {
      using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "DRASAFEN.Dialogs", PipeDirection.InOut))
      {
        pipe.Connect(timeout);
        Write(pipe, "<drasafen xmlns=\"welterex:drasafen\"><cmd name=\"" + name + "\" target=\"DRASAFEN\"/></drasafen>");
        return new DLOperation(Read(pipe)).Message;
      }
    }

    /// <summary>
    /// The value of the request's param of that name, null when there is none.
    /// </summary>
    public static string Param(XmlCommand command, string name)
    {
      XmlObject param = command.Params.Find(p => p.Get("name") == name);
      return param == null ? null : param.Get("value");
    }

    public static void Write(Stream stream, string xml)
    {
      byte[] data = Encoding.UTF8.GetBytes(xml);
      BinaryWriter writer = new BinaryWriter(stream);
      writer.Write(data.Length);
      writer.Write(data);
      writer.Flush();
    }

    public static string Read(Stream stream)
    {
      BinaryReader reader = new BinaryReader(stream);
      int length = reader.ReadInt32();
      return Encoding.UTF8.GetString(reader.ReadBytes(length));
    }
  }
}
