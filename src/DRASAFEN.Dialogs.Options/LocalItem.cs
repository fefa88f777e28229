/*
 * A changeable pair of an identifier and a display name, both set by the constructor.
 */
namespace DRASAFEN.Dialogs.Options
{
    public class LocalItem
    {
        string _id;
        string _name;

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public LocalItem(string id, string name)
        {
            _id = id;
            _name = name;
        }
    }
}
