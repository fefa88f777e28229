/*
 * Keeps a list of group entries whose names GetNewName keeps distinct whenever entries are added
 * or duplicated.
 */
namespace DRASAFEN.Schemas
{
  public class XmlGroups : XmlItemList
  {
    public XmlGroups()
    {
    }

    public int AddItem(XmlGroup group)
    {
      XmlGroup _group = group.Copy();
      // The copy, not the group passed in, is stored, and it is renamed if its name is already in
      // use.
      _group.Set("name", GetNewName(group.Get("name")));
      Add(_group);
      return Count - 1;
    }

    public int AddItem()
    {
      // A new group is named GROUP, or GROUP2, GROUP3 and so on when that name is taken, and
      // starts with fixed default settings.
      XmlGroup _item = new XmlGroup("group", XmlObject.XmlObjectType.eAttributes);
      string _name = GetNewName("GROUP");

      _item.Set("name", _name);
      _item.Set("posType", "");
      _item.Set("posLatitude", "0.0");
      _item.Set("posLongitude", "0.0");
      _item.Set("posHeight", "0.0");
      _item.Set("survey", "STATIC");
      _item.Set("includeSiteInfo", "0");
      _item.Set("siteName", "");
      _item.Set("siteNumber", "");
      _item.Set("antHeight", "0.0");
      _item.Set("antNumber", "");
      _item.Set("antModel", "");
      _item.Set("elevCutoff", "0");
      _item.Set("satLimit", "4");
      _item.Set("dgpsTxID", "ANY");
      Add(_item);

      return Count - 1;
    }

    public override int DuplicateItem(int position)
    {
      XmlGroup _group = (XmlGroup)this[position];

      this.Add(_group.Copy());
      // The copy's name is derived from GROUP, not from the original's name, so duplicating "BASE"
      // gives "GROUP" or the next free GROUPn.
      string _newName = GetNewName("GROUP");
      int _newPos = this.Count - 1;
      this[_newPos].Set("name", _newName);
      return _newPos;
    }
  }
}
