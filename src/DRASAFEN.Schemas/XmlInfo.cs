/*
 * Builds "info" entries, each holding a category and a label and, optionally, a value.
 */
namespace DRASAFEN.Schemas
{
  public class XmlInfo : XmlItemList
  {
    public XmlInfo()
    {
    }

    public int AddItem(string category, string label, string value)
    {
      XmlObject _item = new XmlObject("info", XmlObject.XmlObjectType.eAttributes);
      _item.Set("category", category);
      _item.Set("label", label);
      _item.Set("value", value);
      Add(_item);

      return Count - 1;
    }

    /// <summary>
    /// This overload sets no value key at all, so the written element has no value attribute.
    /// </summary>
    public int AddItem(string category, string label)
    {
      XmlObject _item = new XmlObject("info", XmlObject.XmlObjectType.eAttributes);
      _item.Set("category", category);
      _item.Set("label", label);
      Add(_item);

      return Count - 1;
    }
  }
}
