namespace DRASAFEN.Schemas
{
  public class XmlParams : XmlItemList
  {
    public XmlParams()
    {
    }

    /// <summary>
    /// Names are not checked for duplicates; GetItem returns the first match.
    /// </summary>
    public int AddItem(string name, string value)
    {
      XmlObject _item = new XmlObject("param", XmlObject.XmlObjectType.eAttributes);
      _item.Set("name", name);
      _item.Set("value", value);
      Add(_item);

      return Count - 1;
    }

    /// <summary>
    /// Add a dictionnaryless parameter.
    /// </summary>
    public int AddItem(string value)
    {
      XmlObject _item = new XmlObject("param", XmlObject.XmlObjectType.eAttributes);
      _item.Set("value", value);
      Add(_item);

      return Count - 1;
    }

    /// <summary>
    /// Returns the value of the first item whose "name" is the one given, or an empty string when
    /// no item has that name.
    /// </summary>
    public string GetItem(string name)
    {
      foreach (XmlObject _item in this)
      {
        if (_item.Get("name") == name)
          return _item.Get("value");
      }
      return "";
    }
  }
}
