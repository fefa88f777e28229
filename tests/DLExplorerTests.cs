using System;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.Dialogs.DLExplorer;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  public class DLExplorerTests
  {
    private const string Devices = "<info label=\"DL-1\" category=\"config\" rawpvt=\"True\"/><info label=\"SE-1\" category=\"spanse\" rawpvt=\"False\"/>";

    private static string Replies(XmlCommand command)
    {
      switch (command.Get("name"))
      {
        case "getDevices": return Devices;
        case "getPortSettings": return "<port name=\"COM1\" power=\"ON\" speed=\"9600\" parity=\"N\" dataBits=\"8\" stopBits=\"1\" handshake=\"N\" echo=\"OFF\" breaks=\"ON\" type=\"AUTO\"/>";
        default: return "";
      }
    }

    [Fact]
    public void ShowListsTheDevicesAndOpensThePortsPanel()
    {
      SharedFolder.Reset();
      using (MainProgram main = new MainProgram(Replies))
      {
        Ui.Run(() =>
        {
          NDLExplorer explorer = new NDLExplorer();
          explorer.Show(0);
          DLExplorerForm form = Ui.Field<DLExplorerForm>(explorer, "_form");
          ListBox devices = Ui.Find<ListBox>(form, "_lstDevices");
          Ui.WaitUntil(() => devices.Items.Count == 2, what: "the devices");
          Assert.Equal("DL-1", form.GetCurrentDevice());
          Ui.WaitUntil(() => main.Requests.Exists(c => c.Get("name") == "getPortSettings"), what: "the ports request");
          Ui.Pump(500);
          explorer.Hide();
          Assert.False(form.Visible);
          explorer.Close();
        });
      }
    }
  }
}
