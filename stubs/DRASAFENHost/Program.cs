// Stand-in for the DRASAFEN main program (which commands devices and is not rebuilt): installs
// options.xml, serves the pipe "DRASAFEN" and runs the dialogs the way the main program does,
// from commands typed on standard input.
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;
using DRASAFEN.Utils;

namespace DRASAFENHost
{
  static class Program
  {
    private static HostPipe _pipe;
    private static Control _ui;
    private static IDLExplorer _dlExplorer = new NDLExplorer();

    [STAThread]
    static void Main(string[] args)
    {
      string here = AppDomain.CurrentDomain.BaseDirectory;
      _InstallOptions(here);
      _pipe = new HostPipe(args.Length > 0 ? args[0] : Path.Combine(here, "devices.xml"));
      _pipe.Start();

      // The dialogs run on this STA thread; typed commands are posted to it through _ui.
      _ui = new Control();
      _ui.CreateControl();
      IntPtr handle = _ui.Handle;
      Thread reader = new Thread(_ReadCommands);
      reader.IsBackground = true;
      reader.Start();
      Console.WriteLine("commands: show, hide, close, options [mainTab [subTab [targetItem]]], refresh, detach, quit");
      Application.Run();
      Environment.Exit(0);
    }

    /// <summary>
    /// Puts the default options.xml (beside the exe) into the shared folder, as the installer would.
    /// </summary>
    private static void _InstallOptions(string here)
    {
      string folder = DRASAFENFolder._getDRASAFENSharedFolder();
      if (File.Exists(folder + "options.xml"))
        return;
      Directory.CreateDirectory(folder);
      File.Copy(Path.Combine(here, "options.xml"), folder + "options.xml");
      Console.WriteLine("installed " + folder + "options.xml");
    }

    private static void _ReadCommands()
    {
      string line;
      // "quit", or the end of the input, stops the host.
      while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
      {
        string[] words = line.Trim().Split(' ');
        switch (words[0])
        {
          case "show":
            _OnUI(() => _dlExplorer.Show(0), "shown");
            break;
          case "hide":
            _OnUI(_dlExplorer.Hide, "hidden");
            break;
          case "close":
            _OnUI(_dlExplorer.Close, "closed");
            break;
          case "options":
            string[] tabs = { "", "", "" };
            Array.Copy(words, 1, tabs, 0, Math.Min(3, words.Length - 1));
            _OnUI(() =>
            {
              NOptions options = new NOptions();
              options.Initialize(_pipe.SerialPorts);
              Console.WriteLine("options: " + options.ShowDialog(tabs[0], tabs[1], tabs[2]));
            }, null);
            break;
          case "refresh":
          case "detach":
            _SendToDialogs(words[0]);
            break;
          case "":
            break;
          default:
            Console.WriteLine("unknown command: " + line);
            break;
        }
      }
      _ui.BeginInvoke(new Action(Application.ExitThread));
    }

    private static void _OnUI(Action action, string done)
    {
      _ui.BeginInvoke(new Action(() =>
      {
        try
        {
          action();
          if (done != null)
            Console.WriteLine(done);
        }
        catch (Exception e)
        {
          Console.WriteLine("failed: " + e);
        }
      }));
    }

    /// <summary>
    /// Sends the command to the dialogs' pipe and prints the reply's value.
    /// </summary>
    private static void _SendToDialogs(string name)
    {
      DLOperation request = new DLOperation(DLOperation.Type.eCommand);
      request.Command.Set("name", name);
      request.Command.Set("target", "DRASAFEN");
      try
      {
        using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", InboundCommand.PipeName, PipeDirection.InOut))
        {
          pipe.Connect(3000);
          PipeFrame.Write(pipe, request.GetXml());
          Console.WriteLine(name + ": " + new DLOperation(PipeFrame.Read(pipe)).Message.Get("value"));
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(name + " failed: " + e.Message);
      }
    }
  }
}
