/*
 * Exercises the data-logger explorer's Groups and Logs panels end to end. Each test builds the
 * real explorer form against a MainProgram fake whose replies come from a per-test dictionary
 * keyed by command name, clicks buttons as a user would, and then checks the XML commands the form
 * sent and the message boxes it raised. Explore sets up shared state, the fake and the device,
 * opens the chosen panel and hands a Dl helper to the test body. Answer, WithDialog and Select
 * drive message boxes, modal dialogs and grid selection, while LocalGroups stores groups in the
 * options that the panel shows as its local list; tests may rewrite replies mid-run, and the next
 * request picks them up.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRASAFEN.Dialogs;
using DRASAFEN.Dialogs.DLExplorer;
using DRASAFEN.Dialogs.Options;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  /// <summary>
  /// DL Explorer's Groups and Logs panels, through the real form, the test playing the main program.
  /// </summary>
  public class GroupsAndLogsTests
  {
    /// <summary>
    /// Device group list returned for getDLGroups. G1 holds one ALMANAC log and G2 one POSITION
    /// log, so tests can check that logs travel with a group when it is downloaded, renamed or
    /// edited.
    /// </summary>
    private const string Groups =
      "<group name=\"G1\"><log name=\"ALMANAC\" port=\"FILE\" trigger=\"ONCHANGED\"/></group>" +
      "<group name=\"G2\" satLimit=\"4\"><log name=\"POSITION\" port=\"COM1\" trigger=\"ONTIME\" period=\"1\"/></group>";
    /// <summary>
    /// File list returned for getDLFileList. Sizes 3072 and 1024 allow checks of KB formatting and
    /// of the 75/25 progress split. OPEN.PDC is open, with -1 for size, date and time, which the
    /// grid shows as blank and locked. debuglog.bin is typed Debug, and its size comes from
    /// getDLFileInfo instead.
    /// </summary>
    private const string Files =
      "<file filename=\"A.PDC\" sizeBytes=\"3072\" dateLastChange=\"20240102\" timeLastChange=\"030405\" isOpen=\"0\"/>" +
      "<file filename=\"B.PDC\" sizeBytes=\"1024\" dateLastChange=\"20240102\" timeLastChange=\"030405\" isOpen=\"0\"/>" +
      "<file filename=\"OPEN.PDC\" sizeBytes=\"-1\" dateLastChange=\"-1\" timeLastChange=\"-1\" isOpen=\"1\"/>" +
      "<file filename=\"debuglog.bin\" sizeBytes=\"10\" dateLastChange=\"20240102\" timeLastChange=\"030405\" isOpen=\"0\"/>";

    /// <summary>
    /// The explorer on one device with its panel shown, the main program's replies by command name.
    /// </summary>
    private sealed class Dl
    {
      /// <summary>
      /// Set by Explore from the explorer's private _form field once the explorer is shown; null
      /// before that.
      /// </summary>
      public DLExplorerForm Form;
      /// <summary>
      /// Set by the using statement in Explore, which disposes it after the body has run and the
      /// explorer has closed.
      /// </summary>
      public MainProgram Main;
      /// <summary>
      /// Read by the fake's handler on every request and changed by tests between clicks; commands
      /// with no entry get an empty reply.
      /// </summary>
      public readonly ConcurrentDictionary<string, string> Replies = new ConcurrentDictionary<string, string>();
      /// <summary>
      /// Milliseconds the main program takes to download each file.
      /// </summary>
      public int DownloadTime;

      /// <summary>
      /// Lookups go by control name through Ui.Find on the whole form, so they reach controls on
      /// whichever panel is shown.
      /// </summary>
      public T Find<T>(string name) where T : Control { return Ui.Find<T>(Form, name); }
      public DataGridView Grid(string name) { return Find<DataGridView>(name); }
      /// <summary>
      /// Resolves a resource key in the form's current language, so assertions on box texts compare
      /// against whatever language is loaded.
      /// </summary>
      public string Text(string key) { return Form.Language.GetString(key); }
      /// <summary>
      /// Every request the fake has received with this name, oldest first; Do relies on that order.
      /// </summary>
      public List<XmlCommand> Sent(string name) { return Main.Requests.FindAll(c => c.Get("name") == name); }

      /// <summary>
      /// Clicks the button and waits for the request it leads to (null: just lets it settle).
      /// </summary>
      public XmlCommand Click(string button, string expect = null)
      {
        return Do(() => Find<Button>(button).PerformClick(), expect);
      }

      /// <summary>
      /// Matching requests are counted first so that only one sent by this action counts. With two
      /// earlier getDLFileList requests, before is 2; the wait ends when a third arrives, and that
      /// one is returned as Sent(expect)[2].
      /// </summary>
      public XmlCommand Do(Action action, string expect)
      {
        int before = expect == null ? 0 : Sent(expect).Count;
        action();
        if (expect != null)
          Ui.WaitUntil(() => Sent(expect).Count > before, what: expect);
        // The extra 300 ms pump lets the form process the reply, re-enable buttons and refresh
        // grids before the test checks them.
        Ui.Pump(300);
        return expect == null ? null : Sent(expect)[before];
      }
    }

    /// <summary>
    /// Opens the explorer on the devices from the getDevices reply. It then switches to the given
    /// panel, waiting for getDLActiveGroup on the Groups panel and for getDLFileList on any other,
    /// before running body.
    /// </summary>
    private static void Explore(string panel, Action<Dl> body, Action<Dl> setup = null)
    {
      // Runs before setup, so groups that setup saves through LocalGroups are what the explorer
      // loads.
      SharedFolder.Reset();
      Dl dl = new Dl();
      // Defaults for every test. setup may replace any of them before the explorer starts, for
      // example to add a second device or to mark a group as running.
      dl.Replies["getDevices"] = "<info label=\"DL-1\" category=\"config\" rawpvt=\"False\"/>";
      dl.Replies["getDLGroups"] = Groups;
      dl.Replies["getDLActiveGroup"] = "<param value=\"\"/>";
      dl.Replies["getDLFileList"] = Files;
      dl.Replies["getDLFileInfo"] = "<fileInfo filename=\"debuglog.bin\" sizeBytes=\"5000000\"/>";
      dl.Replies["getPorts"] = "<param value=\"COM7;COM8\"/>";
      if (setup != null)
        setup(dl);
      // The handler looks up the reply by the command's name attribute. downloadDLFile first
      // sleeps for DownloadTime, so tests can watch the progress window and cancel while a
      // transfer is under way.
      using (dl.Main = new MainProgram(c =>
      {
        if (c.Get("name") == "downloadDLFile")
          Thread.Sleep(dl.DownloadTime);
        string r;
        return dl.Replies.TryGetValue(c.Get("name"), out r) ? r : "";
      }))
        Ui.Run(() =>
        {
          NDLExplorer explorer = new NDLExplorer();
          explorer.Show(0);
          dl.Form = Ui.Field<DLExplorerForm>(explorer, "_form");
          Ui.WaitUntil(() => dl.Form.GetCurrentDevice() != "", what: "the device");
          dl.Click(panel, panel == "_btnGroups" ? "getDLActiveGroup" : "getDLFileList");
          body(dl);
          // Closing inside Ui.Run ends the form before the using block disposes the fake main
          // program.
          explorer.Close();
        });
    }

    /// <summary>
    /// Answers every message box with Yes, or OK when it has no Yes; returns the texts shown, once
    /// each, sorted.
    /// </summary>
    private static List<string> Answer(Action action)
    {
      // Both Answering calls watch for message boxes while action runs: the inner one presses Yes,
      // and the outer one presses OK on boxes that have no Yes. The SortedSet drops repeated
      // texts, and an action that shows nothing gives an empty list, which tests use to assert
      // that input was accepted.
      List<string> yes = null;
      List<string> texts = Ui.Answering("OK", () => yes = Ui.Answering("Yes", action));
      texts.AddRange(yes);
      return new List<string>(new SortedSet<string>(texts));
    }

    /// <summary>
    /// Does the action while a dialog of type T, once shown, is handled by act (which returns true
    /// when done with it).
    /// </summary>
    private static void WithDialog<T>(Func<T, bool> act, Action action) where T : Form
    {
      // busy stops a tick from re-entering act while act itself pumps messages, as it does when it
      // calls Answer or clicks a button that shows another box. done stops act from running again
      // once it has finished.
      bool done = false, busy = false;
      Exception failure = null;
      // A Windows Forms timer ticks on the UI thread, so it keeps firing while action is blocked
      // in the dialog's modal loop and can reach the dialog from there.
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
      timer.Tick += (s, e) =>
      {
        if (busy || done) return;
        busy = true;
        foreach (Form form in Ui.OpenForms())
        {
          // Only a visible form of type T counts. The first one found is handed to act, and the
          // loop stops after it whatever act returns.
          if (!(form is T) || !form.Visible) continue;
          // act may return false while the dialog is still filling in; it is then called again on
          // the next tick.
          try { done = act((T)form); }
          catch (Exception ex) { failure = ex; done = true; form.Close(); }
          break;
        }
        busy = false;
      };
      timer.Start();
      // action may return before act has run, so the wait for done keeps the timer ticking until
      // it has.
      try { action(); Ui.WaitUntil(() => done, what: typeof(T).Name); }
      finally { timer.Stop(); timer.Dispose(); }
      if (failure != null)
        throw new Exception(failure.Message, failure);
    }

    private static void LocalGroups(params string[] groups)
    {
      // Builds fresh options, adds each XML fragment as a group read from its attributes, and
      // saves them. Both the Groups panel's local list and new DRASAFENOptions() read these
      // groups.
      DRASAFENOptions options = new DRASAFENOptions();
      foreach (string xml in groups)
      {
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.LoadXml(xml);
        options.Groups.Add(new XmlGroup(XmlObject.XmlObjectType.eAttributes, doc.DocumentElement));
      }
      options.Save();
    }

    /// <summary>
    /// The first row given becomes the current row, through its column 1 cell, before the rest are
    /// selected. Select(grid, 2, 0, 1) makes OPEN.PDC current, with A.PDC and B.PDC also selected.
    /// rows needs at least one entry.
    /// </summary>
    private static void Select(DataGridView grid, params int[] rows)
    {
      grid.ClearSelection();
      grid.CurrentCell = grid.Rows[rows[0]].Cells[1];
      foreach (int row in rows)
        grid.Rows[row].Selected = true;
    }

    // ---------------------------------------------------------------- Groups panel

    [Fact]
    public void GroupsListsLocalAndDeviceGroupsWithTheRunningOneMarked()
    {
      // LOCAL and FAST, saved by setup, head the local list and the device groups fill the grid.
      // G2 is reported as active, which disables Start and enables Stop.
      Explore("_btnGroups", dl =>
      {
        ListBox local = dl.Find<ListBox>("_lbLocalGroups");
        Assert.Equal(new object[] { "LOCAL", "FAST" }, new[] { local.Items[0], local.Items[1] });
        Assert.Equal(new[] { "G1", "G2" }, Ui.Column(dl.Grid("_dgvDLGroups"), "groupName"));
        Assert.Equal("DL-1", dl.Sent("getDLGroups")[0].Get("target"));
        // The active group name is read from the _strActiveGroup field of the grid's parent panel,
        // where the getDLActiveGroup reply ends up.
        Assert.Equal("G2", Ui.Field<string>(Ui.Find<Control>(dl.Form, "_dgvDLGroups").Parent, "_strActiveGroup"));
        Assert.False(dl.Find<Button>("_btnGroupStart").Enabled);
        Assert.True(dl.Find<Button>("_btnGroupStop").Enabled);
      }, setup: dl =>
      {
        LocalGroups("<group name=\"LOCAL\"/>", "<group name=\"FAST\"/>");
        dl.Replies["getDLActiveGroup"] = "<param value=\"G2\"/>";
      });
    }

    [Fact]
    public void UploadSendsTheSelectedLocalGroupsRenamedWhenTheDeviceHasTheName()
    {
      // Local G1 clashes with device G1, so it is expected to be uploaded as G12 with its ALMANAC
      // log, next to NEW, which keeps its name. Three getDLGroups requests in total show that the
      // device list was fetched again after the upload.
      Explore("_btnGroups", dl =>
      {
        ListBox local = dl.Find<ListBox>("_lbLocalGroups");
        local.SetSelected(1, true);
        XmlCommand add = null;
        Answer(() => add = dl.Click("_btnGroupUpload", "addDLGroups"));
        Assert.Equal("DL-1", add.Get("target"));
        Assert.Equal(new[] { "G12", "NEW" }, new[] { add.Groups[0].Get("name"), add.Groups[1].Get("name") });
        Assert.Equal("ALMANAC", ((XmlGroup)add.Groups[0]).Logs[0].Get("name"));
        Assert.Equal(3, dl.Sent("getDLGroups").Count);
      }, setup: dl => LocalGroups("<group name=\"G1\"><log name=\"ALMANAC\" port=\"COM1\" trigger=\"ONCHANGED\"/></group>", "<group name=\"NEW\"/>"));
    }

    [Fact]
    public void UploadOfAFastRawOrPvtLogIsRefusedOnADeviceWithoutRawPvtAndTheButtonsComeBack()
    {
      // FAST holds a RAWMEAS log at a 0.02 period, and DL-1 reports rawpvt False. The upload is
      // therefore refused with a message prefixed by the group's name, and no addDLGroups is sent.
      Explore("_btnGroups", dl =>
      {
        List<string> boxes = Answer(() => dl.Click("_btnGroupUpload"));
        Assert.Contains("FAST: " + dl.Text("MB_UploadGroupError_Message"), boxes);
        Assert.Empty(dl.Sent("addDLGroups"));
        // Every group button comes back on, Refresh included.
        Assert.True(dl.Find<Button>("_btnGroupRefresh").Enabled);
        Assert.True(dl.Find<Button>("_btnGroupUpload").Enabled);
        Assert.True(dl.Find<Button>("_btnGroupDelete").Enabled);
      }, setup: dl => LocalGroups("<group name=\"FAST\"><log name=\"RAWMEAS\" port=\"COM1\" trigger=\"ONTIME\" period=\"0.02\"/></group>"));
    }

    [Fact]
    public void DownloadCopiesTheSelectedDeviceGroupIntoOptions()
    {
      // Downloading G2 (row 1) saves it, with its POSITION log, as the first group in the options,
      // and the local list shows it.
      Explore("_btnGroups", dl =>
      {
        Select(dl.Grid("_dgvDLGroups"), 1);
        Answer(() => dl.Click("_btnGroupDownload"));
        XmlGroup group = (XmlGroup)new DRASAFENOptions().Groups[0];
        Assert.Equal("G2", group.Get("name"));
        Assert.Equal("POSITION", group.Logs[0].Get("name"));
        Assert.Equal("G2", dl.Find<ListBox>("_lbLocalGroups").Items[0]);
      });
    }

    [Fact]
    public void DeleteDeleteAllAndFactoryResetAreSentAfterTheirQuestion()
    {
      // Each of the three buttons first asks a question, which Answer answers with Yes. Delete
      // sends the selected G2 as its parameter, while the other two carry only the device target;
      // the five getDLGroups requests include the panel's first load.
      Explore("_btnGroups", dl =>
      {
        Select(dl.Grid("_dgvDLGroups"), 1);
        XmlCommand delete = null, clear = null, reset = null;
        List<string> boxes = Answer(() =>
        {
          delete = dl.Click("_btnGroupDelete", "deleteDLGroups");
          clear = dl.Click("_btnGroupDeleteAll", "clearDLGroups");
          reset = dl.Click("_btnGroupFactoryReset", "resetDLGroups");
        });
        Assert.All(new[] { "MB_DeleteGroup_Message", "MB_DeleteAllGroup_Message", "MB_GroupFactoryReset_Message" }, key => Assert.Contains(dl.Text(key), boxes));
        Assert.Equal("G2", delete.Params[0].Get("value"));
        Assert.Equal("DL-1", clear.Get("target"));
        Assert.Equal("DL-1", reset.Get("target"));
        Assert.Equal(5, dl.Sent("getDLGroups").Count);
      });
    }

    [Fact]
    public void RenameRefusesBadAndTakenNamesAndSendsTheGroupUnderItsNewName()
    {
      Explore("_btnGroups", dl =>
      {
        DataGridView grid = dl.Grid("_dgvDLGroups");
        // rename starts an edit of the current cell, types the name, and ends the edit with a
        // simulated left click on the grid, after which the form's verdict shows as boxes.
        Func<string, List<string>> rename = name => Answer(() =>
        {
          dl.Click("_btnGroupRename");
          grid.EditingControl.Text = name;
          Ui.Call(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
          Ui.Pump(200);
        });
        // Names are refused when empty, when 13 characters long, or when they hold a hyphen. g2 is
        // refused as taken although the device's group is G2, so the comparison ignores case.
        foreach (string bad in new[] { "", "ABCDEFGHIJKLM", "G-1" })
          Assert.Equal(new[] { dl.Text("MB_GroupNotValid_Message") }, rename(bad));
        Assert.Equal(new[] { dl.Text("MB_GroupAlreadyTaken_Message") }, rename("g2"));
        Assert.Empty(dl.Sent("deleteDLGroups"));
        // An accepted rename shows no box. It is carried out as a delete of G1 followed by an
        // addDLGroups of the same group under NEW_1, logs included; the add is awaited because it
        // can arrive after the delete.
        Assert.Empty(rename("NEW_1"));
        Assert.Equal("G1", dl.Sent("deleteDLGroups")[0].Params[0].Get("value"));
        XmlCommand add = dl.Main.WaitFor("addDLGroups")[0];
        Assert.Equal("NEW_1", add.Groups[0].Get("name"));
        Assert.Equal("ALMANAC", ((XmlGroup)add.Groups[0]).Logs[0].Get("name"));
      });
    }

    [Fact]
    public void ARefusedRenameKeepsTheNameThatDeleteSends()
    {
      // For a refused name, once invalid and once taken, the grid must go back to G1 and G2. A
      // later Delete on row 0 must still send G1.
      Explore("_btnGroups", dl =>
      {
        DataGridView grid = dl.Grid("_dgvDLGroups");
        foreach (string refused in new[] { "G-1", "G2" })
        {
          Select(grid, 0);
          Answer(() =>
          {
            dl.Click("_btnGroupRename");
            grid.EditingControl.Text = refused;
            // Here the edit is committed with EndEdit instead of a mouse click.
            grid.EndEdit();
          });
          Assert.Equal(new[] { "G1", "G2" }, Ui.Column(grid, "groupName"));
        }
        XmlCommand delete = null;
        Answer(() => delete = dl.Click("_btnGroupDelete", "deleteDLGroups"));
        Assert.Equal("G1", delete.Params[0].Get("value"));
      });
    }

    [Fact]
    public void EditOpensGroupFormAndSendsTheGroupBack()
    {
      // Edit opens GroupForm on G2. After the elevation mask is set to 10 and OK is pressed, the
      // group goes back to the device as a delete of G2 and an add carrying elevCutoff 10 and its
      // POSITION log.
      Explore("_btnGroups", dl =>
      {
        Select(dl.Grid("_dgvDLGroups"), 1);
        WithDialog<GroupForm>(form =>
        {
          Ui.Find<TextBox>(form, "_txtElevationMask").Text = "10";
          Ui.Find<Button>(form, "_btnOK").PerformClick();
          return true;
        }, () => dl.Click("_btnGroupEdit", "addDLGroups"));
        Assert.Equal("G2", dl.Sent("deleteDLGroups")[0].Params[0].Get("value"));
        XmlGroup group = (XmlGroup)dl.Sent("addDLGroups")[0].Groups[0];
        Assert.Equal(new[] { "G2", "10", "POSITION" }, new[] { group.Get("name"), group.Get("elevCutoff"), group.Logs[0].Get("name") });
      });
    }

    [Fact]
    public void ManageOpensGroupsFormWithTheMainProgramsPortsAndReloadsTheLocalGroups()
    {
      Explore("_btnGroups", dl =>
      {
        // Manage asks the main program, not the device, for its ports, since getPorts targets
        // DRASAFEN. Adding a group in GroupsForm and pressing OK saves a group named GROUP to the
        // options, which the local list then shows.
        WithDialog<GroupsForm>(form =>
        {
          // The add button is a ToolStripButton held in a private field of the embedded groups
          // control, so it is reached through Ui.Field rather than by control name.
          Ui.Field<ToolStripButton>(Ui.Field<Control>(form, "_groupsControl"), "_btnAddGroup").PerformClick();
          Ui.Find<Button>(form, "_btnOK").PerformClick();
          return true;
        }, () => dl.Click("_btnGroupManage", "getPorts"));
        Ui.Pump(300);
        Assert.Equal("DRASAFEN", dl.Sent("getPorts")[0].Get("target"));
        Assert.Equal("GROUP", new DRASAFENOptions().Groups[0].Get("name"));
        Assert.Equal("GROUP", dl.Find<ListBox>("_lbLocalGroups").Items[0]);
        Assert.True(dl.Find<Button>("_btnGroupRefresh").Enabled);
      });
    }

    [Fact]
    public void StartAsksForAnUnusedFileNameAndStopSendsAnEmptyGroup()
    {
      Explore("_btnGroups", dl =>
      {
        List<string> boxes = null;
        WithDialog<StartGroupForm>(form =>
        {
          // Typing "a" names A.PDC, which the file list already holds, so a box about an existing
          // file appears and the form stays open. mylogfile1 is then accepted and sent as
          // MYLOGFIL.PDC: upper-cased, cut to eight characters and given the .PDC extension.
          Ui.Find<ComboBox>(form, "_cmbStartGroupPort").Text = "COM2";
          Ui.Find<TextBox>(form, "_txtStartGroupFilename").Text = "a";
          boxes = Answer(() => Ui.Find<Button>(form, "_btnStartGroupStart").PerformClick());
          Assert.True(form.Visible);
          Ui.Find<TextBox>(form, "_txtStartGroupFilename").Text = "mylogfile1";
          Ui.Find<Button>(form, "_btnStartGroupStart").PerformClick();
          return true;
        }, () => dl.Click("_btnGroupStart", "activateDLGroup"));
        Assert.Equal(new[] { dl.Text("MB_GroupLogFileExists_Message") }, boxes);
        // Before starting, the form asks DL-1 for its status through getDRASAFENStatus, and the
        // group sent is G1, the current row.
        Assert.Equal("DL-1", dl.Sent("getDRASAFENStatus")[0].Get("target"));
        XmlCommand start = dl.Sent("activateDLGroup")[0];
        Assert.Equal(new[] { "G1", "COM2", "MYLOGFIL.PDC" }, new[] { MainProgram.Param(start, "groupName"), MainProgram.Param(start, "port"), MainProgram.Param(start, "filename") });

        // Once the device reports G1 as active and the panel is refreshed, Stop is enabled and
        // sends activateDLGroup with an empty groupName.
        dl.Replies["getDLActiveGroup"] = "<param value=\"G1\"/>";
        dl.Click("_btnGroupRefresh", "getDLActiveGroup");
        Assert.True(dl.Find<Button>("_btnGroupStop").Enabled);
        XmlCommand stop = dl.Click("_btnGroupStop", "activateDLGroup");
        Assert.Equal("", MainProgram.Param(stop, "groupName"));
      });
    }

    [Fact]
    public void StartIsRefusedWhileRecordingAndPastTheLogLimitFifteenWithAnInsLog()
    {
      Explore("_btnGroups", dl =>
      {
        int row = 1;
        // starts selects the row, sets the status reply and a getLogList reply of logs entries,
        // then presses Start. The second entry of that reply is named first and the rest ALMANAC.
        // A new getDLFileList request counts as a start, and a start must come exactly when no box
        // was shown.
        Func<string, int, string, bool> starts = (status, logs, first) =>
        {
          Select(dl.Grid("_dgvDLGroups"), row);
          dl.Replies["getDRASAFENStatus"] = "<param name=\"loggingWindowStatus\" value=\"" + status + "\"/>";
          string list = "";
          for (int i = 0; i < logs; i++)
            list += "<log name=\"" + (i == 1 ? first : "ALMANAC") + "\"/>";
          dl.Replies["getLogList"] = list;
          int before = dl.Sent("getDLFileList").Count;
          List<string> boxes = Answer(() => { dl.Click("_btnGroupStart", "getDRASAFENStatus"); Ui.Pump(300); });
          bool started = dl.Sent("getDLFileList").Count > before;
          Assert.Equal(started, boxes.Count == 0);
          return started;
        };
        dl.Replies["getDLFileList"] = "";
        // With G2 and its one log selected, Recording status refuses outright. 28 listed ALMANAC
        // logs start and 29 are refused; with INSATTITUDE among them, 13 start and 14 are refused.
        Assert.False(starts("Recording", 0, ""));
        Assert.True(starts("IDLE", 28, "ALMANAC"));
        Assert.False(starts("IDLE", 29, "ALMANAC"));
        Assert.True(starts("IDLE", 13, "INSATTITUDE"));
        Assert.False(starts("IDLE", 14, "INSATTITUDE"));
        // After the refresh, the device holds only INS, whose own log is INSRAWSENSOR. Row 0 is
        // then refused with 14 logs, even though none of the listed ones is an INS log.
        dl.Replies["getDLGroups"] = "<group name=\"INS\"><log name=\"INSRAWSENSOR\"/></group>";
        dl.Click("_btnGroupRefresh", "getDLActiveGroup");
        row = 0;
        Assert.False(starts("IDLE", 14, "ALMANAC"));
      });
    }

    [Fact]
    public void UploadNeedsRoomForNineGroupsAndTheRunningGroupCantBeChanged()
    {
      Explore("_btnGroups", dl =>
      {
        ListBox local = dl.Find<ListBox>("_lbLocalGroups");
        Button upload = dl.Find<Button>("_btnGroupUpload");
        // With seven groups already on the device, Upload is on after the first selection and goes
        // off once L3 is selected too. Clearing the selection leaves it off.
        local.SetSelected(1, true);
        Assert.True(upload.Enabled);
        local.SetSelected(2, true);
        Assert.False(upload.Enabled);
        local.ClearSelected();
        Assert.False(upload.Enabled);

        string[] modify = { "_btnGroupDelete", "_btnGroupEdit", "_btnGroupRename" };
        // While a group runs, Factory Reset and Delete All are both off. Delete, Edit and Rename
        // are off on the running G1 row but on for G2.
        Assert.False(dl.Find<Button>("_btnGroupFactoryReset").Enabled || dl.Find<Button>("_btnGroupDeleteAll").Enabled);
        Select(dl.Grid("_dgvDLGroups"), 0);
        Assert.All(modify, name => Assert.False(dl.Find<Button>(name).Enabled));
        Select(dl.Grid("_dgvDLGroups"), 1);
        Assert.All(modify, name => Assert.True(dl.Find<Button>(name).Enabled));
      }, setup: dl =>
      {
        LocalGroups("<group name=\"L1\"/>", "<group name=\"L2\"/>", "<group name=\"L3\"/>");
        string groups = "";
        for (int i = 1; i <= 7; i++)
          groups += "<group name=\"G" + i + "\"/>";
        dl.Replies["getDLGroups"] = groups;
        dl.Replies["getDLActiveGroup"] = "<param value=\"G1\"/>";
      });
    }

    // ---------------------------------------------------------------- Logs panel

    [Fact]
    public void LogsListsTheCardsFilesWithDebugLogSizedByItsOwnInfo()
    {
      Explore("_btnLogs", dl =>
      {
        DataGridView grid = dl.Grid("_dgvFiles");
        Assert.Equal(new[] { "A.PDC", "B.PDC", "OPEN.PDC", "debuglog.bin" }, Ui.Column(grid, "name"));
        // Sizes are shown in binary units with two decimals: 3072 bytes is 3.00 KB. debuglog.bin,
        // listed at 10 bytes, shows 4.77 MB from the 5000000 bytes in its getDLFileInfo reply,
        // since 5000000 / 1048576 ≈ 4.77.
        Assert.Equal(new[] { "3.00 KB", "1.00 KB", "", "4.77 MB" }, Ui.Column(grid, "size"));
        Assert.Equal(new[] { "Log", "Log", "Log", "Debug" }, Ui.Column(grid, "type"));
        // The date and time fields are read as a UTC time and shown in local time; OPEN.PDC's -1
        // values leave its size and date blank.
        string date = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime().ToString();
        Assert.Equal(new[] { date, date, "", date }, Ui.Column(grid, "dateModified"));
        // The open column's icons are compared by their top-left pixel against the form's
        // log_locked and log_unlocked resources, which are first checked to differ. Only OPEN.PDC
        // gets the locked icon and is kept in _openedFiles.
        System.Resources.ResourceManager art = new System.Resources.ResourceManager("DRASAFEN.Dialogs.DLExplorer.Properties.Resources", typeof(DLExplorerForm).Assembly);
        Func<object, System.Drawing.Color> colour = image => ((System.Drawing.Bitmap)image).GetPixel(0, 0);
        System.Drawing.Color locked = colour(art.GetObject("log_locked")), unlocked = colour(art.GetObject("log_unlocked"));
        Assert.NotEqual(locked, unlocked);
        Assert.Equal(new[] { unlocked, unlocked, locked, unlocked }, new[] { 0, 1, 2, 3 }.Select(row => colour(grid.Rows[row].Cells["open"].Value)));
        Assert.Equal(new[] { "OPEN.PDC" }, Ui.Field<List<string>>(grid.Parent, "_openedFiles"));
        // debuglog.bin's real size is fetched by its own getDLFileInfo request once the list has
        // loaded.
        Assert.Equal("debuglog.bin", MainProgram.Param(dl.Sent("getDLFileInfo")[0], "value"));
        Assert.True(dl.Find<Button>("_btnLogsRefresh").Enabled);
      });
    }

    [Fact]
    public void AnInvalidLocalFolderIsRefusedAndReset()
    {
      Explore("_btnLogs", dl =>
      {
        TextBox folder = dl.Find<TextBox>("_txtLogsLocalFolder");
        Func<string, List<string>> leave = path =>
        {
          folder.Text = path;
          // Leaving the box is imitated by calling its OnValidating directly, which is where the
          // folder is checked.
          return Answer(() => Ui.Call(folder, "OnValidating", new CancelEventArgs()));
        };
        // GetTempFileName creates a file, so a path beneath it cannot be a folder; it is refused,
        // and the box is reset to the Personal folder. file plus "-logs" does not exist yet, is
        // accepted without a box and gets created.
        string file = Path.GetTempFileName(), chosen = file + "-logs";
        Assert.Equal(new[] { dl.Text("MB_InvalidLocalFolder_Message") }, leave(file + "/logs"));
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), folder.Text);
        Assert.Empty(leave(chosen));
        Assert.True(Directory.Exists(chosen));
        dl.Click("_btnLogsRefresh", "getDLFileList");
        Assert.Equal(chosen, folder.Text);
        // A folder picked with Browse is kept by the next refresh too.
        string picked = Path.GetTempPath().TrimEnd('/');
        folder.Text = picked;
        // The folder browser is answered by a timer that clicks any visible OK button, and the
        // refresh afterward must leave the text at picked.
        System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 100 };
        ok.Tick += (s, e) =>
        {
          foreach (Form form in Ui.OpenForms())
            foreach (Control button in form.Controls)
              if (form.Visible && button is Button && button.Text == "OK") ((Button)button).PerformClick();
        };
        ok.Start();
        dl.Click("_btnLogFolderBrowse");
        ok.Stop();
        dl.Click("_btnLogsRefresh", "getDLFileList");
        Assert.Equal(picked, folder.Text);
        Directory.Delete(chosen);
        File.Delete(file);
      });
    }

    [Fact]
    public void DownloadFetchesTheSelectedClosedFilesOneAfterAnotherUntilCancelled()
    {
      Explore("_btnLogs", dl =>
      {
        // Downloads go to the temp folder, and in the fake each takes DownloadTime, long enough
        // for the 50 ms timer to sample the progress bar.
        dl.Find<TextBox>("_txtLogsLocalFolder").Text = Path.GetTempPath();
        dl.DownloadTime = 300;
        List<int> bar = new List<int>();
        Func<bool> transferring = () => Ui.OpenForms().Exists(f => f is LogsTransferProgress);
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
          foreach (Form form in Ui.OpenForms())
            if (form is LogsTransferProgress) bar.Add(Ui.Find<ProgressBar>(form, "_pbTransferProgress").Value);
        };
        timer.Start();
        // OPEN.PDC, made current by Select, is refused with a warning. A.PDC and B.PDC are fetched
        // in either order, so they are compared through a SortedSet.
        Select(dl.Grid("_dgvFiles"), 2, 0, 1);
        List<string> boxes = Answer(() => dl.Click("_btnLogsDownload", "downloadDLFile"));
        Ui.WaitUntil(() => !transferring(), what: "the transfer's end");
        timer.Stop();
        Assert.Contains(dl.Text("MB_DownloadFileIsOpen_Message"), boxes);
        List<XmlCommand> downloads = dl.Sent("downloadDLFile");
        Assert.Equal(new[] { "A.PDC", "B.PDC" }, new SortedSet<string>(downloads.ConvertAll(c => MainProgram.Param(c, "filename"))));
        Assert.Equal(Path.GetTempPath(), MainProgram.Param(downloads[0], "localFolder"));
        // Progress counts bytes. After the first file of 4096 in total, the bar reads 75 if A.PDC
        // (3072) came first, or 25 if B.PDC (1024) did.
        Assert.Contains(MainProgram.Param(downloads[0], "filename") == "A.PDC" ? 75 : 25, bar);

        // The second batch takes 1500 ms a file. Cancelling during the first download leaves the
        // request count unchanged over the next two seconds, and asked < 4 means only one of the
        // two files was asked for.
        Select(dl.Grid("_dgvFiles"), 0, 1);
        dl.DownloadTime = 1500;
        Answer(() => dl.Click("_btnLogsDownload", "downloadDLFile"));
        Ui.Find<Button>(Ui.OpenForms().Find(f => f is LogsTransferProgress), "_btnCancelDownload").PerformClick();
        int asked = dl.Sent("downloadDLFile").Count;
        Ui.Pump(2000);
        Assert.False(transferring());
        Assert.Equal(asked, dl.Sent("downloadDLFile").Count);
        Assert.True(asked < 4);
      });
    }

    [Fact]
    public void ADownloadKeepsTheDeviceItsFilesWerePickedFrom()
    {
      Explore("_btnLogs", dl =>
      {
        dl.Find<TextBox>("_txtLogsLocalFolder").Text = Path.GetTempPath();
        dl.DownloadTime = 1000;
        Select(dl.Grid("_dgvFiles"), 0, 1);
        Answer(() => dl.Click("_btnLogsDownload", "downloadDLFile"));
        // Switching to DL-2, added by setup, during a download is confirmed by its getPortSettings
        // request. The download still running must keep targeting DL-1.
        dl.Do(() => Ui.Field<ListBox>(dl.Form, "_lstDevices").SelectedIndex = 1, "getPortSettings");
        Ui.WaitUntil(() => !Ui.OpenForms().Exists(f => f is LogsTransferProgress), what: "the transfer's end");
        Assert.Equal(new[] { "DL-1", "DL-1" }, dl.Sent("downloadDLFile").ConvertAll(c => c.Get("target")));
      }, setup: dl => dl.Replies["getDevices"] += "<info label=\"DL-2\" category=\"config\" rawpvt=\"False\"/>");
    }

    [Fact]
    public void DeleteSkipsOpenFilesWithTheirWarningAndDeleteAllSendsEveryFile()
    {
      Explore("_btnLogs", dl =>
      {
        // Select makes OPEN.PDC current, with B.PDC selected too. The open file is skipped with
        // its warning and only B.PDC is sent; waiting for a second getDLFileList lets the reload
        // after the delete land before Delete All is checked.
        Select(dl.Grid("_dgvFiles"), 2, 1);
        List<string> boxes = Answer(() => dl.Click("_btnLogsDelete", "deleteDLFiles"));
        Assert.Contains(dl.Text("MB_DeleteFileIsOpen_Message"), boxes);
        Assert.Equal(new[] { "B.PDC" }, dl.Sent("deleteDLFiles")[0].Params.ConvertAll(p => p.Get("value")));
        dl.Main.WaitFor("getDLFileList", 2);
        Ui.Pump(300);
        // Delete All is off while a file is open.
        Assert.False(dl.Find<Button>("_btnLogsDeleteAll").Enabled);
        // Once no file reports open, Delete All sends every listed name in list order,
        // debuglog.bin and the formerly open file included.
        dl.Replies["getDLFileList"] = Files.Replace("isOpen=\"1\"", "isOpen=\"0\"");
        dl.Click("_btnLogsRefresh", "getDLFileList");
        Answer(() => dl.Click("_btnLogsDeleteAll", "deleteDLFiles"));
        Assert.Equal(new[] { "A.PDC", "B.PDC", "OPEN.PDC", "debuglog.bin" }, dl.Sent("deleteDLFiles")[1].Params.ConvertAll(p => p.Get("value")));
      });
    }

    [Fact]
    public void RenameRefusesLongOddAndTakenNamesAndSendsTheNewName()
    {
      Explore("_btnLogs", dl =>
      {
        DataGridView grid = dl.Grid("_dgvFiles");
        // rename edits row 0, whose cell shows A without its extension, and ends the edit by
        // moving the current cell to row 1.
        Func<string, List<string>> rename = name => Answer(() =>
        {
          Select(grid, 0);
          dl.Click("_btnLogsRename");
          Assert.Equal("A", grid.CurrentCell.Value);
          grid.EditingControl.Text = name;
          grid.CurrentCell = grid.Rows[1].Cells[1];
          Ui.Pump(200);
        });
        // File names are refused at nine characters or when they hold an underscore. b is refused
        // as taken by B.PDC, so case is ignored, and after a refusal the cell goes back to A.PDC.
        // Log2024 is accepted and sent as oldName A and newName Log2024, both without extension.
        Assert.Equal(new[] { dl.Text("MB_FileNameNotValid_Message") }, rename("ABCDEFGH9"));
        Assert.Equal(new[] { dl.Text("MB_FileNameNotValid_Message") }, rename("A_1"));
        Assert.Equal(new[] { dl.Text("MB_FileNameAlreadyTaken_Message") }, rename("b"));
        Assert.Equal("A.PDC", grid.Rows[0].Cells[1].Value);
        Assert.Empty(dl.Sent("renameDLFile"));
        Assert.Empty(rename("Log2024"));
        XmlCommand command = dl.Main.WaitFor("renameDLFile")[0];
        Assert.Equal(new[] { "A", "Log2024" }, new[] { MainProgram.Param(command, "oldName"), MainProgram.Param(command, "newName") });
      });
    }

    [Fact]
    public void FileInfoShowsTheFilesDetailsWithItsFirstAndLastLogTimes()
    {
      Explore("_btnLogs", dl =>
      {
        // The reply's GPS week and millisecond fields are shown both as a local time and as week
        // and whole seconds, with 345600500 ms becoming 345600. Modified is expected to match the
        // last log time. The True flags, almanac and bestPosRTK, each become one line in Details.
        dl.Replies["getDLFileInfo"] = "<fileInfo filename=\"A.PDC\" sizeBytes=\"3072\" minSats=\"5\" startGPSWeek=\"2295\" startGPSmSec=\"345600500\" " +
          "endGPSWeek=\"2295\" endGPSmSec=\"349200000\" satRangeInfo=\"False\" rawEphemeris=\"False\" almanac=\"True\" ionospheric=\"False\" bestPosRTK=\"True\"/>";
        Select(dl.Grid("_dgvFiles"), 0);
        Dictionary<string, string> shown = new Dictionary<string, string>();
        WithDialog<DLFileInfoForm>(form =>
        {
          // The form can appear before its fields are filled; returning false while the name is
          // empty makes WithDialog try again on its next tick.
          if (Ui.Find<Label>(form, "_txtFileInfoName").Text == "") return false;
          foreach (string name in new[] { "Name", "Type", "Size", "MinSats", "Modified", "FirstLog", "FirstLogGPS", "LastLog", "LastLogGPS", "Details" })
            shown[name] = Ui.Find<Control>(form, "_txtFileInfo" + name).Text;
          Ui.Find<Button>(form, "_btnFileInfoOK").PerformClick();
          return true;
        }, () => dl.Click("_btnLogsFileInfo", "getDLFileInfo"));
        // Index 1 is used because index 0 is the debuglog.bin request made when the panel loaded.
        Assert.Equal("A.PDC", MainProgram.Param(dl.Sent("getDLFileInfo")[1], "value"));
        string first = new DateTime(2024, 1, 4, 0, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString();
        string last = new DateTime(2024, 1, 4, 1, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString();
        Assert.Equal(new[] { "A.PDC", "Log", "3.00 KB (3,072 bytes)", "5", last, first, "(Week 2295, Seconds 345600)", last, "(Week 2295, Seconds 349200)" },
          new[] { shown["Name"], shown["Type"], shown["Size"], shown["MinSats"], shown["Modified"], shown["FirstLog"], shown["FirstLogGPS"], shown["LastLog"], shown["LastLogGPS"] });
        Assert.Equal(dl.Text("FileInfoHasAlmanac") + "\r\n" + dl.Text("FileInfoHasBestPosRTK") + "\r\n", shown["Details"]);
      });
    }

    [Fact]
    public void FormatIsRefusedWhileAGroupOrTheFlightRecorderIsWriting()
    {
      Explore("_btnLogs", dl =>
      {
        // format sets the active group and flight recorder replies, then visits the Groups and
        // Flight Recorder panels so the form fetches both states. It returns to Logs and records
        // the boxes raised by click.
        Func<string, string, Action, List<string>> format = (group, recorder, click) =>
        {
          dl.Replies["getDLActiveGroup"] = "<param value=\"" + group + "\"/>";
          dl.Replies["getFlightRecorderInfo"] = "<param name=\"state\" value=\"" + recorder + "\"/>";
          dl.Click("_btnGroups", "getDLActiveGroup");
          dl.Click("_btnFlightRecorder", "getFlightRecorderInfo");
          dl.Click("_btnLogs", "getDLFileList");
          return Answer(click);
        };
        Action refused = () => dl.Click("_btnSDCardFormat");
        // A running group, or a recorder in state ON, refuses the format with the busy message,
        // and no doCFCardFormat is sent.
        Assert.Equal(new[] { dl.Text("MB_CFCardFormatWriteBusy_Message") }, format("G1", "OFF", refused));
        Assert.Equal(new[] { dl.Text("MB_CFCardFormatWriteBusy_Message") }, format("", "ON", refused));
        Assert.Empty(dl.Sent("doCFCardFormat"));
        // The Logs panel's list, then the one asked for after the format.
        int lists = dl.Sent("getDLFileList").Count + 2;
        List<string> boxes = format("", "OFF", () => { dl.Click("_btnSDCardFormat", "doCFCardFormat"); dl.Main.WaitFor("getDLFileList", lists); });
        Assert.Contains(dl.Text("MB_CFCardFormatDone_Message"), boxes);
      });
    }

    [Fact]
    public void SdFormatWaitsForTheCardsFilesToCloseAndFormatComesBackOnACfDevice()
    {
      Explore("_btnLogs", dl =>
      {
        // setup puts SE-1, a spanse device, before DL-1, so SE-1 is current and gets the SD
        // format. Its button is off while OPEN.PDC is open and on once nothing is.
        Button format = dl.Find<Button>("_btnSDCardFormat");
        Assert.False(format.Enabled);
        dl.Replies["getDLFileList"] = Files.Replace("isOpen=\"1\"", "isOpen=\"0\"");
        dl.Click("_btnLogsRefresh", "getDLFileList");
        Assert.True(format.Enabled);
        int lists = dl.Sent("getDLFileList").Count;
        // The SD format shows its SD blurb and a done message, goes to SE-1, and is followed by a
        // new file list.
        List<string> boxes = Answer(() => { dl.Click("_btnSDCardFormat", "doSDCardFormat"); dl.Main.WaitFor("getDLFileList", lists + 1); });
        Assert.Contains(dl.Text("_lblCFCardFormatBlurbSD"), boxes);
        Assert.Contains(dl.Text("MB_CFCardFormatDone_Message"), boxes);
        Assert.Equal("SE-1", dl.Sent("doSDCardFormat")[0].Get("target"));

        // With the file open again, the SD button goes off. On DL-1, a config device, it is back
        // on, and the CF path shows the plain blurb; answering No ends there with no other box.
        dl.Replies["getDLFileList"] = Files;
        dl.Click("_btnLogsRefresh", "getDLFileList");
        Assert.False(format.Enabled);
        dl.Do(() => Ui.Field<ListBox>(dl.Form, "_lstDevices").SelectedIndex = 1, "getPortSettings");
        dl.Click("_btnLogs", "getDLFileList");
        Assert.True(format.Enabled);
        Assert.Equal(new[] { dl.Text("_lblCFCardFormatBlurb") }, Ui.Answering("No", () => format.PerformClick()));
      }, setup: dl => dl.Replies["getDevices"] = "<info label=\"SE-1\" category=\"spanse\" rawpvt=\"False\"/>" + dl.Replies["getDevices"]);
    }
  }
}
