/*
 * Exercises the schema classes: options that load from and save to the shared folder, log rules
 * from a built-in list or a file, command and message documents, and the naming rules of item
 * lists. Tests that touch files first call SharedFolder.Reset, so each works on a fresh temporary
 * folder seeded with the default options.xml. Later constructions in the same test read what
 * earlier saves wrote. Failures are checked through the error codes that constructors, Load, Save
 * and LoadFromString report.
 */
using System;
using System.IO;
using DRASAFEN.Schemas;
using Xunit;

namespace DRASAFEN.Tests
{
  public class SchemasTests
  {
    [Fact]
    public void OptionsLoadEditAndSaveBack()
    {
      // The fresh folder holds only the default options.xml, so the constructor below loads the
      // defaults, including the english language.
      SharedFolder.Reset();
      DRASAFENOptions options = new DRASAFENOptions();
      Assert.Equal(DRASAFENOptions.ErrorType.eNoError, options.GetLastError());
      Assert.Equal("english", options.Preferences.Get("language"));

      options.Preferences.Set("language", "spanish");
      // The default file holds no configurations. Two adds make CONFIG and CONFIG2, the duplicate
      // of index 0 takes the next free name CONFIG3, and removing index 1 leaves CONFIG and
      // CONFIG3, as the reload expects.
      options.Configurations.AddItem();
      options.Configurations.AddItem();
      Assert.Equal("CONFIG2", options.Configurations[1].Get("name"));
      Assert.Equal(2, options.Configurations.DuplicateItem(0));
      Assert.Equal("CONFIG3", options.Configurations[2].Get("name"));
      Assert.Equal(0, options.Configurations.RemoveItem(1));
      // AddItem returns the new index, and the indexer returns the base item type, hence the cast.
      XmlGroup group = (XmlGroup)options.Groups[options.Groups.AddItem()];
      // A log added without arguments is named ALMANAC, as the reload checks.
      group.Logs.AddItem();
      group.AddDefaultPorts();
      // Adding the same group object again yields a second entry, which the reload expects to be
      // named GROUP2 and to carry the log and ports.
      options.Groups.AddItem(group);
      Assert.Equal(DRASAFENOptions.ErrorType.eNoError, options.Save());

      DRASAFENOptions reloaded = new DRASAFENOptions();
      Assert.Equal(DRASAFENOptions.ErrorType.eNoError, reloaded.GetLastError());
      Assert.Equal("spanish", reloaded.Preferences.Get("language"));
      Assert.Equal(new[] { "CONFIG", "CONFIG3" }, new[] { reloaded.Configurations[0].Get("name"), reloaded.Configurations[1].Get("name") });
      // A configuration created by AddItem gets the 115200 baud rate.
      Assert.Equal("115200", reloaded.Configurations[0].Get("baudRate"));
      Assert.Equal(2, reloaded.Groups.Count);
      // Loading again into the same object must not append: both counts stay at 2.
      Assert.Equal(DRASAFENOptions.ErrorType.eNoError, reloaded.Load());
      Assert.Equal(2, reloaded.Configurations.Count);
      Assert.Equal(2, reloaded.Groups.Count);
      XmlGroup copy = (XmlGroup)reloaded.Groups[1];
      Assert.Equal("GROUP2", copy.Get("name"));
      Assert.Equal("ALMANAC", copy.Logs[0].Get("name"));
      Assert.Equal(new[] { "COM1", "COM2", "AUX" }, copy.Ports.ConvertAll(p => p.Get("name")).ToArray());
    }

    [Fact]
    public void OptionsReportBrokenAndMissingFiles()
    {
      string folder = SharedFolder.Reset();
      // The test expects this file to be reported as invalid, yet the language is still read and
      // the comment nodes do not become preference entries.
      File.WriteAllText(folder + "options.xml", "<drasafen xmlns=\"welterex:drasafen\"><options><preferences><!-- one --><language>german</language><!-- two --></preferences><group/></options></drasafen>");
      DRASAFENOptions broken = new DRASAFENOptions();
      Assert.Equal(DRASAFENOptions.ErrorType.eInvalidXml, broken.GetLastError());
      Assert.Equal("german", broken.Preferences.Get("language"));
      Assert.False(broken.Preferences.Exists("#comment"));

      // With no file the constructor reports eFileNotFound; Save then writes one, so the next
      // instance loads without error.
      File.Delete(folder + "options.xml");
      DRASAFENOptions missing = new DRASAFENOptions();
      Assert.Equal(DRASAFENOptions.ErrorType.eFileNotFound, missing.GetLastError());
      Assert.Equal(DRASAFENOptions.ErrorType.eNoError, missing.Save());
      Assert.Equal(DRASAFENOptions.ErrorType.eNoError, new DRASAFENOptions().GetLastError());
    }

    [Fact]
    public void LogRulesFromBuiltInListAnswerTheRuleQuestions()
    {
      // The reset folder has no loglist.xml, so the constructor reports eFileNotFound and
      // InitLoglist fills the rules from the built-in list.
      SharedFolder.Reset();
      LogRules rules = new LogRules();
      Assert.Equal(LogRules.ErrorType.eFileNotFound, rules.GetLastError());
      rules.InitLoglist();

      Assert.NotNull(rules.GetLogRule("ALMANAC"));
      // Rule lookup is case-sensitive.
      Assert.Null(rules.GetLogRule("almanac"));
      Assert.True(rules._IsGPSLog("ALMANAC"));
      Assert.True(rules._IsINSLog("INSATTITUDE"));
      Assert.False(rules._IsGPSLog("INSATTITUDE"));
      Assert.True(rules._IsRAWLog("RAWMEAS"));
      Assert.True(rules._IsPVTLog("PVTSOL"));
      Assert.False(rules._IsPVTLog("RAWMEAS"));
      Assert.True(rules._IsHighSpeedLog("INSRAWSENSOR"));
      Assert.False(rules._IsHighSpeedLog("INSATTITUDE"));
      Assert.Equal(100, rules._GetRawPvtMaxRate("RAWMEAS"));
      // Logs without these values answer 0 and the empty string.
      Assert.Equal(0, rules._GetRawPvtMaxRate("ALMANAC"));
      Assert.Equal("BIN", rules._GetRawPvtMode("RAWMEAS"));
      Assert.Equal("", rules._GetRawPvtMode("POSITION"));

      XmlLogRule almanac = rules.GetLogRule("ALMANAC");
      Assert.Equal("ONCHANGED", almanac.DefaultTriggers.Get("Name"));
      Assert.Equal(new[] { "ONCHANGED", "ONCE", "ONTIME" }, almanac.ValidTriggers.ToArray());
      // InvalidTriggers is keyed by a string: POSITION lists ONMARK under the empty key,
      // INSATTITUDE under "GROUP".
      Assert.Equal(new[] { "ONMARK" }, rules.GetLogRule("POSITION").InvalidTriggers[""].ToArray());
      Assert.Equal(new[] { "ONMARK" }, rules.GetLogRule("INSATTITUDE").InvalidTriggers["GROUP"].ToArray());
    }

    [Fact]
    public void LogRulesPreferTheSharedFolderFileAndRefuseABrokenList()
    {
      string folder = SharedFolder.Reset();
      // Both entries named ONLYLOG are kept, giving a count of 2. A SPAN category counts as INS.
      File.WriteAllText(folder + "loglist.xml", "<drasafen xmlns=\"welterex:drasafen\"><loglist><Log Name=\"ONLYLOG\"><Category>SPAN</Category></Log><Log Name=\"ONLYLOG\"><Category>RAW</Category></Log></loglist></drasafen>");
      LogRules rules = new LogRules();
      rules.InitLoglist();
      Assert.Equal(LogRules.ErrorType.eNoError, rules.GetLastError());
      Assert.Equal(2, rules.Rules.Count);
      // A rule repeated under one name adds its categories.
      Assert.True(rules._IsINSLog("ONLYLOG") && rules._IsRAWLog("ONLYLOG"));

      // This instance also reads the shared-folder file. The failed loads below, one with a
      // non-numeric RawPvtMaxRate and one with truncated XML, leave its two rules in place.
      LogRules other = new LogRules();
      Assert.Equal(LogRules.ErrorType.eInvalidXml, other.LoadFromString("<drasafen xmlns=\"welterex:drasafen\"><loglist><Log Name=\"X\" RawPvtMaxRate=\"fast\"/></loglist></drasafen>"));
      Assert.Equal(LogRules.ErrorType.eInvalidXml, other.LoadFromString("<drasafen xmlns=\"welterex:drasafen\"><loglist>"));
      Assert.Equal(2, other.Rules.Count);
    }

    [Fact]
    public void CommandDocumentIsBuiltAndMessageDocumentParsed()
    {
      DLOperation operation = new DLOperation(DLOperation.Type.eCommand);
      operation.Command.Set("name", "setPortSettings");
      operation.Command.Set("target", "DL-1");
      XmlGroup group = (XmlGroup)operation.Command.Groups[operation.Command.Groups.AddItem()];
      group.Logs.AddItem();
      operation.Command.Info.AddItem("config", "DL-1", "x");
      operation.Command.Params.AddItem("value", "TOPIC");
      // The third argument is the speed, as the parsed check of "speed" shows.
      operation.Command.Ports.AddItem("COM1", "ON", "9600", "N", "8", "1", "N", "OFF", "ON", "AUTO");

      // A command document parses back into Command and leaves Message null.
      DLOperation parsed = new DLOperation(operation.GetXml());
      Assert.Null(parsed.Message);
      Assert.Equal("setPortSettings", parsed.Command.Get("name"));
      Assert.Equal("DL-1", parsed.Command.Get("target"));
      Assert.Equal("ALMANAC", ((XmlGroup)parsed.Command.Groups[0]).Logs[0].Get("name"));
      Assert.Equal("x", parsed.Command.Info[0].Get("value"));
      Assert.Equal("TOPIC", parsed.Command.Params.GetItem("value"));
      Assert.Equal("9600", parsed.Command.Ports[0].Get("speed"));

      DLOperation message = new DLOperation(
        "<drasafen xmlns=\"welterex:drasafen\"><msg name=\"reply\">" +
        "<info category=\"config\" label=\"DL-1\" rawpvt=\"True\"/><param name=\"state\" value=\"ON\"/>" +
        "<file filename=\"A.PDC\" sizeBytes=\"10\"/><file filename=\"B.PDC\" sizeBytes=\"-1\"/>" +
        "<fileInfo filename=\"A.PDC\" almanac=\"True\"/><log name=\"ALMANAC\"/>" +
        "<group name=\"G1\"><log name=\"RAWMEAS\"/><port name=\"COM1\"/></group></msg></drasafen>");
      XmlMessage msg = message.Message;
      Assert.Equal("reply", msg.Get("name"));
      Assert.Equal("DL-1", msg.Info[0].Get("label"));
      Assert.Equal("ON", msg.Params.GetItem("state"));
      // A file entry with a size of -1 is still counted.
      Assert.Equal(2, msg.Files.Count);
      Assert.True(msg.FileInfo.GetBoolean("almanac"));
      Assert.Equal("G1", msg.Groups[0].Get("name"));
      Assert.Equal("COM1", ((XmlGroup)msg.Groups[0]).Ports[0].Get("name"));
      // The group's own log is found by the depth-first walk too.
      Assert.Equal(new[] { "ALMANAC", "RAWMEAS" }, msg.LogList.ConvertAll(l => l.Get("name")).ToArray());
      // A message element without attributes may hold several params.
      XmlParams unnamed = new DLOperation("<drasafen xmlns=\"welterex:drasafen\"><msg><param name=\"state\" value=\"OFF\"/><param name=\"reportHW\" value=\"1\"/></msg></drasafen>").Message.Params;
      Assert.Equal("OFF 1", unnamed.GetItem("state") + " " + unnamed.GetItem("reportHW"));
    }

    [Fact]
    public void ItemListNameRules()
    {
      // An empty list returns the base name unchanged. Once "Group" is present, GROUP is taken, so
      // the comparison ignores case. IsNameAlreadyTaken skips the index passed, and -1 checks
      // every item.
      XmlItemList list = new XmlItemList();
      Assert.Equal("GROUP", list.GetNewName("GROUP"));
      XmlObject first = new XmlObject("group", XmlObject.XmlObjectType.eAttributes);
      first.Set("name", "Group");
      list.Add(first);
      Assert.Equal("GROUP2", list.GetNewName("GROUP"));
      Assert.True(list.IsNameAlreadyTaken(-1, "GROUP"));
      Assert.False(list.IsNameAlreadyTaken(0, "GROUP"));

      // Underscores pass but hyphens do not, the empty name fails, and twelve characters pass
      // while thirteen fail.
      Assert.True(list.IsNameValid("GPS_1"));
      Assert.False(list.IsNameValid("GPS-1"));
      Assert.False(list.IsNameValid(""));
      Assert.True(list.IsNameValid("ABCDEFGHIJKL"));
      Assert.False(list.IsNameValid("ABCDEFGHIJKLM"));

      // The duplicate keeps the source's case, so it becomes "Group2". Removing index 1 from two
      // items returns 0, and removing the last item returns -1.
      Assert.Equal(1, list.DuplicateItem(0));
      Assert.Equal("Group2", list[1].Get("name"));
      Assert.Equal(0, list.RemoveItem(1));
      Assert.Equal(-1, list.RemoveItem(0));
    }
  }
}
