/*
 * Builds "log" entries; AddItem appends one with a fixed default name, port, format and trigger
 * and returns its index.
 */
namespace DRASAFEN.Schemas
{
  public class XmlLogs : XmlItemList
  {
    public XmlLogs()
    {
    }

    public int AddItem()
    {
      XmlObject _item = new XmlObject("log", XmlObject.XmlObjectType.eAttributes);
      _item.Set("name", "ALMANAC");
      _item.Set("port", "COM1");
      _item.Set("format", "ASCII");
      _item.Set("trigger", "ONCHANGED");
      Add(_item);

      return Count - 1;
    }
  }
}
