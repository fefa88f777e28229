/*
 * Stores one XML element as a name plus a table of string keys and values, and converts between
 * that table and XML. Parsing takes the element's attributes and the text of its direct child
 * elements as entries. Build writes them back either as attributes or as child elements, depending
 * on the type chosen at construction. Typed getters and setters convert booleans, numbers and
 * date-times to and from the stored strings, so a value set through a typed setter can be read
 * back with the matching getter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Xml;
using System.Diagnostics;
using DRASAFEN.Utils;

namespace DRASAFEN.Schemas
{
  public class XmlObject
  {
    private string _name = "";
    /// <summary>
    /// Keys and values are strings; Hashtable enumeration order, not insertion order, decides the
    /// order of Dump, getContent and built attributes or elements.
    /// </summary>
    private Hashtable _items = new Hashtable();

    /// <summary>
    /// An eUnknown object builds no element at all.
    /// </summary>
    public enum XmlObjectType { eUnknown, eAttributes, eElements };
    private XmlObjectType _type;

    public XmlObject(string name, XmlObjectType type)
    {
      _name = name;
      _type = type;
    }

    public XmlObject(XmlObjectType type, XmlNode parent)
    {
      _name = parent.Name;
      _type = type;
      Parse(parent);
    }

    public virtual XmlObject Copy()
    {
      // A copy keeps the name and type and gets its own table, so later Set calls on either object
      // do not affect the other.
      XmlObject _dest = new XmlObject(_name, _type);
      foreach (DictionaryEntry _item in _items)
      {
        _dest._items.Add(_item.Key, _item.Value);
      }
      return _dest;
    }

    /// <summary>
    /// Adds to dest's existing entries; a key that dest already has makes Hashtable.Add throw
    /// ArgumentException.
    /// </summary>
    public virtual void CopyTo(XmlObject dest)
    {
      foreach (DictionaryEntry _item in _items)
      {
        dest._items.Add(_item.Key, _item.Value);
      }
    }

    public virtual void Clear()
    {
      _items.Clear();
    }

    public virtual void Dump()
    {
      foreach (DictionaryEntry _item in _items)
      {        
        Console.WriteLine(_item.Key + "\t" + _item.Value);
      }
    }
    
    public virtual string  getContent()
    {
      StringBuilder _sb = new StringBuilder();
      foreach (DictionaryEntry _item in _items)
      {
        _sb.AppendLine(_item.Key  + " : " + _item.Value);
      }
      return _sb.ToString();
    }

    public bool Exists(string key)
    {
      return _items.Contains(key);
    }

    public string Get(object key) { return Get((string)key); }
    public string Get(object key, string defValue) { return Get((string)key, defValue); }
    public string Get(string key) { return Get(key, ""); }
    /// <summary>
    /// A lookup that throws is logged and answered with defValue.
    /// </summary>
    public string Get(string key, string defValue)
    {
      try
      {
        return (string)_items[key];
      }
      catch (Exception)
      {
        Logging.logThis("XML value is invalid the tag \n " +key, System.Diagnostics.EventLogEntryType.Error);
        return defValue;
      }
    }

    public bool GetBoolean(object key) { return GetBoolean((string)key); }
    /// <summary>
    /// Text that Validation.isInt32 accepts is read as true when non-zero and false when zero, so
    /// "1" and "5" give true; other text is parsed as "True" or "false", and anything else throws
    /// FormatException.
    /// </summary>
    public bool GetBoolean(string key)
    {
      string value = Get(key);

      if (Validation.isInt32(value))
      {
        int val = Convert.ToInt32(value);
        if (val != 0)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      try
      {
        return Convert.ToBoolean(value);
      }
      catch (FormatException exception)
      {
        throw exception;
      }
    }


    /// <summary>
    /// Any failure is logged together with the stored text and answered with defValue.
    /// </summary>
    public bool GetBoolean(object key, bool defValue)
    {
      try
      {
        return GetBoolean((string)key);
      }
      catch (Exception)
      {
        Logging.logThis("XML value is invalid the tag \""+key+"\". Found \""+ Get((string)key) +"\" Expecting boolean value. Falling back on default value "+ defValue, System.Diagnostics.EventLogEntryType.Error);
        return defValue;
      }
    }
    public bool GetBoolean(string key, bool defValue)
    {
      try
      {
        return GetBoolean(key);
      }
      catch (Exception)
      {
        Logging.logThis("XML value is invalid the tag \"" + key + ". Found " +Get(key)+ "\" Expecting boolean value. Falling back on default value " + defValue, System.Diagnostics.EventLogEntryType.Error);
        return defValue;
      }
    }

    public int GetInt32(object key) { return GetInt32((string)key); }
    /// <summary>
    /// Throws when the stored text is not an integer.
    /// </summary>
    public int GetInt32(string key) { return Convert.ToInt32(Get(key)); }

    public double GetDouble(object key) { return GetDouble((string)key); }
    public double GetDouble(string key) { 
      if("" == Get(key))
        return 0.0;
      return Convert.ToDouble(Get(key)); }

    /// <summary>
    /// 
    /// string key : The name of the decimal property to find.
    /// decimal defValue : Default value that will be returned if the value can't be converted.
    /// 
    /// Get the decimal value of the property.
    /// </summary>
    public decimal GetDecimal(object key, decimal defValue) {
      try
      {
        return GetDecimal((string)key);
      }
      catch(Exception)
      {
        return defValue;
      } 
    }

    /// <summary>
    /// Any conversion failure gives defValue, without logging.
    /// </summary>
    public decimal GetDecimal(string key, decimal defValue)
    {
      try
      {
        return Convert.ToDecimal(Get(key));
      }
      catch (Exception)
      {
        return defValue;
      }
    }

    public decimal GetDecimal(object key) { return GetDecimal((string)key); }
    public decimal GetDecimal(string key) { return Convert.ToDecimal(Get(key)); }

    public DateTime GetDateTime(object key) { return GetDateTime((string)key); }
    /// <summary>
    /// Expects day/month/year, a space, then hour:minute:second, the form Set writes. The parts are
    /// added to DateTime's minimum value, with year, month and day each offset by one, and missing
    /// parts throw IndexOutOfRangeException.
    /// </summary>
    public DateTime GetDateTime(string key)
    {
      string _value = Get(key);
      string[] _words = _value.Split(' ');
      string[] _date = _words[0].Split('/');
      string[] _time = _words[1].Split(':');

      DateTime _result = new DateTime();
      _result = _result.AddYears(Convert.ToInt32(_date[2]) - 1);
      _result = _result.AddMonths(Convert.ToInt32(_date[1]) - 1);
      _result = _result.AddDays(Convert.ToDouble(_date[0]) - 1);
      _result = _result.AddHours(Convert.ToInt32(_time[0]));
      _result = _result.AddMinutes(Convert.ToInt32(_time[1]));
      _result = _result.AddSeconds(Convert.ToInt32(_time[2]));
      return _result;
    }

    public void Set(object key, string value) { Set((string)key, value); }
    /// <summary>
    /// Adds a new key or overwrites an existing one, so Set never throws on a duplicate key.
    /// </summary>
    public void Set(string key, string value)
    {
      if (!Exists(key))
        _items.Add(key, value);
      else
        _items[key] = value;
    }

    public void Set(object key, bool value) { Set((string)key, value); }
    /// <summary>
    /// Booleans are stored as "1" or "0", which GetBoolean reads back through its integer branch.
    /// </summary>
    public void Set(string key, bool value)
    {
      Set(key, Convert.ToString(Convert.ToInt32(value)));
    }
    
    public void Set(object key, decimal value) { Set((string)key, value); }
    public void Set(string key, decimal value)
    {
      Set(key, Convert.ToString(value));
    }

    public void Set(object key, DateTime value) { Set((string)key, value); }
    public void Set(string key, DateTime value)
    {
      // The components are not zero-padded and the day comes first, the form that GetDateTime
      // parses.
      string s_value = value.Day.ToString() + "/" + value.Month.ToString() + "/" +
                value.Year.ToString() + " " + value.Hour.ToString() + ":" +
                value.Minute.ToString() + ":" + value.Second.ToString();
      Set(key, s_value);
    }

    public void Remove(string key)
    {
      // A missing key is ignored.
      if (Exists(key))
        _items.Remove(key);
    }

    public virtual void Parse(XmlNode parent)
    {
      if (parent == null)
        return;

      string _element = "";
      string _value = "";
      XmlNode _node = null;
      XmlNode _child = null;
      XmlText _text = null;

      // Attributes for parent.
      if (parent.Attributes.Count > 0)
      {
        // Attributes are added with Hashtable.Add, so parsing into an object that already holds
        // one of these keys throws.
        foreach (XmlAttribute _attribute in parent.Attributes)
        {
          _items.Add(_attribute.Name, _attribute.Value);
        }
      }

      // Elements for parent.
      _node = parent.FirstChild;
      while (_node != null)
      {
        // Each child element with text becomes a key/value; empty children are kept only when the
        // parent has no attributes. Comments and other non-element children are skipped.
        if (_node.NodeType == XmlNodeType.Element)
        {
          _element = _node.Name;
          _child = _node.FirstChild;
          _value = "";
          if (_child != null)
          {
            // Only a first child that is text counts; a child element whose first child is another
            // element or a comment adds nothing.
            if (_child.NodeType == XmlNodeType.Text)
            {
              _text = (XmlText)_child;
              _value = _text.Value;
              // A child element name repeated under one parent keeps the last value.
              _items[_element] = _value;
            }
          }
          else if (parent.Attributes.Count == 0)
          {
            _items[_element] = _value;
          }
        }
        _node = _node.NextSibling;
      }
    }

    public virtual XmlNode Build(XmlDocument doc, XmlNode parent)
    {
      XmlElement _item = null;

      // Each key becomes a child element that holds its value as text.
      if (_type == XmlObjectType.eElements)
      {
        _item = doc.CreateElement(_name);
        foreach (DictionaryEntry _pair in _items)
        {
          XmlElement _element = doc.CreateElement((string)_pair.Key);
          XmlText _text = doc.CreateTextNode((string)_pair.Value);
          _element.AppendChild(_text);
          _item.AppendChild(_element);
        }
        parent.AppendChild(_item);
      }

      // Each key becomes an attribute; in both forms the element is attached to parent here and
      // also returned.
      if (_type == XmlObjectType.eAttributes)
      {
        _item = doc.CreateElement(_name);
        foreach (DictionaryEntry _pair in _items)
        {
          XmlAttribute _attribute = doc.CreateAttribute((string)_pair.Key);
          _attribute.Value = (string)_pair.Value;
          _item.Attributes.Append(_attribute);
        }
        parent.AppendChild(_item);
      }
      return _item;
    }
  }
}
