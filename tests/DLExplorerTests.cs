/*
 * xUnit tests that open DL Explorer against a MainProgram built from a reply function, then check
 * what the form shows and the commands it sends. Reply serves fixed XML for two devices by command
 * name and target. Explore opens the explorer, waits with Settle, runs the test body and closes
 * it. Next counts earlier requests before acting, so each test reads the request its own action
 * caused. Form fields and controls are looked up by their names, so renaming them in the form
 * breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.Dialogs.DLExplorer;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  public class DLExplorerTests
  {
    /// <summary>
    /// DL-1 is a config device and SE-1 a spanse device; the button test expects SE-1 to lose the
    /// flight recorder and groups panels.
    /// </summary>
    private const string Devices = "<info label=\"DL-1\" category=\"config\" rawpvt=\"True\"/><info label=\"SE-1\" category=\"spanse\" rawpvt=\"False\"/>";

    /// <summary>
    /// With the defaults a port is ON at 9600 with type AUTO. Port("COM2", "OFF", "115200") is the
    /// row the tests read back as False and 115200.
    /// </summary>
    private static string Port(string name, string power = "ON", string speed = "9600", string type = "AUTO")
    {
      return "<port name=\"" + name + "\" power=\"" + power + "\" speed=\"" + speed + "\" parity=\"NONE\" dataBits=\"8\" stopBits=\"1\" handshake=\"NONE\" echo=\"OFF\" breaks=\"ON\" type=\"" + type + "\"/>";
    }

    /// <summary>
    /// Three rows: two in prefix + "Category1", labelled labels + "1" and labels + "2", and one in
    /// prefix + "Category2". The grid shows these keys translated, while the clipboard copy keeps
    /// them raw.
    /// </summary>
    private static string CardStatus(string prefix, string labels)
    {
      return "<info category=\"" + prefix + "Category1\" label=\"" + labels + "1\" value=\"" + prefix + "OK\"/>"
        + "<info category=\"" + prefix + "Category1\" label=\"" + labels + "2\" value=\"42\"/>"
        + "<info category=\"" + prefix + "Category2\" label=\"2 CFSTAT_FC_LBL1\" value=\"" + prefix + "FIXED\"/>";
    }

    /// <summary>
    /// The main program's replies: two devices, DL-1 (config) and SE-1 (spanse), with their ports
    /// and card status; the flight recorder params come from the test.
    /// </summary>
    private static string Reply(XmlCommand command, string flightRecorder = "")
    {
      // Only replies for SE-1 differ: its COM3 type is AUTO instead of BLUETOOTH, and it gets an
      // ETH1 row whose type "0" the form shows as UDP.
      bool spanse = command.Get("target") == "SE-1";
      switch (command.Get("name"))
      {
        case "getDevices": return Devices;
        case "getPortSettings":
          return Port("COM1") + Port("COM2", "OFF", "115200") + Port("COM3", "ON", "", spanse ? "AUTO" : "BLUETOOTH") + Port("USB1", "ON", "", "")
            + (spanse ? "<port name=\"ETH1\" power=\"OFF\" speed=\"10.0.0.2\" parity=\"255.255.255.0\" dataBits=\"\" stopBits=\"\" handshake=\"\" echo=\"10.0.0.1\" breaks=\"\" type=\"0\"/>" : "");
        case "getCFCardStatus": return CardStatus("CFSTAT_", "CFSTAT_CI_LBL");
        case "getSDCardStatus": return CardStatus("SDSTAT_", "SDSTAT_RE_LBL");
        // The flight recorder reply is whatever the test passes in, empty by default; any name not
        // listed gets an empty reply.
        case "getFlightRecorderInfo": return flightRecorder;
        default: return "";
      }
    }

    /// <summary>
    /// Opens DL Explorer as the main program does, waits until its first panels have their
    /// replies, runs the body and closes it.
    /// </summary>
    private static void Explore(Func<XmlCommand, string> replies, Action<DLExplorerForm, MainProgram> body)
    {
      SharedFolder.Reset();
      using (MainProgram main = new MainProgram(replies))
      {
        Ui.Run(() =>
        {
          NDLExplorer explorer = new NDLExplorer();
          explorer.Show(0);
          // "_form" is the explorer's private form, read so the test can check that Hide, Show and
          // Close act on the same instance.
          DLExplorerForm form = Ui.Field<DLExplorerForm>(explorer, "_form");
          Settle(form);
          body(form, main);
          explorer.Close();
          // Only explorer.Close disposes the form; closing the window itself only hides it (see
          // the first test).
          Assert.True(form.IsDisposed);
        });
      }
    }

    private static void Explore(Action<DLExplorerForm, MainProgram> body)
    {
      Explore(c => Reply(c), body);
    }

    /// <summary>
    /// Waits until the busy window is gone: every request sent has had its reply.
    /// </summary>
    private static void Settle(DLExplorerForm form)
    {
      // The device list fills before the other panels send their requests, so both conditions are
      // waited for in this order.
      Ui.WaitUntil(() => Ui.Field<ListBox>(form, "_lstDevices").Items.Count > 0, what: "the devices");
      Ui.WaitUntil(() => Ui.Field<SpinningProgressForm>(form, "_progress") == null, what: "the replies");
      Ui.Pump(100);
    }

    /// <summary>
    /// Does the action and returns the next request of that name that it makes.
    /// </summary>
    private static XmlCommand Next(MainProgram main, string name, Action action)
    {
      // Requests of this name already sent are counted first. With one earlier getPortSettings,
      // count is 1: this waits for two and returns found[1], the one the action sent.
      int count = main.Requests.FindAll(c => c.Get("name") == name).Count;
      action();
      List<XmlCommand> found = main.WaitFor(name, count + 1);
      // If the action sent no such request, the test fails with its name.
      Assert.True(found.Count > count, "No request " + name);
      return found[count];
    }

    private static void Click(Control parent, string name)
    {
      Ui.Find<Button>(parent, name).PerformClick();
    }

    /// <summary>
    /// Panel clicks the panel's button, waits for its replies and requires the named part to be
    /// visible.
    /// </summary>
    private static Control Panel(DLExplorerForm form, string button, string part)
    {
      Click(form, button);
      Settle(form);
      Control panel = Ui.Field<Control>(form, part);
      Assert.True(panel.Visible);
      return panel;
    }

    private static void Select(DLExplorerForm form, int device)
    {
      // Setting SelectedIndex reloads the shown panel for that device, so Settle waits for its
      // replies.
      Ui.Field<ListBox>(form, "_lstDevices").SelectedIndex = device;
      Settle(form);
    }

    [Fact]
    public void ShowListsTheDevicesAndClosingTheWindowOnlyHidesIt()
    {
      SharedFolder.Reset();
      using (MainProgram main = new MainProgram(c => Reply(c)))
      {
        Ui.Run(() =>
        {
          NDLExplorer explorer = new NDLExplorer();
          explorer.Show(0);
          DLExplorerForm form = Ui.Field<DLExplorerForm>(explorer, "_form");
          Settle(form);
          XmlCommand devices = main.WaitFor("getDevices")[0];
          Assert.Equal(new[] { "DRASAFEN", "config" }, new[] { devices.Get("target"), devices.Params[0].Get("value") });
          ListBox list = Ui.Field<ListBox>(form, "_lstDevices");
          // The list items' "_title" field holds each device's label, in reply order.
          Assert.Equal(new[] { "DL-1", "SE-1" }, list.Items.Cast<object>().Select(i => Ui.Field<string>(i, "_title")).ToArray());
          Assert.Equal(0, list.SelectedIndex);
          // Selecting the first device loads the ports panel for it, so the first getPortSettings
          // targets DL-1.
          Assert.Equal("DL-1", main.WaitFor("getPortSettings")[0].Get("target"));
          Assert.True(form.Visible && Ui.Field<Control>(form, "_portsSettingsPart").Visible);

          explorer.Hide();
          Assert.False(form.Visible);
          explorer.Show(0);
          // Hide and a second Show reuse the same form; no new one is built.
          Assert.Same(form, Ui.Field<DLExplorerForm>(explorer, "_form"));
          Assert.True(form.Visible);
          Settle(form);

          // Closing the form itself sends hideDL for the selected device and leaves the form
          // hidden but not disposed.
          XmlCommand hide = Next(main, "hideDL", () => form.Close());
          Assert.Equal("DL-1", hide.Get("target"));
          Assert.False(form.Visible || form.IsDisposed);
          explorer.Close();
          Assert.True(form.IsDisposed);
        });
      }
    }

    [Fact]
    public void PanelsSwitchAndF1SendsTheTopicOfThePanelShown()
    {
      // Each row is a button, the field of its panel and the help topic F1 must send; the ports
      // panel comes last.
      string[,] panels = {
        { "_btnCFCard", "_cfCardPart", "DL_EXPLORER_CFCARD_TAB" },
        { "_btnLogs", "_logsPart", "DL_EXPLORER_LOGS_TAB" },
        { "_btnFlightRecorder", "_flightRecorderPart", "DL_EXPLORER_FLIGHT_RECORDER_TAB" },
        { "_btnGroups", "_groupsPart", "DL_EXPLORER_GROUPS_TAB" },
        { "_btnPortsSettings", "_portsSettingsPart", "DL_EXPLORER_PORTS_TAB" } };
      Explore((form, main) =>
      {
        for (int i = 0; i < panels.GetLength(0); i++)
        {
          Panel(form, panels[i, 0], panels[i, 1]);
          // Exactly one child of "_targetPanel" is visible after each switch.
          Assert.Single(Ui.Field<Panel>(form, "_targetPanel").Controls.Cast<Control>(), c => c.Visible);
          // The form's OnKeyDown is called directly with F1; the help request goes to DRASAFEN
          // with the shown panel's topic as its first param.
          XmlCommand help = Next(main, "help", () => Ui.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F1)));
          Assert.Equal(new[] { "DRASAFEN", panels[i, 2] }, new[] { help.Get("target"), help.Params[0].Get("value") });
        }
      });
    }

    [Fact]
    public void PortsAreReadAppliedAndFactoryReset()
    {
      Explore((form, main) =>
      {
        Control panel = Ui.Field<Control>(form, "_portsSettingsPart");
        // DL-1's ports are split: COM1 and COM2 in _dgvPorts, COM3 and USB1 in _dgvCom3.
        DataGridView ports = Ui.Find<DataGridView>(panel, "_dgvPorts"), com3 = Ui.Find<DataGridView>(panel, "_dgvCom3");
        Assert.Equal(new[] { "COM1", "COM2" }, Ui.Column(ports, 0));
        // The power column holds ON and OFF as the booleans True and False.
        Assert.Equal(new[] { "True", "False" }, Ui.Column(ports, 1));
        Assert.Equal(new[] { "9600", "115200" }, Ui.Column(ports, 2));
        Assert.Equal(new[] { "COM3", "USB1" }, Ui.Column(com3, 0));
        Assert.Equal("BLUETOOTH", com3.Rows[0].Cells[2].Value);

        ports.Rows[1].Cells[1].Value = true;
        ports.Rows[1].Cells[2].Value = "57600";
        // Apply sends setPortSettings and then reads the ports again. Next waits for that second
        // getPortSettings, so the single setPortSettings is already there.
        Next(main, "getPortSettings", () => Click(panel, "_btnPortApply"));
        XmlCommand set = main.WaitFor("setPortSettings")[0];
        Assert.Equal("DL-1", set.Get("target"));
        // Apply sends the rows of both grids as one list, in the order shown.
        Assert.Equal(new[] { "COM1", "COM2", "COM3", "USB1" }, set.Ports.Cast<XmlObject>().Select(p => p.Get("name")).ToArray());
        // COM2 carries the edited power and speed, and COM3 keeps the BLUETOOTH type it was read
        // with.
        Assert.Equal(new[] { "ON", "57600", "BLUETOOTH" }, new[] { set.Ports[1].Get("power"), set.Ports[1].Get("speed"), set.Ports[2].Get("type") });
        Settle(form);

        // Answering No to the confirmation sends no resetDLPorts; Answering returns the texts of
        // the boxes shown.
        Ui.Answering("No", () => Click(panel, "_btnPortFactoryReset"));
        Assert.Empty(main.Requests.FindAll(c => c.Get("name") == "resetDLPorts"));
        List<string> boxes = Ui.Answering("Yes", () => Assert.Equal("DL-1", Next(main, "resetDLPorts", () => Click(panel, "_btnPortFactoryReset")).Get("target")));
        Assert.Equal("You are about to factory reset all the ports.", boxes[0]);
        Settle(form);

        // For SE-1, COM3 moves into the main grid, ETH1 fills _dvgEthernet, and the COM3 grid is
        // hidden.
        Select(form, 1);
        DataGridView ethernet = Ui.Find<DataGridView>(panel, "_dvgEthernet");
        Assert.Equal(new[] { "COM1", "COM2", "COM3" }, Ui.Column(ports, 0));
        // The Ethernet columns come from the port's speed (address), parity (mask) and echo
        // (gateway) attributes. Its type "0" is shown as UDP.
        Assert.Equal(new[] { "ETH1", "10.0.0.2", "255.255.255.0", "10.0.0.1", "UDP" }, Enumerable.Range(0, 5).Select(c => Convert.ToString(ethernet.Rows[0].Cells[c].Value)).ToArray());
        Assert.True(ethernet.Visible);
        Assert.False(com3.Visible);
      });
    }

    [Fact]
    public void CardStatusShowsCategoriesAndCopiesThem()
    {
      Explore((form, main) =>
      {
        Control panel = Panel(form, "_btnCFCard", "_cfCardPart");
        Assert.Equal("DL-1", main.WaitFor("getCFCardStatus")[0].Get("target"));
        ComboBox categories = Ui.Find<ComboBox>(panel, "_cmbStatusCategory");
        DataGridView rows = Ui.Find<DataGridView>(panel, "_dgvCFCardStatus");
        Assert.Equal(new[] { "Category 1:C.", "Category 2: B" }, categories.Items.Cast<string>().ToArray());
        // Only the first category's rows are shown, with labels and values translated ("CFSTAT_OK"
        // appears as "OK").
        Assert.Equal(new[] { "CF card init", "CF card initialized" }, Ui.Column(rows, 0));
        Assert.Equal(new[] { "OK", "42" }, Ui.Column(rows, 1));
        categories.SelectedIndex = 1;
        // Switching to the second category shows its row; that label keeps its leading "2 ".
        Assert.Equal(new[] { "2 Forced log close", "Fixed" }, new[] { Ui.Column(rows, 0)[0], Ui.Column(rows, 1)[0] });

        Click(panel, "_btnCFCardCopyToClipboard");
        string nl = Environment.NewLine;
        // The copy holds every category, not only the one selected: a line for each category, then
        // one tab-indented label and value line for each of its rows.
        Assert.Equal("CFSTAT_Category1" + nl + "\tCFSTAT_CI_LBL1\tCFSTAT_OK" + nl + "\tCFSTAT_CI_LBL2\t42" + nl
          + "CFSTAT_Category2" + nl + "\t2 CFSTAT_FC_LBL1\tCFSTAT_FIXED" + nl, Clipboard.GetText());

        // SE-1 is a spanse device, so the same CF card panel asks getSDCardStatus instead, and its
        // rows use SDSTAT labels.
        Select(form, 1);
        panel = Panel(form, "_btnCFCard", "_cfCardPart");
        Assert.Equal("SE-1", main.WaitFor("getSDCardStatus")[0].Get("target"));
        Assert.Equal(new[] { "soft detected mapform", "software detected unlock" }, Ui.Column(rows, 0));
      });
    }

    [Fact]
    public void FlightRecorderReadsStartsAndStops()
    {
      // The reply lambda reads state each time it is called, so changing state changes the next
      // getFlightRecorderInfo reply.
      string state = "OFF";
      Explore(c => Reply(c, "<param name=\"state\" value=\"" + state + "\"/><param name=\"reportHW\" value=\"1\"/><param name=\"reportTracking\" value=\"0\"/>"), (form, main) =>
      {
        Control panel = Panel(form, "_btnFlightRecorder", "_flightRecorderPart");
        CheckBox hw = Ui.Find<CheckBox>(panel, "_cbFlightRecReportHW"), tracking = Ui.Find<CheckBox>(panel, "_cbFlightRecReportTracking");
        Button start = Ui.Find<Button>(panel, "_btnFlightRecStart"), stop = Ui.Find<Button>(panel, "_btnFlightRecStop");
        Assert.Equal("OFF", Ui.Find<Control>(panel, "_txtFlightRecCurrentStatus").Text);
        // reportHW 1 ticks the HW box, and while the recorder is OFF only Start is enabled.
        Assert.Equal(new[] { true, false, true, false }, new[] { hw.Checked, tracking.Checked, start.Enabled, stop.Enabled });
        hw.Checked = false;
        // With no report box ticked, Start is disabled.
        Assert.False(start.Enabled);
        tracking.Checked = true;

        // state is set before the click, so the read that follows Start shows ON.
        state = "ON";
        Next(main, "getFlightRecorderInfo", () => start.PerformClick());
        XmlCommand set = main.WaitFor("setFlightRecorderInfo")[0];
        // The set request takes state ON and the report flags from the boxes as they are now: HW
        // 0, tracking 1.
        Assert.Equal(new[] { "DL-1", "ON", "0", "1" }, new[] { set.Get("target"), MainProgram.Param(set, "state"), MainProgram.Param(set, "reportHW"), MainProgram.Param(set, "reportTracking") });
        Settle(form);
        Assert.Equal("ON", Ui.Find<Control>(panel, "_txtFlightRecCurrentStatus").Text);
        // While ON, Stop is the only enabled button and the HW box is locked.
        Assert.Equal(new[] { false, true, false }, new[] { start.Enabled, stop.Enabled, hw.Enabled });

        state = "OFF";
        Next(main, "getFlightRecorderInfo", () => stop.PerformClick());
        // Stop sends a second setFlightRecorderInfo, so index 1 is the one it sent.
        Assert.Equal("OFF", MainProgram.Param(main.WaitFor("setFlightRecorderInfo", 2)[1], "state"));
        Settle(form);
        Assert.Equal("OFF", Ui.Find<Control>(panel, "_txtFlightRecCurrentStatus").Text);
      });
    }

    [Fact]
    public void RefreshFromTheMainProgramReloadsTheFormAndDetachStopsItsPipe()
    {
      Explore((form, main) =>
      {
        Button refresh = Ui.Find<Button>(form, "_btnDevicesRefresh");
        // The button's text is cleared so the next assertion shows that refresh rebuilt the form,
        // setting the text back to "Refresh".
        refresh.Text = "";
        Func<string, XmlMessage> ask = name =>
        {
          // Ask runs on a worker task while this thread waits for it. A failure comes back from
          // Result wrapped in AggregateException, which ThrowsAny accepts.
          Task<XmlMessage> reply = Task.Run(() => MainProgram.Ask(name, 1500));
          Ui.WaitUntil(() => reply.IsCompleted, what: "the reply");
          return reply.Result;
        };
        Assert.Equal("OK", ask("refresh").Get("value"));
        // refresh from the main program sends a second getDevices.
        Assert.Equal(2, main.WaitFor("getDevices", 2).Count);
        Assert.Equal("Refresh", refresh.Text);
        Settle(form);

        Assert.Equal("OK", ask("detach").Get("value"));
        // After detach the dialogs' pipe no longer answers, so a further refresh fails and no
        // third getDevices is sent.
        Assert.ThrowsAny<Exception>(() => ask("refresh"));
        Assert.Equal(2, main.Requests.FindAll(c => c.Get("name") == "getDevices").Count);
      });
    }

    [Fact]
    public void PanelButtonsFollowTheDeviceCategoryAndCount()
    {
      // devices is read by the reply lambda on every call; clearing it below makes the next
      // refresh return no devices.
      string devices = Devices;
      string[] names = { "_btnPortsSettings", "_btnCFCard", "_btnLogs", "_btnFlightRecorder", "_btnGroups" };
      Func<Form, bool[]> buttons = form => names.Select(n => Ui.Find<Button>(form, n).Enabled).ToArray();
      Explore(c => c.Get("name") == "getDevices" ? devices : Reply(c), (form, main) =>
      {
        Assert.Equal(new[] { true, true, true, true, true }, buttons(form));
        Select(form, 1);
        // For the spanse device SE-1 the flight recorder and groups buttons are off, and opening
        // the logs panel keeps them off.
        Assert.Equal(new[] { true, true, true, false, false }, buttons(form));
        Panel(form, "_btnLogs", "_logsPart");
        Assert.Equal(new[] { true, true, true, false, false }, buttons(form));

        devices = "";
        Next(main, "getDevices", () => Click(form, "_btnDevicesRefresh"));
        Ui.WaitUntil(() => Ui.Field<ListBox>(form, "_lstDevices").Items.Count == 0, what: "the empty list");
        // new bool[5] is five falses: with no devices every panel button is off and no panel is
        // shown.
        Assert.Equal(new bool[5], buttons(form));
        Assert.DoesNotContain(Ui.Field<Panel>(form, "_targetPanel").Controls.Cast<Control>(), c => c.Visible);
      });
    }

    [Fact]
    public void BusyWindowOpensOnceAndClosesWithTheLastStop()
    {
      Explore((form, main) =>
      {
        Func<SpinningProgressForm> spinner = () => Ui.Field<SpinningProgressForm>(form, "_progress");
        // Two starts share one busy window owned by the form. The first stop keeps it open; the
        // second closes and disposes it.
        form.StartProgress();
        SpinningProgressForm first = spinner();
        Assert.Same(form, first.Owner);
        form.StartProgress();
        Assert.Same(first, spinner());
        // TimeoutProgress writes its text into the open busy window's status label.
        form.TimeoutProgress("late");
        Assert.Equal("late", Ui.Find<Label>(first, "_lblProgressStatus").Text);
        form.StopProgress();
        Assert.Same(first, spinner());
        form.StopProgress();
        Assert.Null(spinner());
        Assert.True(first.IsDisposed);

        // A stop or decrease with nothing running leaves iCountSpinning at 0, not below it.
        form.StopProgress();
        form.DecreaseSpinningCounter();
        Assert.Equal(0, Ui.Field<int>(form, "iCountSpinning"));

        // While the form is hidden, StartProgress opens no busy window and does not count.
        form.Hide();
        form.StartProgress();
        Assert.Null(spinner());
        Assert.Equal(0, Ui.Field<int>(form, "iCountSpinning"));
      });
    }
  }
}
