// Stand-in for the DRASAFEN main program (which commands devices and is not rebuilt): serves its
// pipe "DRASAFEN" to the dialogs and answers each command from the state file, applying what a
// request changes (in memory).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Xml;
using DRASAFEN.NamedPipes;
using DRASAFEN.Schemas;

namespace DRASAFENHost
{
  /// <summary>
  /// One device of the state file: its attributes and its sections, each parsed by XmlMessage.
  /// </summary>
  class Device
  {
    public XmlNode Node;
    public XmlObject Attributes;
    public XmlPorts Ports;
    public XmlInfo CardStatus;
    public XmlItemList Files;
    public XmlGroups Groups;
    public XmlItemList Logs;
    public XmlParams FlightRecorder;

    public Device(XmlNode node)
    {
      Node = node;
      Attributes = new XmlObject(XmlObject.XmlObjectType.eAttributes, node);
      Ports = Section("ports").Ports;
      CardStatus = Section("cardStatus").Info;
      Files = Section("files").Files;
      Groups = Section("groups").Groups;
      Logs = Section("logs").LogList;
      FlightRecorder = Section("flightRecorder").Params;
    }

    /// <summary>
    /// The section as the file holds it; a section's groups also hold log and port children, so
    /// each section is parsed alone.
    /// </summary>
    public XmlMessage Section(string name)
    {
      XmlMessage message = new XmlMessage();
      message.Parse(Node[name]);
      return message;
    }
  }

  class HostPipe
  {
    private XmlObject _host;
    private List<Device> _devices = new List<Device>();

    public string SerialPorts { get { return _host.Get("serialPorts"); } }

    public HostPipe(string stateFile)
    {
      XmlDocument doc = new XmlDocument();
      doc.Load(stateFile);
      _host = new XmlObject(XmlObject.XmlObjectType.eAttributes, doc.DocumentElement);
      foreach (XmlNode node in doc.DocumentElement.SelectNodes("device"))
        _devices.Add(new Device(node));
    }

    public void Start()
    {
      Thread thread = new Thread(_Serve);
      thread.IsBackground = true;
      thread.Start();
    }

    private static NamedPipeServerStream _NewServer()
    {
      return new NamedPipeServerStream(OutboundCommand.PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
    }

    private void _Serve()
    {
      NamedPipeServerStream server = _NewServer();
      while (true)
      {
        server.WaitForConnection();
        // The next instance keeps the pipe open while this request is answered.
        NamedPipeServerStream next = _NewServer();
        try
        {
          XmlCommand command = new DLOperation(PipeFrame.Read(server)).Command;
          PipeFrame.Write(server, _Answer(command));
        }
        catch (Exception e)
        {
          Console.WriteLine("request failed: " + e.Message);
        }
        server.Dispose();
        server = next;
      }
    }

    private string _Answer(XmlCommand command)
    {
      string name = command.Get("name");
      string text = "<- " + name + " " + command.Get("target");
      foreach (XmlObject param in command.Params)
        text += " " + (param.Exists("name") ? param.Get("name") + "=" : "") + param.Get("value");
      Console.WriteLine(text);

      List<XmlItemList> lists = new List<XmlItemList>();
      Device device = _devices.Find(d => d.Attributes.Get("label") == command.Get("target"));
      XmlParams values = new XmlParams();
      switch (name)
      {
        case "getDevices":
          XmlInfo info = new XmlInfo();
          foreach (Device d in _devices)
          {
            XmlObject item = new XmlObject("info", XmlObject.XmlObjectType.eAttributes);
            item.Set("label", d.Attributes.Get("label"));
            item.Set("category", d.Attributes.Get("category"));
            item.Set("rawpvt", d.Attributes.Get("rawpvt"));
            info.Add(item);
          }
          lists.Add(info);
          break;
        case "getPorts":
          values.AddItem(SerialPorts);
          break;
        case "getDRASAFENStatus":
          values.AddItem("loggingWindowStatus", _host.Get("loggingWindowStatus"));
          break;
        case "help":
        case "hideDL":
          break;
        default:
          if (device == null)
            Console.WriteLine("   no device " + command.Get("target"));
          else
            _DeviceCommand(device, command, lists, values);
          break;
      }
      lists.Add(values);
      return _Reply(name, lists);
    }

    private void _DeviceCommand(Device device, XmlCommand command, List<XmlItemList> lists, XmlParams values)
    {
      switch (command.Get("name"))
      {
        case "getDLGroups": lists.Add(device.Groups); break;
        case "getDLActiveGroup": values.AddItem(device.Attributes.Get("activeGroup")); break;
        case "addDLGroups":
          foreach (XmlGroup group in command.Groups)
            device.Groups.AddItem(group);
          break;
        case "deleteDLGroups":
          foreach (XmlObject param in command.Params)
            device.Groups.RemoveAll(g => g.Get("name") == param.Get("value"));
          break;
        case "clearDLGroups": device.Groups.RemoveAll(g => true); break;
        case "resetDLGroups": device.Groups = device.Section("groups").Groups; break;
        case "activateDLGroup": device.Attributes.Set("activeGroup", command.Params.GetItem("groupName")); break;
        case "getLogList": lists.Add(device.Logs); break;
        case "getPortSettings": lists.Add(device.Ports); break;
        case "setPortSettings":
          // As the main program applies it: ETH1 comes in the serial-port shape, its "breaks"
          // holding the protocol and its "type" only whether that changed, with power always OFF.
          // The stored type is the protocol (UDP 0, else 1) and the stored power (device type) is kept.
          XmlObject eth = device.Ports.Find(p => p.Get("name") == "ETH1");
          foreach (XmlObject port in command.Ports.FindAll(p => p.Get("name") == "ETH1"))
          {
            port.Set("type", port.Get("breaks") == "UDP" ? "0" : "1");
            if (eth != null)
              port.Set("power", eth.Get("power"));
          }
          device.Ports = command.Ports;
          break;
        case "resetDLPorts": device.Ports = device.Section("ports").Ports; break;
        case "getDLFileList": lists.Add(device.Files); break;
        case "getDLFileInfo":
          XmlObject file = _File(device, command.Params.GetItem("value"));
          if (file != null)
          {
            XmlItemList fileInfo = new XmlItemList();
            fileInfo.Add(new XmlObject("fileInfo", XmlObject.XmlObjectType.eAttributes));
            file.CopyTo(fileInfo[0]);
            lists.Add(fileInfo);
          }
          break;
        case "deleteDLFiles":
          foreach (XmlObject param in command.Params)
            device.Files.RemoveAll(f => f.Get("filename") == param.Get("value"));
          break;
        case "renameDLFile":
          foreach (XmlObject f in device.Files)
          {
            string filename = f.Get("filename");
            if (Path.GetFileNameWithoutExtension(filename) == command.Params.GetItem("oldName"))
              f.Set("filename", command.Params.GetItem("newName") + Path.GetExtension(filename));
          }
          break;
        case "doCFCardFormat":
        case "doSDCardFormat": device.Files.RemoveAll(f => true); break;
        case "downloadDLFile":
          XmlObject download = _File(device, command.Params.GetItem("filename"));
          if (download != null)
          {
            string path = Path.Combine(command.Params.GetItem("localFolder"), download.Get("filename"));
            File.WriteAllBytes(path, new byte[Math.Max(0, download.GetInt32("sizeBytes"))]);
            Console.WriteLine("   wrote " + path);
          }
          break;
        case "getCFCardStatus":
        case "getSDCardStatus": lists.Add(device.CardStatus); break;
        case "getFlightRecorderInfo": lists.Add(device.FlightRecorder); break;
        case "setFlightRecorderInfo": device.FlightRecorder = command.Params; break;
        default: Console.WriteLine("   unknown command"); break;
      }
    }

    private static XmlObject _File(Device device, string filename)
    {
      return device.Files.Find(f => f.Get("filename") == filename);
    }

    /// <summary>
    /// &lt;drasafen xmlns="welterex:drasafen"&gt;&lt;msg name="..."&gt; with the lists.
    /// </summary>
    private static string _Reply(string name, List<XmlItemList> lists)
    {
      XmlDocument doc = new XmlDocument();
      XmlElement root = doc.CreateElement("drasafen");
      root.SetAttribute("xmlns", "welterex:drasafen");
      doc.AppendChild(root);
      XmlObject msg = new XmlObject("msg", XmlObject.XmlObjectType.eAttributes);
      msg.Set("name", name);
      XmlNode node = msg.Build(doc, root);
      foreach (XmlItemList list in lists)
        list.Build(doc, node);
      return doc.OuterXml;
    }
  }
}
