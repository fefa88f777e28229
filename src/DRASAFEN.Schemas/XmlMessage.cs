/*
 * Models a "msg" element as its own attribute values plus collections of groups, info entries,
 * parameters, ports, files and log entries, and a single file-info object. When built from a node,
 * it takes the node's own values through the base constructor. It then walks the whole subtree and
 * files each known element into its collection. Dump prints the collections in the order they are
 * declared.
 */
using System.Xml;

namespace DRASAFEN.Schemas
{
  public class XmlMessage : XmlObject
  {
    private XmlGroups _groups = new XmlGroups();
    private XmlInfo _info = new XmlInfo();
    private XmlParams _params = new XmlParams();
    private XmlPorts _ports = new XmlPorts();
    private XmlItemList _files = new XmlItemList();
    /// <summary>
    /// Starts as an empty fileInfo object, so it is never null even when no fileInfo element is
    /// parsed.
    /// </summary>
    private XmlObject _fileInfo = new XmlObject("fileInfo", XmlObject.XmlObjectType.eAttributes);
    private XmlItemList _logList = new XmlItemList();

    public XmlGroups Groups { get { return _groups; } }
    public XmlInfo Info { get { return _info; } }
    public XmlParams Params { get { return _params; } }
    public XmlPorts Ports { get { return _ports; } }
    public XmlItemList Files { get { return _files; } }
    public XmlObject FileInfo { get { return _fileInfo; } }
    public XmlItemList LogList { get { return _logList; } }

    /// <summary>
    /// Creates an empty message named msg that writes its values as attributes.
    /// </summary>
    public XmlMessage() : base("msg",XmlObject.XmlObjectType.eAttributes)
    {
    }

    public XmlMessage(XmlObject.XmlObjectType type, XmlNode parent) : base(type,parent)
    {
      Parse(parent);
    }

    public override void Dump()
    {
      foreach (XmlGroup _item in _groups)
      {
        _item.Dump();
      }

      foreach (XmlObject _item in _info)
      {
        _item.Dump();
      }

      foreach (XmlObject _item in _params)
      {
        _item.Dump();
      }

      foreach (XmlObject _item in _ports)
      {
        _item.Dump();
      }

      foreach (XmlObject _item in _files)
      {
        _item.Dump();
      }

      _fileInfo.Dump();

      foreach (XmlObject _item in _logList)
      {
        _item.Dump();
      }
    }

    public void Parse(XmlNode parent)
    {
      if (parent == null)
        return;
      XmlNode child = null;

      // Element names are matched case-sensitively at any depth, including inside groups and other
      // matched elements.
      if (parent.NodeType == XmlNodeType.Element)
      {
        if (parent.Name == "group")
          _groups.Add(new XmlGroup(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "param")
          _params.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "info")
          _info.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "port")
          _ports.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "file")
          _files.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
        // Only one fileInfo is kept: each one found replaces the previous one, so the last in
        // document order wins.
        if (parent.Name == "fileInfo")
          _fileInfo = new XmlObject(XmlObject.XmlObjectType.eAttributes, parent);
        if (parent.Name == "log")
          _logList.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
      }

      child = parent.FirstChild;
      while (child != null)
      {
        Parse(child);
        child = child.NextSibling;
      }
    }
  }
}
