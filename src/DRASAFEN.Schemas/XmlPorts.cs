/*
 * Builds "port" entries that hold a port's serial settings.
 */
namespace DRASAFEN.Schemas
{
  public class XmlPorts : XmlItemList
  {
    public XmlPorts()
    {
    }

    /// <summary>
    /// values must hold at least ten strings in this order: name, power, speed, parity, data bits,
    /// stop bits, handshake, echo, breaks and type. Fewer values throw IndexOutOfRangeException,
    /// and a value that is not a string throws InvalidCastException.
    /// </summary>
    public int AddItem(params object[] values)
    {
      XmlObject _item = new XmlObject("port", XmlObject.XmlObjectType.eAttributes);
      _item.Set("name", (string)values[0]);
      _item.Set("power", (string)values[1]);
      _item.Set("speed", (string)values[2]);
      _item.Set("parity", (string)values[3]);
      _item.Set("dataBits", (string)values[4]);
      _item.Set("stopBits", (string)values[5]);
      _item.Set("handshake", (string)values[6]);
      _item.Set("echo", (string)values[7]);
      _item.Set("breaks", (string)values[8]);
      _item.Set("type", (string)values[9]);
      Add(_item);

      return Count - 1;
    }
  }
}
