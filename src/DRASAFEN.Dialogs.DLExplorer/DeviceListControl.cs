using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// The owner-drawn device list: each item is a DeviceListItem that draws itself.
    /// </summary>
    internal class DeviceListControl : ListBox
    {
        private Padding _itemMargin = new Padding(5);

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ((DeviceListItem)Items[e.Index]).drawItem(e, _itemMargin, Font);
            }
            base.OnDrawItem(e);
        }
    }
}
