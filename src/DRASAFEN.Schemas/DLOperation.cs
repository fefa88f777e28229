/*
 * Wraps one command ("cmd") or message ("msg") payload, either created empty by kind or filled by
 * parsing XML text. Parsing searches the whole tree for cmd and msg elements and hands each
 * subtree to XmlCommand or XmlMessage. Dump and GetXml pass the work to whichever payload is set,
 * preferring the command when both are present, and GetXml wraps the result in a "drasafen" root.
 */
using System;
using System.Xml;

namespace DRASAFEN.Schemas
{
  public class DLOperation
  {
    public enum Type { eCommand, eMessage }
    private XmlCommand _command = null;
    private XmlMessage _message = null;
    public XmlCommand Command { get { return _command; } }
    public XmlMessage Message { get { return _message; } }
    
    /// <summary>
    /// Only the object of the given kind is created, and the other stays null; Dump and Build test
    /// for null to pick the payload.
    /// </summary>
    public DLOperation(Type type)
    {
      if (type == Type.eCommand)
        _command = new XmlCommand();
      else if (type == Type.eMessage)
        _message = new XmlMessage();
    }

    public DLOperation(string xml)
    {
      XmlDocument _doc = new XmlDocument();
      // The resolver is cleared so that loading fetches no external DTD or entity; text that is
      // not well-formed makes LoadXml throw XmlException.
      _doc.XmlResolver = null;
      _doc.LoadXml(xml);
      Parse(_doc);
    }

    public virtual void Clear()
    {
    }

    /// <summary>
    /// Wraps the content in a root "drasafen" element with the default namespace set.
    /// </summary>
    public string GetXml()
    {
      XmlDocument _doc = new XmlDocument();
      XmlElement _drasafen = _doc.CreateElement("drasafen");

      // Add the namespace.
      XmlAttribute _atrNameSpace = _doc.CreateAttribute("xmlns");
      _atrNameSpace.Value = "welterex:drasafen"; 

      _drasafen.Attributes.Append(_atrNameSpace);
      Build(_doc, _drasafen);
      return _doc.OuterXml;
    }

    public void Dump()
    {
      if (_command != null)
        _command.Dump();
      else if (_message != null)
        _message.Dump();
    }

    public void Parse(XmlNode parent)
    {
      XmlNode child = null;

      if (parent.NodeType == XmlNodeType.Element)
      {
        // Every cmd or msg element at any depth creates a new object, so a later one replaces an
        // earlier one of the same kind.
        if (parent.Name == "cmd")
          _command = new XmlCommand(XmlObject.XmlObjectType.eAttributes, parent);
        if (parent.Name == "msg")
          _message = new XmlMessage(XmlObject.XmlObjectType.eAttributes, parent);
      }

      child = parent.FirstChild;
      while (child != null)
      {
        Parse(child);
        child = child.NextSibling;
      }
    }

    private void Build(XmlDocument doc, XmlNode parent)
    {
      if (_command != null)
        _command.Build(doc,parent);
      else if (_message != null)
        _message.Build(doc,parent);
      // The root is attached to the document only after the payload is built under it; with
      // neither payload set, the output is just the root with its namespace attribute.
      doc.AppendChild(parent);
    }
  }
}
