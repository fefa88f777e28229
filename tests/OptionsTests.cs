/*
 * Drives the options and groups dialogs through their named controls, using options.xml in a reset
 * shared folder as both input and output. Each test writes the file with Start, built from Config,
 * Group, Log and Logs, then opens a form inside Ui.Run. It acts on controls found with Ui.Find or
 * Ui.Field and checks either grid cells or what a new DRASAFENOptions reads back after OK. Actions
 * that raise message boxes go through Ui.Answering, whose returned strings are compared with the
 * form's own language strings from Text. Modal dialogs are worked from a timer that acts once the
 * dialog is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.Dialogs.Options;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  public class OptionsTests
  {
    /// <summary>
    /// Attribute text that Group puts on every group element; the refused-value cases expect
    /// satLimit 4 and elevCutoff 0 to come back as "4" and "0".
    /// </summary>
    private const string GroupAttributes = " posType=\"\" posLatitude=\"0.0\" posLongitude=\"0.0\" posHeight=\"0.0\" survey=\"STATIC\" includeSiteInfo=\"0\" siteName=\"\" siteNumber=\"\" antHeight=\"0.0\" antNumber=\"\" antModel=\"\" elevCutoff=\"0\" satLimit=\"4\" dgpsTxID=\"ANY\"";

    /// <summary>
    /// Ten port names; Logs uses two entries per port (ASCII, then BINARY), so 20 logs cover each
    /// port once per format.
    /// </summary>
    private static readonly string[] Ports = { "NO_PORTS", "THISPORT", "COM1", "COM2", "COM3", "AUX", "USB1", "USB2", "USB3", "FILE" };

    /// <summary>
    /// A fresh shared folder whose options.xml holds these configurations and groups.
    /// </summary>
    private static string Start(string body = "")
    {
      string folder = SharedFolder.Reset();
      File.WriteAllText(folder + "options.xml", "<?xml version=\"1.0\"?><drasafen xmlns=\"welterex:drasafen\"><options><preferences><language>english</language></preferences>" + body + "</options></drasafen>");
      return folder;
    }

    /// <summary>
    /// The loop turns each "tag&gt;value" into an element, taking the closing tag from the text
    /// before '&gt;': "baudRate&gt;9600" becomes &lt;baudRate&gt;9600&lt;/baudRate&gt;.
    /// </summary>
    private static string Config(string name, string type, string port)
    {
      string xml = "<configuration><name>" + name + "</name><type>" + type + "</type><port>" + port + "</port>";
      foreach (string item in new[] { "baudRate>9600", "readOnly>0", "passive>0", "hardwareHandshaking>1", "playbackFile>a.gps", "loopPlayback>0", "playbackSpeed>50", "maxMessageSpacing>3", "ipAddress>10.1.1.1", "ipPort>3000", "ipProtocol>UDP" })
        xml += "<" + item + "</" + item.Split('>')[0] + ">";
      return xml + "</configuration>";
    }

    private static string Group(string name, string logs = "")
    {
      return "<group name=\"" + name + "\"" + GroupAttributes + ">" + logs + "</group>";
    }

    /// <summary>
    /// With only a name this gives an ONTIME log at period 1 on COM1 in ASCII.
    /// </summary>
    private static string Log(string name, string trigger = "ONTIME", string period = "1", string port = "COM1", string format = "ASCII")
    {
      return "<log name=\"" + name + "\" port=\"" + port + "\" format=\"" + format + "\" trigger=\"" + trigger + "\" period=\"" + period + "\"/>";
    }

    /// <summary>
    /// count logs with distinct name, port and format: ALMANAC first, then POSITION.
    /// </summary>
    private static string Logs(int count)
    {
      string xml = "";
      // Index 0 is NO_PORTS ASCII, 1 is NO_PORTS BINARY, 19 is FILE BINARY; index 20 restarts the
      // ports for POSITION, so Logs(30) is 20 ALMANAC and 10 POSITION logs with no name, port and
      // format repeated.
      for (int i = 0; i < count; i++)
        xml += i < 20 ? Log("ALMANAC", "ONCHANGED", "", Ports[i / 2], i % 2 == 0 ? "ASCII" : "BINARY") : Log("POSITION", "ONTIME", "1", Ports[(i - 20) / 2], i % 2 == 0 ? "ASCII" : "BINARY");
      return xml;
    }

    private static T Show<T>(T form) where T : Form
    {
      // Shown without blocking, then Ui.Pump(200) runs before the test reads the form's controls.
      form.Show();
      Ui.Pump(200);
      return form;
    }

    /// <summary>
    /// Runs show, which opens a modal dialog, while act plays the user in that dialog.
    /// </summary>
    private static T Modal<T>(Func<T> show, Action<Form> act)
    {
      // show() blocks until the modal dialog closes, so act runs from this Windows Forms timer,
      // whose Tick fires on the same thread inside the dialog's message loop.
      Exception failure = null;
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) =>
      {
        // The timer polls every 100 ms until a visible DRASAFENForm is open; act receives the
        // first one found.
        Form form = Ui.OpenForms().Find(f => f is DRASAFENForm && f.Visible);
        if (form == null)
          return;
        // Stopped before act so a later tick, for example while act's message boxes pump messages,
        // cannot run act a second time.
        timer.Stop();
        // When act throws, the dialog is closed so show() can return and the failure can be
        // rethrown; when act succeeds it must close the dialog itself, as every caller does with
        // OK or Cancel.
        try { act(form); }
        catch (Exception ex) { failure = ex; form.Close(); }
      };
      timer.Start();
      T result = show();
      // Rethrown on the test thread with the original as inner exception, keeping the assertion
      // message at the top.
      if (failure != null)
        throw new Exception(failure.Message, failure);
      return result;
    }

    private static string Text(Form form, string key)
    {
      // Expected message texts are read from the form's Language, so the checks follow whatever
      // language the form loaded.
      return ((DRASAFENForm)form).Language.GetString(key);
    }

    private static void Click(Control owner, string button, string answer = "Yes")
    {
      // The answer goes to any message box the click raises; the default "Yes" confirms prompts
      // such as removal.
      Ui.Answering(answer, () => Ui.Field<ToolStripButton>(owner, button).PerformClick());
    }

    /// <summary>
    /// Types the name into the first cell of that row and ends the edit; returns the messages.
    /// </summary>
    private static List<string> Rename(Form form, string grid, int row, string name)
    {
      Select(form, grid, row);
      DataGridView view = Ui.Find<DataGridView>(form, grid);
      view.BeginEdit(true);
      view.EditingControl.Text = name;
      // Ending the edit runs the name check; the messages shown are returned, so an empty list
      // means the name was accepted.
      return Ui.Answering("OK", () => view.EndEdit());
    }

    /// <summary>
    /// Renaming that row to an empty, too long, non-word or taken name is refused with its
    /// message, and the row keeps its name.
    /// </summary>
    private static void RefusesBadNames(Form form, string grid, int row, string kind, string taken)
    {
      string name = Names(form, grid)[row];
      // "" is empty, "THIRTEEN_CHAR" is 13 characters, "A-1" holds a hyphen; callers pass a taken
      // name differing only in case ("config" against CONFIG), so the taken check ignores case.
      foreach (string bad in new[] { "", "THIRTEEN_CHAR", "A-1" })
        Assert.Equal(new[] { Text(form, "MB_" + kind + "NotValid_Message") }, Rename(form, grid, row, bad));
      Assert.Equal(new[] { Text(form, "MB_" + kind + "AlreadyTaken_Message") }, Rename(form, grid, row, taken));
      // After each refusal the row must still carry its old name.
      Assert.Equal(name, Names(form, grid)[row]);
    }

    private static List<string> Names(Form form, string grid)
    {
      List<string> names = new List<string>();
      foreach (DataGridViewRow row in Ui.Find<DataGridView>(form, grid).Rows)
        names.Add(Convert.ToString(row.Cells[0].Value));
      return names;
    }

    private static List<string> Cells(Form form, int row)
    {
      List<string> cells = new List<string>();
      // Cell order in the logs grid, as the asserts use it: name, port, format, trigger, period.
      foreach (DataGridViewCell cell in Ui.Find<DataGridView>(form, "_dgvLogs").Rows[row].Cells)
        cells.Add(Convert.ToString(cell.Value));
      return cells;
    }

    private static List<string> Set(Form form, string combo, object item, string answer = "Yes")
    {
      // Selecting an item may raise message boxes; their texts are returned with the given answer
      // applied.
      return Ui.Answering(answer, () => Ui.Find<ComboBox>(form, combo).SelectedItem = item);
    }

    private static string Items(Form form, string combo)
    {
      List<string> items = new List<string>();
      foreach (object item in Ui.Find<ComboBox>(form, combo).Items)
        items.Add(item.ToString());
      // Joined with "|" so a whole list is compared as one string.
      return string.Join("|", items);
    }

    private static void Select(Form form, string grid, int row)
    {
      DataGridView view = Ui.Find<DataGridView>(form, grid);
      // Moving the current cell is how the tests switch group or log, as a click on that row
      // would.
      view.CurrentCell = view.Rows[row].Cells[0];
    }

    private static List<XmlObject> LogsSaved(int group = 0)
    {
      // A fresh DRASAFENOptions is built each call, so it shows what the last OK saved.
      return ((XmlGroup)new DRASAFENOptions().Groups[group]).Logs;
    }

    [Fact]
    public void ShowDialogReturnsTrueForOkOnly()
    {
      // No options.xml is written, so there are no configurations before the dialog opens.
      SharedFolder.Reset();
      Ui.Run(() =>
      {
        NOptions options = new NOptions();
        options.Initialize("COM1;COM2");
        // The dialog asks to create a configuration; Cancel returns false and saves nothing.
        Assert.False(Modal(() => options.ShowDialog("_tpConfigurations", "", "createConfig"), f => Ui.Find<Button>(f, "_btnCancel").PerformClick()));
        Assert.Empty(new DRASAFENOptions().Configurations);
        // OK returns true and saves the new configuration under the name CONFIG.
        Assert.True(Modal(() => options.ShowDialog("_tpConfigurations", "", "createConfig"), f => Ui.Find<Button>(f, "_btnOK").PerformClick()));
        Assert.Equal("CONFIG", new DRASAFENOptions().Configurations[0].Get("name"));
      });
    }

    [Fact]
    public void DialogOpensOnTheTabAndItemAsked()
    {
      Start(Config("ROVER", "File", "COM2") + Config("BASE", "Serial", "COM2"));
      Ui.Run(() =>
      {
        NOptions options = new NOptions();
        // The trailing ";" gives an empty last entry in the port list.
        options.Initialize("COM1;COM2;");
        string open(string tab, string item)
        {
          // seen holds the tab, the configuration names, the current row, the device type and the
          // baud rate, separated by spaces.
          string seen = null;
          Modal(() => options.ShowDialog(tab, "", item), f =>
          {
            DataGridView grid = Ui.Find<DataGridView>(f, "_dgvConfigurations");
            seen = Ui.Find<TabControl>(f, "_tcMain").SelectedTab.Name + " " + string.Join(",", Names(f, "_dgvConfigurations")) + " " + grid.CurrentCell?.RowIndex
              + " " + Ui.Find<ComboBox>(f, "_cmbDeviceType").SelectedValue + " " + Ui.Find<ComboBox>(f, "_cmbBaudRate").SelectedItem;
            Ui.Find<Button>(f, "_btnCancel").PerformClick();
          });
          return seen;
        }
        // With no tab given, Preferences opens and the item is not selected, so row, type and baud
        // come out empty and leave three trailing spaces.
        Assert.Equal("_tpPreferences ROVER,BASE   ", open("", "BASE"));
        Assert.Equal("_tpConfigurations ROVER,BASE 0 File 9600", open("_tpConfigurations", ""));
        Assert.Equal("_tpConfigurations ROVER,BASE 1 Serial 9600", open("_tpConfigurations", "BASE"));
        // createConfig appends CONFIG as row 2 with Serial and 115200.
        Assert.Equal("_tpConfigurations ROVER,BASE,CONFIG 2 Serial 115200", open("_tpConfigurations", "createConfig"));
      });
    }

    [Fact]
    public void LanguageIsKeptWithOkAndDroppedWithCancel()
    {
      string folder = Start();
      Ui.Run(() =>
      {
        OptionsForm form = Show(new OptionsForm("", "_tpGeneral", "", "COM1"));
        ComboBox language = Ui.Find<ComboBox>(form, "_cmbLanguage");
        Assert.Equal("English|Español (beta)|Português (beta)", Items(form, "_cmbLanguage"));
        Assert.Equal(0, language.SelectedIndex);
        // Index 2 is the third item, Português, stored as "portuguese".
        language.SelectedIndex = 2;
        Ui.Find<Button>(form, "_btnOK").PerformClick();
        Assert.Equal("portuguese", new DRASAFENOptions().Preferences.Get("language"));

        form = Show(new OptionsForm("", "", "", "COM1"));
        language = Ui.Find<ComboBox>(form, "_cmbLanguage");
        Assert.Equal(2, language.SelectedIndex);
        // Changing the language and cancelling must leave the saved value as it was.
        language.SelectedIndex = 1;
        Ui.Find<Button>(form, "_btnCancel").PerformClick();
        Assert.Equal("portuguese", new DRASAFENOptions().Preferences.Get("language"));

        // An unknown stored language matches no item, so nothing is selected, and OK leaves the
        // stored value untouched.
        File.WriteAllText(folder + "options.xml", File.ReadAllText(folder + "options.xml").Replace("portuguese", "klingon"));
        form = Show(new OptionsForm("", "", "", "COM1"));
        Assert.Equal(-1, Ui.Find<ComboBox>(form, "_cmbLanguage").SelectedIndex);
        Ui.Find<Button>(form, "_btnOK").PerformClick();
        Assert.Equal("klingon", new DRASAFENOptions().Preferences.Get("language"));
      });
    }

    [Fact]
    public void ConfigurationsAreCreatedDuplicatedRemovedAndRenamed()
    {
      Start();
      Ui.Run(() =>
      {
        OptionsForm form = Show(new OptionsForm("_tpConfigurations", "", "createConfig", "COM1"));
        ConfigurationsControl section = Ui.Field<ConfigurationsControl>(form, "_configurationsSection");
        // Duplicating CONFIG needs a free name and gets CONFIG2.
        Click(section, "_btnDuplicateConfig");
        Assert.Equal(new[] { "CONFIG", "CONFIG2" }, Names(form, "_dgvConfigurations"));
        RefusesBadNames(form, "_dgvConfigurations", 1, "Configuration", "config");
        Assert.Empty(Rename(form, "_dgvConfigurations", 1, "ROVER_1"));
        // The added configuration takes CONFIG2, which the rename had freed, and appears below
        // ROVER_1.
        Click(section, "_btnAddConfig");
        Assert.Equal(new[] { "CONFIG", "ROVER_1", "CONFIG2" }, Names(form, "_dgvConfigurations"));
        // "No" keeps the list; the next "Yes" removes the current row, which is the just-added
        // CONFIG2, and removing row 0 then leaves only ROVER_1.
        Click(section, "_btnRemoveConfig", "No");
        Click(section, "_btnRemoveConfig");
        Select(form, "_dgvConfigurations", 0);
        Click(section, "_btnRemoveConfig");
        Ui.Find<Button>(form, "_btnOK").PerformClick();
        XmlConfigurations saved = new DRASAFENOptions().Configurations;
        Assert.Equal("ROVER_1", Assert.Single(saved).Get("name"));
      });
    }

    [Fact]
    public void ConnectionSettingsAreSaved()
    {
      Start();
      Ui.Run(() =>
      {
        OptionsForm form = Show(new OptionsForm("_tpConfigurations", "", "createConfig", "COM1;COM2;"));
        // The trailing ";" adds no empty item to the port list.
        Assert.Equal("COM1|COM2", Items(form, "_cmbPCPort"));
        Ui.Find<ComboBox>(form, "_cmbPCPort").SelectedItem = "COM2";
        Ui.Find<ComboBox>(form, "_cmbBaudRate").SelectedItem = "9600";
        Ui.Find<CheckBox>(form, "_cbPassive").Checked = true;
        Ui.Find<CheckBox>(form, "_cbReadOnly").Checked = true;
        Ui.Find<TextBox>(form, "_txtPlaybackFile").Text = "/data/run.gps";
        Ui.Find<CheckBox>(form, "_cbLoopPlayback").Checked = true;
        Ui.Find<NumericUpDown>(form, "_sbPlaybackSpeed").Value = 25;
        Ui.Find<TextBox>(form, "_txtIPAddress").Text = "10.0.0.5";
        Ui.Find<ComboBox>(form, "_cmbIPPort").SelectedValue = "10001";
        Ui.Find<ComboBox>(form, "_cmbDeviceType").SelectedValue = "Network";
        // Choosing Network moves the network settings line to this position.
        Assert.Equal(new System.Drawing.Point(117, 87), Ui.Find<GroupLine>(form, "_glNetworkSettings").Location);
        Ui.Find<Button>(form, "_btnOK").PerformClick();
        XmlObject saved = new DRASAFENOptions().Configurations[0];
        // ipProtocol was never set yet is saved as TCP; ConfigurationRules shows that port 10001
        // forces TCP.
        Assert.Equal("Network COM2 9600 1 1 /data/run.gps 1 25 10.0.0.5 10001 TCP", string.Join(" ", Array.ConvertAll(new[] { "type", "port", "baudRate", "passive", "readOnly", "playbackFile", "loopPlayback", "playbackSpeed", "ipAddress", "ipPort", "ipProtocol" }, k => saved.Get(k))));
      });
    }

    [Fact]
    public void GroupsAreCreatedDuplicatedRemovedAndRenamedThenSavedWithOk()
    {
      Start(Group("G1", Log("POSITION")) + Group("G2"));
      Ui.Run(() =>
      {
        // The group added before Cancel must not reach the file.
        Assert.Equal(DialogResult.Cancel, Modal(() => new GroupsForm("", "COM1;", false).ShowDialog(), f =>
        {
          Click(Ui.Field<GroupsControl>(f, "_groupsControl"), "_btnAddGroup");
          Ui.Find<Button>(f, "_btnCancel").PerformClick();
        }));
        GroupsForm closed = Show(new GroupsForm("", "COM1;", false));
        Click(Ui.Field<GroupsControl>(closed, "_groupsControl"), "_btnAddGroup");
        // Closing a shown, non-modal form without OK disposes it and keeps the two stored groups.
        closed.Close();
        Assert.True(closed.IsDisposed);
        Assert.Equal(2, new DRASAFENOptions().Groups.Count);
        // Passing "G2" opens the dialog with G2, row 1, current.
        Assert.Equal(DialogResult.OK, Modal(() => new GroupsForm("G2", "COM1;", false).ShowDialog(), f =>
        {
          Assert.Equal(1, Ui.Find<DataGridView>(f, "_dgvGroups").CurrentCell.RowIndex);
          GroupsControl groups = Ui.Field<GroupsControl>(f, "_groupsControl");
          Click(groups, "_btnAddGroup");
          // The added group is row 2; the taken check is tried with "g1" against G1.
          RefusesBadNames(f, "_dgvGroups", 2, "Group", "g1");
          Assert.Empty(Rename(f, "_dgvGroups", 2, "G3"));
          // Duplicating G3 gives a copy named GROUP.
          Click(groups, "_btnDuplicateGroup");
          Assert.Equal(new[] { "G1", "G2", "G3", "GROUP" }, Names(f, "_dgvGroups"));
          // G2 is removed only after "No" has first been answered and the list kept.
          Select(f, "_dgvGroups", 1);
          Click(groups, "_btnRemoveGroup", "No");
          Click(groups, "_btnRemoveGroup");
          Ui.Find<Button>(f, "_btnOK").PerformClick();
        }));
        XmlGroups saved = new DRASAFENOptions().Groups;
        Assert.Equal(new[] { "G1", "G3", "GROUP" }, saved.ConvertAll(g => g.Get("name")));
        // G1's POSITION log survives the edits to other groups.
        Assert.Equal("POSITION", ((XmlGroup)saved[0]).Logs[0].Get("name"));
      });
    }

    [Fact]
    public void GroupEditIsSavedWithOk()
    {
      Start(Group("G1"));
      Ui.Run(() =>
      {
        GroupsForm form = Show(new GroupsForm("G1", "COM1;", false));
        Ui.Find<Button>(form, "_btnAddLog").PerformClick();
        Set(form, "_cmbLogName", "POSITION");
        Set(form, "_cmbLogPeriod", "0.5");
        Ui.Find<RadioButton>(form, "_rbFixedKnownPosition").Checked = true;
        Ui.Find<TextBox>(form, "_txtPositionLatitude").Text = "51.5";
        Ui.Find<TextBox>(form, "_txtPositionLongitude").Text = "-114.25";
        Ui.Find<TextBox>(form, "_txtPositionMSLHeight").Text = "1048";
        Ui.Find<CheckBox>(form, "_cbAutoLogSite").Checked = false;
        Ui.Find<CheckBox>(form, "_cbIncludeSiteInfo").Checked = true;
        Ui.Find<TextBox>(form, "_txtSiteName").Text = "HILL";
        Ui.Find<ComboBox>(form, "_cmbAntennaModel").Text = "ANT002";
        Ui.Find<TextBox>(form, "_txtMinimumSatellites").Text = "6";
        // Tab index 3 holds the interfaces and ports grids; adding defaults asks a question
        // answered "Yes".
        Ui.Find<TabControl>(form, "_tcGroups").SelectedIndex = 3;
        Ui.Answering("Yes", () => Ui.Find<Button>(form, "_btnInterfacesAddDefaults").PerformClick());
        Ui.Find<DataGridView>(form, "_dgvInterfaces").Rows[0].Cells[1].Value = "RTCM";
        Ui.Find<TextBox>(form, "_txtDGPSTxId").Text = "12";
        // Row 1 is COM2; its third cell is the baud rate saved as 9600.
        Ui.Find<DataGridView>(form, "_dgvPorts").Rows[1].Cells[2].Value = "9600";
        Ui.Find<Button>(form, "_btnOK").PerformClick();

        XmlGroup group = (XmlGroup)new DRASAFENOptions().Groups[0];
        Assert.Equal("POSITION COM1 ASCII ONTIME 0.5", string.Join(" ", Array.ConvertAll(new[] { "name", "port", "format", "trigger", "period" }, k => group.Logs[0].Get(k))));
        Assert.Equal("FIX 51.5 -114.25 1048 KINEMATIC 1 HILL ANT002 6 12", string.Join(" ", Array.ConvertAll(new[] { "posType", "posLatitude", "posLongitude", "posHeight", "survey", "includeSiteInfo", "siteName", "antModel", "satLimit", "dgpsTxID" }, k => group.Get(k))));
        // The defaults give COM1, COM2 and AUX; COM1 takes the RTCM type set above, the others
        // keep WELTEREX, and only COM2 has a non-zero baud rate.
        Assert.Equal("COM1 RTCM 0|COM2 WELTEREX 9600|AUX WELTEREX 0", string.Join("|", group.Ports.ConvertAll(p => p.Get("name") + " " + p.Get("txType") + " " + p.Get("baudRate"))));
      });
    }

    [Fact]
    public void F1SendsTheHelpTopicOfTheCurrentTab()
    {
      Start(Group("G1"));
      using (MainProgram main = new MainProgram(c => ""))
      {
        Ui.Run(() =>
        {
          KeyEventArgs f1 = new KeyEventArgs(Keys.F1);
          OptionsForm options = Show(new OptionsForm("", "", "", "COM1"));
          // Ui.Call invokes the protected OnKeyDown as a key press would.
          Ui.Call(options, "OnKeyDown", f1);
          Ui.Find<TabControl>(options, "_tcMain").SelectedIndex = 1;
          Ui.Call(options, "OnKeyDown", f1);
          GroupsForm groups = Show(new GroupsForm("", "COM1", false));
          Ui.Call(groups, "OnKeyDown", f1);
          Ui.Find<TabControl>(groups, "_tcGroups").SelectedIndex = 2;
          Ui.Call(groups, "OnKeyDown", f1);
          // Waits for all four F1 presses, each of which sends one help request.
          List<XmlCommand> help = main.WaitFor("help", 4);
          // The topic comes from the selected tab of each form, so the same key gives different
          // topics after the tab changes.
          Assert.Equal(new[] { "OPTION_DIALOG_PREFERENCES", "OPTION_DIALOG_CONFIGURATIONS", "EDIT_DL_GROUPS_DIALOG", "GROUP_SITE_TAB" }, help.ConvertAll(c => c.Params.GetItem("value")));
        });
      }
    }

    [Fact]
    public void GroupsTakeAtMost30LogsAnd15WithAnInsLog()
    {
      // Three groups: 30 logs; 14 logs plus INSATTITUDE, so 15 with an INS log; and 16 logs.
      Start(Group("G30", Logs(30)) + Group("INS15", Logs(14) + Log("INSATTITUDE")) + Group("G16", Logs(16)));
      Ui.Run(() =>
      {
        GroupsForm form = Show(new GroupsForm("", "COM1", false));
        DataGridView logs = Ui.Find<DataGridView>(form, "_dgvLogs");
        Button add = Ui.Find<Button>(form, "_btnAddLog");
        // A group already at 30 logs refuses another, and the row count stays 30.
        Assert.Equal(new[] { Text(form, "MB_MaxLogsAllowed_Message") }, Ui.Answering("OK", add.PerformClick));
        Assert.Equal(30, logs.RowCount);
        Select(form, "_dgvGroups", 1);
        // A group holding an INS log stops at 15 logs.
        Assert.Equal(new[] { Text(form, "MB_MaxLogsAllowed_Message") }, Ui.Answering("OK", add.PerformClick));
        Assert.Equal(15, logs.RowCount);
        Select(form, "_dgvGroups", 2);
        // G16 has 16 logs, so turning one into an INS log would exceed 15; the change is refused
        // and the log stays ALMANAC.
        Assert.Equal(new[] { Text(form, "MB_MaxLogsAllowedOnChange_Message") }, Set(form, "_cmbLogName", "INSATTITUDE", "OK"));
        Assert.Equal("ALMANAC", Cells(form, 0)[0]);
        // Without an INS log the 17th log is accepted with no message.
        Assert.Empty(Ui.Answering("OK", add.PerformClick));
        Assert.Equal(17, logs.RowCount);
        // With no group selected there is nothing to add to.
        Ui.Find<DataGridView>(form, "_dgvGroups").ClearSelection();
        add.PerformClick();
        Assert.False(add.Enabled);
      });
    }

    [Fact]
    public void DuplicateLogEntriesAreMovedToAFreePortOrFormat()
    {
      // The two logs are ALMANAC in ASCII on COM1 and on NO_PORTS.
      Start(Group("G", Log("ALMANAC", "ONCHANGED", "") + Log("ALMANAC", "ONCHANGED", "", "NO_PORTS")));
      Ui.Run(() =>
      {
        GroupsForm form = Show(new GroupsForm("", "COM1", false));
        Ui.Find<Button>(form, "_btnAddLog").PerformClick();
        // The new row gets ALMANAC on NO_PORTS in BINARY, a combination neither log uses; its
        // period cell is empty because the trigger is ONCHANGED.
        Assert.Equal("ALMANAC|NO_PORTS|BINARY|ONCHANGED|", string.Join("|", Cells(form, 2)));
        // ASCII on NO_PORTS is taken by row 1, so the change is refused and the row keeps BINARY.
        Assert.Equal(new[] { Text(form, "MB_DoubleEntry_Message") }, Set(form, "_cmbLogFormat", "ASCII", "OK"));
        Assert.Equal("ALMANAC|NO_PORTS|BINARY|ONCHANGED|", string.Join("|", Cells(form, 2)));
        Ui.Find<Button>(form, "_btnOK").PerformClick();
        Assert.Equal("NO_PORTS BINARY", LogsSaved()[2].Get("port") + " " + LogsSaved()[2].Get("format"));
      });
    }

    [Fact]
    public void PeriodListsFollowTheLogAndTheOtherLogs()
    {
      Start(Group("INS", Log("POSITION") + Log("INSATTITUDE")) + Group("RAW", Log("RAWMEAS", "ONTIME", "0.02", "COM1", "BINARY") + Log("PVTSOL", "ONTIME", "1", "COM2")));
      Ui.Run(() =>
      {
        // Periods from 0.05, that is 20 Hz, up to 60.
        const string hz20 = "0.05|0.1|0.2|0.25|0.5|1|2|3|5|10|15|20|30|60";
        GroupsForm form = Show(new GroupsForm("", "COM1", false));
        // In the INS group the POSITION log's list starts at 0.2, so GPS logs beside an INS log go
        // no faster than 5 Hz.
        Assert.Equal("0.2|0.25|0.5|1|2|3|5|10|15|20|30|60", Items(form, "_cmbLogPeriod"));
        Select(form, "_dgvLogs", 1);
        Assert.Equal(hz20, Items(form, "_cmbLogPeriod"));
        Select(form, "_dgvGroups", 1);
        // In the RAW group the RAWMEAS log, at 0.02, is also offered 0.01 and 0.02.
        Assert.Equal("0.01|0.02|" + hz20, Items(form, "_cmbLogPeriod"));
        Select(form, "_dgvLogs", 1);
        // PVTSOL gets only the 20 Hz list while RAWMEAS runs at 0.02.
        Assert.Equal(hz20, Items(form, "_cmbLogPeriod"));
        Select(form, "_dgvLogs", 0);
        Set(form, "_cmbLogPeriod", "1");
        Select(form, "_dgvLogs", 1);
        // With RAWMEAS back at 1, PVTSOL is also offered 0.02 but not 0.01.
        Assert.Equal("0.02|" + hz20, Items(form, "_cmbLogPeriod"));
        // ONCE gives no message, disables the period and blanks the log's period cell.
        Assert.Empty(Set(form, "_cmbLogTrigger", "ONCE"));
        Assert.False(Ui.Find<ComboBox>(form, "_cmbLogPeriod").Enabled);
        Assert.Equal("", Cells(form, 1)[4]);
      });
    }

    [Fact]
    public void FastRawAndPvtLogsAreLimited()
    {
      // RAWMEAS is ASCII at 1 on COM1; PVTSOL is at 0.02 on COM2.
      string raw = Log("RAWMEAS"), pvt = Log("PVTSOL", "ONTIME", "0.02", "COM2");
      Start(Group("NO", raw + pvt) + Group("YES", raw + pvt) + Group("PVT", Log("RAWMEAS", "ONTIME", "1", "COM1", "BINARY") + Log("PVTSOL", "ONTIME", "0.04", "COM2") + Log("PVTSOL", "ONCHANGED", "", "COM3")));
      Ui.Run(() =>
      {
        GroupsForm form = Show(new GroupsForm("", "COM1", false));
        // Asking for 0.02 in group NO raises two messages answered "No"; RAWMEAS ends as BINARY at
        // 0.05.
        Assert.Equal(new[] { Text(form, "MB_PvtRawBinaryRate_Message"), Text(form, "MB_PvtRawThrottleBack_Message") }, Set(form, "_cmbLogPeriod", "0.02", "No"));
        Assert.Equal("RAWMEAS|COM1|BINARY|ONTIME|0.05", string.Join("|", Cells(form, 0)));
        Select(form, "_dgvGroups", 1);
        // In group YES one message answered "Yes" keeps ASCII and still ends at 0.05.
        Assert.Equal(new[] { Text(form, "MB_PvtRawBinaryRate_Message") }, Set(form, "_cmbLogPeriod", "0.02"));
        Assert.Equal("RAWMEAS|COM1|ASCII|ONTIME|0.05", string.Join("|", Cells(form, 0)));
        Select(form, "_dgvGroups", 2);
        // In group PVT, RAWMEAS at 0.01 raises one message; the ONTIME PVTSOL at 0.04 becomes 0.05
        // and the ONCHANGED PVTSOL keeps an empty period.
        Assert.Equal(new[] { Text(form, "MB_PvtRawRate20Hz_Message") }, Set(form, "_cmbLogPeriod", "0.01"));
        Assert.Equal("0.05", Cells(form, 1)[4]);
        Assert.Equal("", Cells(form, 2)[4]);
        Ui.Find<Button>(form, "_btnOK").PerformClick();
        Assert.Equal("0.01 0.05", LogsSaved(2)[0].Get("period") + " " + LogsSaved(2)[1].Get("period"));
      });
    }

    [Fact]
    public void AnInsLogSlowsTheGpsLogsTo5Hz()
    {
      Start(Group("G", Log("POSITION", "ONTIME", "0.05") + Log("ALMANAC", "ONCHANGED", "")));
      Ui.Run(() =>
      {
        GroupsForm form = Show(new GroupsForm("", "COM1", false));
        Select(form, "_dgvLogs", 1);
        // Declining the 5 Hz message leaves row 1 as ALMANAC and POSITION at 0.05.
        Assert.Equal(new[] { Text(form, "MB_ReduceTo5Hz_Message") }, Set(form, "_cmbLogName", "INSATTITUDE", "No"));
        Assert.Equal("ALMANAC 0.05", Cells(form, 1)[0] + " " + Cells(form, 0)[4]);
        // Accepting makes row 1 INSATTITUDE and slows POSITION to 0.2.
        Assert.Equal(new[] { Text(form, "MB_ReduceTo5Hz_Message") }, Set(form, "_cmbLogName", "INSATTITUDE"));
        Assert.Equal("INSATTITUDE 0.2", Cells(form, 1)[0] + " " + Cells(form, 0)[4]);
      });
    }

    [Fact]
    public void OutOfRangePositionAndSiteValuesAreRefused()
    {
      Start(Group("G"));
      Ui.Run(() =>
      {
        GroupsForm form = Show(new GroupsForm("", "COM1", false));
        string check(string box, string text)
        {
          // check sets the text, runs the protected OnValidating through Ui.Call, and returns the
          // message count and the text left, e.g. "1 0" for a refused latitude.
          Control control = Ui.Find<Control>(form, box);
          control.Text = text;
          int messages = Ui.Answering("OK", () => Ui.Call(control, "OnValidating", new CancelEventArgs())).Count;
          return messages + " " + control.Text;
        }
        // box, text typed, then the number of messages and the text kept
        string[][] cases = {
          new[] { "_txtPositionLatitude", "90.5", "1 0" },
          new[] { "_txtPositionLatitude", "-12.1234567891234", "0 -12.123456789" },
          new[] { "_txtPositionLongitude", "-360.1", "1 0" },
          new[] { "_txtPositionLongitude", "360", "0 360" },
          new[] { "_txtPositionMSLHeight", "-1001", "1 0" },
          new[] { "_txtPositionTime", "1.4", "1 5" },
          new[] { "_txtPositionHorizontal", "0.05", "1 5" },
          new[] { "_txtPositionVertical", "abc", "1 5" },
          new[] { "_txtPositionVertical", "", "0 5" },
          new[] { "_txtMinimumSatellites", "10", "1 4" },
          new[] { "_txtElevationMask", "91", "1 0" },
          new[] { "_cmbAntennaModel", "ANT-1", "1 " } };
        // Latitude 90.5 and longitude -360.1 are refused while 360 is kept; the long latitude is
        // cut to nine decimals without a message; an empty vertical gives no message and becomes
        // 5.
        foreach (string[] c in cases)
          Assert.Equal(c[2], check(c[0], c[1]));
        Ui.Find<TabControl>(form, "_tcGroups").SelectedIndex = 3;
        Ui.Answering("Yes", () => Ui.Find<Button>(form, "_btnInterfacesAddDefaults").PerformClick());
        // With RTCA as the receive type, a five-character id is refused and reset to ANY while
        // four characters are kept.
        Ui.Find<DataGridView>(form, "_dgvInterfaces").Rows[0].Cells[1].Value = "RTCA";
        Assert.Equal("1 ANY", check("_txtDGPSTxId", "AB12C"));
        Assert.Equal("0 AB12", check("_txtDGPSTxId", "AB12"));
        Ui.Find<DataGridView>(form, "_dgvInterfaces").Rows[0].Cells[1].Value = "CMR";
        // With CMR, "32" is refused and the id goes back to ANY.
        Assert.Equal("1 ANY", check("_txtDGPSTxId", "32"));
      });
    }

    [Fact]
    public void ConfigurationRules()
    {
      // A configuration with an empty name, and ROVER on COM9 with passive and read-only both set.
      Start("<configuration><name></name></configuration>" + Config("ROVER", "Serial", "COM9").Replace("<passive>0</passive>", "<passive>1</passive>").Replace("<readOnly>0</readOnly>", "<readOnly>1</readOnly>"));
      Ui.Run(() =>
      {
        // A port list holding only ";" has no port, so building the form throws.
        Exception error = Assert.Throws<Exception>(() => new OptionsForm("", "", "", ";"));
        Assert.StartsWith("No COM Port", error.Message);
        OptionsForm form = Show(new OptionsForm("_tpConfigurations", "", "ROVER", "COM1;COM2"));
        // The configuration with an empty name is not listed.
        Assert.Equal(new[] { "ROVER" }, Names(form, "_dgvConfigurations"));
        // COM9 is not among the offered ports, so COM1 is selected.
        Assert.Equal("COM1", Ui.Find<ComboBox>(form, "_cmbPCPort").SelectedItem);
        CheckBox readOnly = Ui.Find<CheckBox>(form, "_cbReadOnly");
        Assert.True(readOnly.Checked && readOnly.Enabled);
        Ui.Find<CheckBox>(form, "_cbPassive").Checked = false;
        // Read-only follows passive: clearing passive unchecks and disables it.
        Assert.False(readOnly.Checked || readOnly.Enabled);
        ComboBox protocol = Ui.Find<ComboBox>(form, "_cmbIPProtocol");
        Assert.Equal("UDP", protocol.SelectedValue);
        Ui.Find<ComboBox>(form, "_cmbIPPort").SelectedValue = "10001";
        // IP port 10001 forces TCP, disables the protocol choice and sets the device type label to
        // "(DL-V)".
        Assert.Equal("TCP False (DL-V)", protocol.SelectedValue + " " + protocol.Enabled + " " + Ui.Find<Label>(form, "laDeviceType").Text);
        Ui.Find<ComboBox>(form, "_cmbIPPort").SelectedValue = "3000";
        // Port 3000 enables the protocol choice again.
        Assert.True(protocol.Enabled);
      });
    }
  }
}
