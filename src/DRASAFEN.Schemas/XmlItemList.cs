/*
 * Base list for XML-backed entries, adding deep copying, clearing, dumping, XML building and
 * helpers that keep entry names unique and valid.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace DRASAFEN.Schemas
{
  public class XmlItemList : List<XmlObject>
  {
    public XmlItemList()
    {
    }

    /// <summary>
    /// Each entry is copied, so changes to the copy do not reach this list's entries; the result is
    /// a plain XmlItemList.
    /// </summary>
    public virtual XmlItemList Copy()
    {
      XmlItemList _dest = new XmlItemList();

      foreach (XmlObject _src in this)
      {
        _dest.Add(_src.Copy());
      }

      return _dest;
    }

    /// <summary>
    /// Appends copies to dest without clearing what dest already holds.
    /// </summary>
    public void CopyTo(XmlItemList dest)
    {
      foreach (XmlObject _src in this)
      {
        dest.Add(_src.Copy());
      }
    }

    /// <summary>
    /// Empties each entry's values before removing the entries from the list.
    /// </summary>
    public void Clear()
    {
      foreach (XmlObject _item in this)
      {
        _item.Clear();
      }
      base.Clear();
    }

    public virtual void Dump()
    {
      foreach (XmlObject _item in this)
      {
        _item.Dump();
      }
    }

    public virtual void Build(XmlDocument doc, XmlNode parent)
    {
      foreach (XmlObject _item in this)
      {
        XmlNode _child = _item.Build(doc, parent);
        parent.AppendChild(_child);
      }
    }

    /// <summary>
    /// The comparison ignores case, and the entry at nameIdx is skipped so an entry can keep its
    /// own name; -1 checks them all.
    /// </summary>
    public virtual bool IsNameAlreadyTaken(int nameIdx, string name)
    {
      int _itemIdx = 0;

      foreach (XmlObject _item in this)
      {
        if ((_item.Get("name").ToLower() == name.ToLower()) && (nameIdx != _itemIdx))
          return true;
        _itemIdx++;
      }
      return false;
    }

    /// <summary>
    /// For example, "BASE_1" passes, while "BASE-1" or a name of 13 characters fails.
    /// </summary>
    public virtual bool IsNameValid(string name)
    {
      bool isShortEnough = name.Length <= 12;
      bool hasOnlyWordChars = Regex.IsMatch(name, @"\A\w*\Z");
      bool isNotEmpty = ("" != name);

      return (isShortEnough && hasOnlyWordChars && isNotEmpty);
    }

    /// <summary>
    /// Tries baseName, then baseName2, baseName3 and so on; with entries GROUP and GROUP2 it
    /// returns GROUP3. An empty list returns baseName without checking.
    /// </summary>
    public virtual string GetNewName(string baseName)
    {
      string _rootName = baseName;
      bool _isNameTaken = true;

      if (Count < 1)
        return _rootName;

      int _i = 2;
      while (_isNameTaken)
      {
        _isNameTaken = IsNameAlreadyTaken( -1 , _rootName);
        if (_isNameTaken)
          _rootName = baseName + _i;
        _i++;
      }
      return _rootName;
    }

    /// <summary>
    /// Returns the index to select next: the previous entry, or 0 when the first entry is removed,
    /// or -1 when the list becomes empty.
    /// </summary>
    public virtual int RemoveItem(int position)
    {
      int _posNext = position - 1;      
      if (_posNext < 0)
        _posNext = 0;
      this.RemoveAt(position);
      if (this.Count == 0)
        _posNext = -1;
      return _posNext;
    }

    /// <summary>
    /// The copy goes to the end and gets the next free name based on the original's name, so
    /// duplicating "BASE" yields "BASE2" when that is free.
    /// </summary>
    public virtual int DuplicateItem(int position)
    {
      string _name = this[position].Get("name");
      this.Add(this[position].Copy());
      string _newName = GetNewName(_name);
      int _newPos = this.Count - 1;
      this[_newPos].Set("name", _newName);
      return _newPos;
    }
  }
}
