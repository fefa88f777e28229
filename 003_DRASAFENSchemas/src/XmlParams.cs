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
    /// Searches by key, not by the "name" attribute, and returns an empty string when no item has
    /// that key.
    /// </summary>
    public string GetItem(string name)
    {
      foreach (XmlObject _item in this)
      {
        if (_item.Exists(name))
          return _item.Get(name);
      }
      return "";
    }
  }
}
