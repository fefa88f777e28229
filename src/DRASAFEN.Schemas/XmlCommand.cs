/*
 * Models a "cmd" element as its own attribute values plus four lists: groups, info entries,
 * parameters and ports. When built from a node, it first takes the node's own values through the
 * base constructor. It then walks the whole subtree and sorts group, param, info and port elements
 * into their lists. Build writes the cmd element and appends the lists under it in that fixed
 * order.
 */
using System.Xml;

namespace DRASAFEN.Schemas
{
  public class XmlCommand : XmlObject
  {
    private XmlGroups _groups = new XmlGroups();
    private XmlInfo _info = new XmlInfo();
    private XmlParams _params = new XmlParams();
    private XmlPorts _ports = new XmlPorts();

    public XmlGroups Groups { get { return _groups; } }
    public XmlInfo Info { get { return _info; } }
    public XmlParams Params { get { return _params; } }
    public XmlPorts Ports { get { return _ports; } }

    /// <summary>
    /// Creates an empty command named cmd that writes its values as attributes.
    /// </summary>
    public XmlCommand() : base("cmd", XmlObject.XmlObjectType.eAttributes)
    {
    }

    public XmlCommand(XmlObject.XmlObjectType type, XmlNode parent) : base(type,parent)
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
    }

    public void Parse(XmlNode parent)
    {
      if (parent == null)
        return;
      XmlNode child = null;

      if (parent.NodeType == XmlNodeType.Element)
      {
        // Matching elements are taken at any depth, including the node itself, and names are
        // case-sensitive.
        if (parent.Name == "group")
          _groups.Add(new XmlGroup(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "param")
          _params.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "info")
          _info.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
        if (parent.Name == "port")
          _ports.Add(new XmlObject(XmlObject.XmlObjectType.eAttributes, parent));
      }

      child = parent.FirstChild;
      while (child != null)
      {
        Parse(child);
        child = child.NextSibling;
      }
    }

    public void Build(XmlDocument doc, XmlNode parent)
    {
      // The base call creates the cmd element with this object's own values and attaches it to
      // parent; the lists then fill it.
      XmlNode _cmd = base.Build(doc, parent);

      _groups.Build(doc, _cmd);
      _info.Build(doc, _cmd);
      _params.Build(doc, _cmd);
      _ports.Build(doc, _cmd);

      parent.AppendChild(_cmd);
    }
  }
}
